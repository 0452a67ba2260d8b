/*
 * Shows the details screen for one raid boss. SetData fills in the banner, name, level, HP,
 * participation state, finder name and countdown. It then shows either the battle area or the
 * reward area, depending on whether the boss is defeated and whether a reward can be received.
 * OpenMenu activates the screen, fills it and slides the title and menu in while all buttons are
 * disabled. CloseMenu slides them out and runs a callback that moves RaidScene to another state.
 * While mIsDataSet is true, Update recomputes the remaining time each frame and hides the battle
 * area once the deadline passes.
 */
using UnityEngine;
using System;
using SydeRel;
using pb = LordaNia.CGameClientProtocol;

public class RaidBossInfo : MonoBehaviour {
	private SlideFadeObject mTopSlideObj;
	private SlideFadeObject mMenuItemSlideObj;

	private UILabelCustom mTimeNumLabel;
	/// <summary>
	/// True while the countdown should tick. It is cleared when the boss is defeated or its
	/// deadline has passed, which also stops Update from refreshing the raid points.
	/// </summary>
	private bool mIsDataSet;
	/// <summary>
	/// Unix-time deadline copied from the boss data in SetData; Update reads it only while
	/// mIsDataSet is true.
	/// </summary>
	private uint mEndTime;

	private GameObject mBattleObject;
	private GameObject mRewardObject;

	private UIButtonOnClick mJoinBtn;
	private UIButtonOnClick mBattleBtn;
	private UIButtonOnClick mRewardBtn;

	private UISprite[] mRaidPointSpr;
	private UILabelCustom mRecoveryTimeLabel;

	private void Awake() {
		mTopSlideObj = FTBSUtility.FindObject(gameObject, "PageTitle").AddComponent<SlideFadeObject>();
		mMenuItemSlideObj = FTBSUtility.FindObject(gameObject, "MenuItemObj").AddComponent<SlideFadeObject>();

		// タイトルバー
		FTBSUtility.SetUIPageTitle(mTopSlideObj.gameObject, StringManager.Instance.GetString("RAID_PAGE_TITLE2"), ClickBackBtn);

		mBattleObject = FTBSUtility.FindObject(gameObject, "BattleObj");
		mRewardObject = FTBSUtility.FindObject(gameObject, "RewardObj");

		mTimeNumLabel = FTBSUtility.FindObject(gameObject, "RaidTimeNumLabel").GetComponent<UILabelCustom>();

		mJoinBtn = FTBSUtility.FindObject(gameObject, "JoinFriendBtn").GetComponent<UIButtonOnClick>();
		mJoinBtn.onClickEvent = ClickJoinBtn;
		mBattleBtn = FTBSUtility.FindObject(gameObject, "BattleBtn").GetComponent<UIButtonOnClick>();
		mBattleBtn.onClickEvent = ClickBattleBtn;
		mRewardBtn = FTBSUtility.FindObject(gameObject, "RewardBtn").GetComponent<UIButtonOnClick>();
		mRewardBtn.onClickEvent = ClickRewardBtn;
		
		// One sprite slot per raid point; a slot whose object is not found under this screen stays
		// null.
		mRaidPointSpr = new UISprite[CMaxValue.RAID_POINT];
		for (int i = 0; i < mRaidPointSpr.Length; i++) {
			var pointObj = FTBSUtility.FindObject(gameObject, RaidUI_BossInfoObjName.Get_RaidPoint_X(i));
			if (pointObj == null) {
				mRaidPointSpr[i] = null;
				continue;
			}
			mRaidPointSpr[i] = pointObj.GetComponent<UISprite>();
		}
		mRecoveryTimeLabel = FTBSUtility.FindObject(gameObject, "RecoveryTime").GetComponent<UILabelCustom>();
	}

	public void OpenMenu(pb.RaidBossInfo data, Action endAct = null) {
		gameObject.SetActive(true);
		// Buttons stay disabled until the title slide finishes, so a click cannot start another
		// transition mid-animation.
		UIButtonOnClick.SetAllActive(false);

		SetData(data);

		// Both slides last 0.4 seconds, so only the title slide's completion re-enables buttons
		// and runs endAct.
		mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, 
			delegate(){
				UIButtonOnClick.SetAllActive(true);
				endAct.Call();
			}
		);
		
		mMenuItemSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f,
			delegate(){
			}
        );
	}

	private void CloseMenu(Action endAct = null) {
		UIButtonOnClick.SetAllActive(false);

		mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f,
			delegate() {
				// The screen is hidden before endAct runs, so the state change in the callback
				// starts with this screen already inactive.
				gameObject.SetActive(false);
				UIButtonOnClick.SetAllActive(true);
				endAct.Call();
			}
		);

		mMenuItemSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, 
			delegate(){
			}
		);
	}

	public void ClickBackBtn(GameObject obj) {
		CloseMenu(
			delegate(){
				RaidScene.Instance.SetState(RaidScene.STATE.RAID_LIST);
			}
		);
	}

	private void Update(){
		if (mIsDataSet){
			DateTime s = UnixTime.FromUnixTime(TimeManager.NowTime);
			DateTime e = UnixTime.FromUnixTime(mEndTime);
			// Remaining time to the deadline; for example, a deadline 3725 seconds ahead gives
			// 01:02:05 on the label.
			TimeSpan span = e-s;
			// Once the deadline has passed, the label is pinned to zero and the flag is cleared,
			// so this branch runs only once.
			if(span.TotalSeconds < 0){
				mTimeNumLabel.text = "00:00:00";
				mIsDataSet = false;
				mBattleObject.SetActive(false);
			}else{
				mTimeNumLabel.text = span.ToString();
			}
			
			SingletonTemplate<RaidManager>.Instance.UpdateRaidPointAndTime(mRaidPointSpr, mRecoveryTimeLabel, false);
		}
	}

	public void SetData(pb.RaidBossInfo data) {
		mIsDataSet = true;
		// Stored on RaidScene so the reward request and later screens act on this boss.
		RaidScene.Instance.select_boss_uniq_id = data.raid_boss_uniqid;

		MasterRaidBossInfoData raid_data = SingletonTemplate<RaidManager>.Instance.GetRaidBossInfoMasterData(data.raid_boss_id);

		//下地
		UITexture banner_spr = FTBSUtility.FindObject(gameObject, "RaidBossBannerSprite").GetComponent<UITexture>();
		string path = string.Format("AssetBundleData/Common/OnMemory/Textures/RaidUI/{0}", raid_data.mBannerName);
		banner_spr.mainTexture = (Texture2D)FTBSUtility.getResource(path , typeof(Texture2D));

		//敵のデータを作成する
		EnemyData enemy_data = SingletonTemplate<EnemyDataManager>.Instance.CreateEnemyData(data.enemy_id.ToString(), data.level, 1, null);

		//名前
		UILabelCustom name_label = FTBSUtility.FindObject(gameObject, "RaidBossNameLabel").GetComponent<UILabelCustom>();
		name_label.text = enemy_data.Name;

		//LV
		UILabelCustom lv_label = FTBSUtility.FindObject(gameObject, "RaidBossLvLabel").GetComponent<UILabelCustom>();
		lv_label.text = enemy_data.Lv.ToString();

		//HP数字
		UILabelCustom hp_label = FTBSUtility.FindObject(gameObject, "RaidBossHpNumLabel").GetComponent<UILabelCustom>();
		hp_label.text = data.current_hp + "/" + enemy_data.HpValue;

		//HPバー
		UISlider hp_slider = FTBSUtility.FindObject(gameObject, "RaidBossHpBarFrame").GetComponent<UISlider>();
		// Fraction of HP left; for example, 250 of 1000 HP gives 0.25. Clamp01 keeps the bar
		// within 0..1 even if the current HP exceeds the computed maximum.
		hp_slider.value = Mathf.Clamp01((float)data.current_hp / (float)enemy_data.HpValue);

		//参加状態画像
		UISprite state_spr = FTBSUtility.FindObject(gameObject, "RaidStatesSprite").GetComponent<UISprite>();
		// A defeated boss shows the clear state whatever its join status; otherwise RaidScene
		// decides between joined and not joined.
		if (Convert.ToBoolean(data.is_defeat)){
			state_spr.spriteName = "State_clear";
		}else{
			if(RaidScene.Instance.GetIsJoinBattle(data.raid_boss_uniqid)){
				state_spr.spriteName = "State_join";
			}else{
				state_spr.spriteName = "State_nojoin";
			}
		}

		if (Convert.ToBoolean(data.is_defeat)){
			//討伐済みなら

			//バトルボタン非表示
			SetBattleObjActive(false);
			// A defeated boss shows no countdown, and clearing the flag keeps Update from touching
			// the timer or the battle area.
			mTimeNumLabel.text = "00:00:00";
			mIsDataSet = false;

			//報酬受け取り可能なら
			if (Convert.ToBoolean(data.can_reward_receive)){
				//報酬ボタン表示
				SetRewardObjActive(true);
			}else{
				//報酬ボタン非表示
				SetRewardObjActive(false);
			}
		}else{
			//未討伐なら

			//報酬ボタン非表示
			SetRewardObjActive(false);

			//討伐期限
			mEndTime = data.end_time;
			// Same computation as Update, done here so the label and battle area are correct
			// before the first frame.
			DateTime s = UnixTime.FromUnixTime(TimeManager.NowTime);
			DateTime e = UnixTime.FromUnixTime(mEndTime);
			TimeSpan span = e-s;
			if(span.TotalSeconds < 0){
				mTimeNumLabel.text = "00:00:00";
				mIsDataSet = false;
				SetBattleObjActive(false);
			}else{
				mTimeNumLabel.text = span.ToString();
				SetBattleObjActive(true);
			}
		}

		//発見者の名前
		UILabelCustom member_name_label = FTBSUtility.FindObject(gameObject, "DiscoveryNameLabel").GetComponent<UILabelCustom>();
		member_name_label.text = data.player_name;
	}

	public void SetRewardObjActive(bool flg) {
		mRewardObject.SetActive(flg);
	}

	public void SetBattleObjActive(bool flg) {
		mBattleObject.SetActive(flg);
		if (flg){
			UILabelCustom point_lbl = FTBSUtility.FindObject(mBattleObject, "RaidPointNumLabel").GetComponent<UILabelCustom>();
			// When shown, the label reads current points over CMaxValue.RAID_POINT, and the point
			// sprites are refreshed using the true form of the update.
			point_lbl.text = PlayerData.Instance.NowRaidPoint.ToString() + "/" + CMaxValue.RAID_POINT;
			SingletonTemplate<RaidManager>.Instance.UpdateRaidPointAndTime(mRaidPointSpr, mRecoveryTimeLabel, true);
		}
	}

	public void ClickJoinBtn(GameObject obj) {
		CloseMenu(
			delegate(){
				RaidScene.Instance.SetState(RaidScene.STATE.JOIN_FRIEND);
			}
		);
	}

	public void ClickBattleBtn(GameObject obj) {
		CloseMenu(
			delegate(){
				RaidScene.Instance.SetState(RaidScene.STATE.TEAM_SELECT);
			}
		);
	}

	public void ClickRewardBtn(GameObject obj) {
		// Does not close the screen; the request is sent for the boss id stored by SetData.
		RaidScene.Instance.send_raid_boss_reward_receive(RaidScene.Instance.select_boss_uniq_id);
	}
}
