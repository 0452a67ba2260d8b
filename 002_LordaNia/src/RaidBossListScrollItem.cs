/*
 * Shows one raid boss entry in a scrolled list. Awake looks up the child widgets by name and
 * routes the button press to the assignable OnClickAct callback. SetData fills the icon, labels,
 * HP bar and state sprite from a server RaidBossInfo, and Update counts the remaining time down
 * each frame while mIsDataSet is true. SetData relies on the widgets that Awake caches, so it must
 * run after Awake. A defeated boss hides the timer and stops the countdown; a live one counts
 * until its end time passes, then shows 00:00:00 and stops.
 */
using UnityEngine;
using System;
using SydeRel;

/**
 * @brief レイドボス専用scroll_item
 */
public class RaidBossListScrollItem : MonoBehaviour {
	// レイドボス 残り時間_テキスト
	UILabelCustom mTimeNumLabel;
	// データ設定済みか
	bool mIsDataSet;
	// レイドボス 終了時刻
	uint mEndTime;
	// ボタン
	UIButtonOnClick mBtn;
	// レイドテクスチャ
	UITexture mTexture;
	// テクスチャ切り替え用 比較パス
	string mTexturePath;
	// 発見しているプレイヤーテキスト
	UILabelCustom mDiscoveryLabel;
	// レイドボス 名前テキスト
	UILabelCustom mNameLabel;
	// レイドボス レベルテキスト
	UILabelCustom mLvLabel;
	// レイドボス HPテキスト
	UILabelCustom mHpNumLabel;
	// 報酬テキスト
	UILabelCustom mRewardLabel;
	// 状態画像
	UISprite mSpr;
	// HPバーフレーム
	UISlider mHpBar;
	// 選択アクション
	System.Action mOnClickAct = () => {};

	/**
	 * @brief ボタンアクション取得＆設定
	 */
	public System.Action OnClickAct
	{
		get {
			return mOnClickAct;
		}
		set {
			mOnClickAct = value;
		}
	}

	/**
	 * @brief 初期化
	 */
	void Awake() {
		mTimeNumLabel = FTBSUtility.FindObject(gameObject, "TimeNumLabel").GetComponent<UILabelCustom>();
		mIsDataSet = false;
		mBtn = gameObject.GetComponent<UIButtonOnClick>();
		// Presses reach mOnClickAct through ClickBtnObj; the field starts as an empty action, so a
		// press before OnClickAct is assigned runs nothing.
		mBtn.onClickEvent = ClickBtnObj;
		mTexture = FTBSUtility.FindObject(gameObject, "RaidBossSprite").GetComponent<UITexture>();
		mDiscoveryLabel = FTBSUtility.FindObject(gameObject, "DiscoveryPlayerLabel").GetComponent<UILabelCustom>();
		mNameLabel = FTBSUtility.FindObject(gameObject, "RaidBossNameLabel").GetComponent<UILabelCustom>();
		mLvLabel = FTBSUtility.FindObject(gameObject, "RaidBossLvLabel").GetComponent<UILabelCustom>();
		mHpNumLabel = FTBSUtility.FindObject(gameObject, "RaidBossHpNumLabel").GetComponent<UILabelCustom>();
		mRewardLabel = FTBSUtility.FindObject(gameObject, "RewardLabel").GetComponent<UILabelCustom>();
		mSpr = FTBSUtility.FindObject(gameObject, "StatesSprite").GetComponent<UISprite>();
		mHpBar = FTBSUtility.FindObject(gameObject, "RaidHpBarFrame").GetComponent<UISlider>();
		// Starting from an empty path means the first SetData always loads a texture, since any
		// built path differs from it.
		mTexturePath = string.Empty;
	}

	/**
	 * @brief 更新処理
	 */
	void Update() {
		if (mIsDataSet) {
			// Both times are converted from Unix seconds and the span is recomputed every frame;
			// TimeSpan.ToString gives hh:mm:ss under a day, e.g. 3725 seconds left shows 01:02:05,
			// and longer spans gain a leading day count such as 1.02:00:00.
			System.DateTime nowTime = UnixTime.FromUnixTime(TimeManager.NowTime);
			System.DateTime endTime = UnixTime.FromUnixTime(mEndTime);
			System.TimeSpan span = endTime - nowTime;

			// 残り時間を超えたら、テキスト表示を終了して更新を止める。
			if (span.TotalSeconds < 0) {
				mTimeNumLabel.text = "00:00:00";
				// Clearing the flag stops further updates until SetData runs again.
				mIsDataSet = false;
			} else {
				mTimeNumLabel.text = span.ToString();
			}
		}
	}

	/**
	 * @brief データ設定
	 * @param [in] data: レイドボス情報
	 */
	public void SetData(LordaNia.CGameClientProtocol.RaidBossInfo data) {
		// Enables the Update countdown; the defeated branch below clears it again.
		mIsDataSet = true;

		// テクスチャ設定
		MasterRaidBossInfoData raid_boss_info_master_data = SingletonTemplate<RaidManager>.Instance.GetRaidBossInfoMasterData(data.raid_boss_id);
		string path = string.Format("AssetBundleData/Common/OnMemory/Textures/RaidUI/{0}", raid_boss_info_master_data.mIconName);
		// Reloading only when the path changes spares the resource load when the same boss is
		// shown again in this item.
		if (! mTexturePath.Equals(path)) {
			mTexturePath = path;
			mTexture.mainTexture = (Texture)(Texture2D)FTBSUtility.getResource(path, typeof(Texture2D));
		}

		// 発見プレイヤーテキスト設定
		if (data.appear_type == 1) {	// フィールド出現
			mDiscoveryLabel.text = SingletonTemplate<StringManager>.Instance.GetString("RAID_ENCOUNT");
		} else {
			// Any appear_type other than 1 uses the help text, which inserts data.player_name into
			// the localized format.
			mDiscoveryLabel.text = string.Format(SingletonTemplate<StringManager>.Instance.GetString("RAID_ENCOUNT_HELP"), data.player_name);
		}

		// テキスト情報設定
		EnemyData enemyData = SingletonTemplate<EnemyDataManager>.Instance.CreateEnemyData(data.enemy_id.ToString(), data.level);
		mNameLabel.text = enemyData.Name;
		mLvLabel.text = enemyData.Lv.ToString();
		// The maximum comes from enemy data built from enemy_id and level, not from the server
		// data.
		mHpNumLabel.text = data.current_hp + "/" + enemyData.HpValue;

		// HPバー設定
		mHpBar.value = Mathf.Clamp01((float)data.current_hp / enemyData.HpValue);

		// 時間設定
		mEndTime = data.end_time;
		System.DateTime nowTime = UnixTime.FromUnixTime(TimeManager.NowTime);
		System.DateTime endTime = UnixTime.FromUnixTime(mEndTime);
		System.TimeSpan span = endTime - nowTime;
		// A defeated boss stops the countdown and hides both the number and its TimeLabel caption;
		// the reward label ends up shown only when can_reward_receive is false.
		if (Convert.ToBoolean(data.is_defeat)) {
			mIsDataSet = false;

			mTimeNumLabel.SetActive(false);
			GameObject gameObj = FTBSUtility.FindObject(gameObject, "TimeLabel");
			gameObj.SetActive(false);

			mRewardLabel.SetActive(false);
			if (! Convert.ToBoolean(data.can_reward_receive)) {
				mRewardLabel.SetActive(true);
			} else {
				mRewardLabel.SetActive(false);
			}
		} else {
			mRewardLabel.SetActive(false);
			mTimeNumLabel.SetActive(true);
			FTBSUtility.FindObject(gameObject, "TimeLabel").SetActive(true);
			// Writes the remaining time at once so the label is current before the next Update.
			mTimeNumLabel.text = span.ToString();

		}

		// 状態画像設定
		if (Convert.ToBoolean(data.is_defeat)) {
			// Defeated wins over the join check; otherwise RaidScene decides between joined and
			// not joined by the boss's unique id.
			mSpr.spriteName = "State_clear_s";
		} else if(RaidScene.Instance.GetIsJoinBattle(data.raid_boss_uniqid)) {
			mSpr.spriteName = "State_join_s";
		} else {
			mSpr.spriteName = "State_nojoin_s";
		}
	}

	/**
	 * @brief ボタン押下処理
	 */
	public void ClickBtnObj(GameObject obj) {
		mOnClickAct.Call();
	}
}
