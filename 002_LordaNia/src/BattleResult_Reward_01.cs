/*
 * Runs the first reward screen of the battle result. A nested state machine shows a jewel
 * count-up, then a user experience count-up that can open a level-up popup, then a unit experience
 * count-up. It then waits for the OK button and hands control back to BattleResultScene. begin
 * loads the prefabs, caches every widget it touches in a string-keyed dictionary, copies the
 * before-battle values into mData, hooks a touch-release handler and starts the inner machine. The
 * outer update advances a capped timer and ticks the machine. Most state changes come from
 * animation completion callbacks, and each animating state points mSkipAct at its running counter
 * so a touch release can skip it.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;
using static LordaNia.CGameClientProtocol;

/// <summary>
/// Implements the owner scene's state interface, so BattleResultScene calls begin, update and end.
/// The nested state classes below receive this instance as that and reach its private members
/// directly.
/// </summary>
public class BattleResult_Reward_01 : SydeRel.IState<BattleResultScene>
{
	//! アニメーション経過時間の最大値
	public const float ANIMATION_TIME = 10.0f;

	//! リワードステート
	public enum RESULT_REWARD01_STATE
	{
		NONE = 0,
		START,				//初期化をしてからステートを変更
		JEWEL_FADE_IN,	    // オーブのフェードイン
		JEWEL_ANIMATION,		// オーブのアニメーション
		USER_EXP_FADE_IN,	// ユーザー経験値のフェードイン
		USER_EXP_ANIMATION,	// ユーザー経験値のアニメーション
		USER_LEVELUP_EFFECT,	// レベルアップした芋棒
		UNIT_EXP_FADE_IN,	    // ユニット経験値のフェードイン
		UNIT_EXP_ANIMATION,	// ユニット経験値のアニメーション
		WAIT,                // 終了まで待つ
		UI_FADE_OUT,			//終了の演出
		END,													// 終了し、次のステートへ
		/// <summary>
		/// Not a real state: FSMSetting passes its integer value to CStateManager as the slot
		/// count, so any new state must be declared before it.
		/// </summary>
		SIZEOF,
	}
	/// <summary>
	/// Static, so every instance shares it and a change to it outlasts this screen; begin hands it
	/// to SetState, and START immediately forwards to JEWEL_FADE_IN.
	/// </summary>
	public static RESULT_REWARD01_STATE mStartState = RESULT_REWARD01_STATE.START;

	//=フィールド====================================================================
	//ステートマシーン
	private CStateManager<BattleResult_Reward_01> mFSM;
	//UIのリスト
	private Dictionary<string, GameObject> mUIList;
	//時間
	private float mTime;
	//倍々の値を管理しておく場所
	private BattleResult_Reward_01_Data mData;
	//ユーザーのレベル
	private uint mUserLevel;
	//ユニットのレベル
	private uint[] mUnitBeforeLevel;
	//このステートの操作するベースオブジェクト
	private GameObject mUIObject;

	//時間を減らすかどうかのフラグ
	private bool mIsTimeUpdate;
	//スキップを行ったかどうか
	private bool mIsSkip;

	//OKボタン
	private UIButtonOnClick mOkBtn;

	//バトルリザルトへ戻るため
	private BattleResultScene mBattleResultScene;

	//ユーザーレベルアップのUI
	private GameObject mUserLevelupUI;
	//ユーザーレベルアップの数値などのUI
	private GameObject mUserLevelupUILabelObjs;
	//ユーザーレベルアップのエフェクト
	private UILWFObject mUserLevelupLwf;

	////スキップした時に行うデリゲート
	private System.Action mSkipAct = () => {
	};

	//タッチ処理時のポインタ
	private CTouch.TouchEventHandler mTouchEvent;

	//ユーザーがリザルトで取得する経験値
	private uint mUserGetExp;

	//===プロパティ===================================================================
	//このステートの経過時間
	public float time
	{
		get { return mTime; }
	}

	//経験値類の数値
	public BattleResult_Reward_01_Data data
	{
		get { return mData; }
	}
	//UIの親
	public GameObject uiObject
	{
		get { return mUIObject; }
	}
	//時間を減らすかどうか
	public bool isTimeUpdate
	{
		// update adds frame time to mTime only while this flag is true and clears it once the cap
		// is reached.
		get { return mIsTimeUpdate; }
		set { mIsTimeUpdate = value; }
	}

	//================================
	// interface
	//================================
	//@brief	実行開始
	//@param	that	オーナーハンドル
	public void begin(BattleResultScene that){
		// Kept so the END state can switch the owner scene to its next state and SetData can read
		// the quest result.
		mBattleResultScene = that;
		//時間系
		mTime = 0.0f;
		mUIList = new Dictionary<string, GameObject>();
		// Must run before the UI setup below, which reads mData.mUnitData for slot counts and unit
		// names.
		SetData();
		//UIの取得・初期化
		mUIObject = that.SetCurrentStateUIObject((GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Battle/Prefab/UI/BattleResultUI/BattleResultUI_Reward01.prefab", typeof(GameObject)));

		// The level-up popup is instantiated under the reward UI. It and its label group start
		// hidden until CreateUserLevelupUI shows them.
		var unitLevelupUIPrefab = (GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Battle/Prefab/UI/BattleResultUI/BattleResultUI_UserLevelup.prefab", typeof(GameObject));
		mUserLevelupUI = NGUITools.AddChild(mUIObject, unitLevelupUIPrefab);
		mUserLevelupUILabelObjs = FTBSUtility.FindObject(mUserLevelupUI, "UserLevelup");
		mUserLevelupUILabelObjs.SetActive(false);
		mUserLevelupUI.SetActive(false);

		{
			// Base gets a SlideFadeObject, which the UI_FADE_OUT state uses to slide the whole
			// screen out.
			var obj = FTBSUtility.FindObject(mUIObject, "Base");
			mUIList.Add("Base", obj);
			obj.AddComponent<SlideFadeObject>();

		}

		{
			// Dictionary keys do not always equal object names (JewelGroup versus JewelDataGroup),
			// and the states look widgets up by key. Each group starts hidden with an empty label
			// and a SlideFadeObject for its fade-in state.
			var obj = FTBSUtility.FindObject(mUIObject, "JewelDataGroup");
			mUIList.Add("JewelGroup", obj);
			mUIList.Add("JewelNum", FTBSUtility.FindObject(obj, "JewelNum"));
			mUIList["JewelNum"].GetComponent<UILabelCustom>().text = string.Empty;
			obj.AddComponent<SlideFadeObject>();
			obj.SetActive(false);
		}

		{
			var obj = FTBSUtility.FindObject(mUIObject, "UserDataGroup");
			mUIList.Add("UserGroup", obj);
			mUIList.Add("ExpNum", FTBSUtility.FindObject(obj, "ExpNum"));
			mUIList.Add("NeedExpNum", FTBSUtility.FindObject(obj, "NeedExpNum"));
			mUIList.Add("NeedExpLabel", FTBSUtility.FindObject(obj, "NeedExpLabel"));
			mUIList.Add("ExpSlider", FTBSUtility.FindObject(obj, "ExpSlider"));
			mUIList["ExpNum"].GetComponent<UILabelCustom>().text = string.Empty;
			mUIList["NeedExpNum"].GetComponent<UILabelCustom>().text = string.Empty;
			obj.AddComponent<SlideFadeObject>();
			obj.SetActive(false);
		}

		{
			var obj = FTBSUtility.FindObject(mUIObject, "UnitExp");
			mUIList.Add("UnitExp", obj);
			mUIList.Add("UnitExpNum", FTBSUtility.FindObject(obj, "UnitExpNum"));
			mUIList["UnitExpNum"].GetComponent<UILabelCustom>().text = string.Empty;
			obj.AddComponent<SlideFadeObject>();
			obj.SetActive(false);
		}

		{
			//ユニットのドロップ情報から振り分けていく
			var objBaseItem = FTBSUtility.FindObject(mUIObject, "UnitDataItemGroup");
			// Keeps only non-null entries with a nonzero unit_id, so its indices are compacted in
			// the same order SetData uses to build mData.mUnitData.
			var unitInfo = BattleInfoManager.Instance.UnitInfo.FindAll(n => { if (n == null || n.unit_id == 0)
					return false;
				return true;
			});
			// Loops over the full UnitInfo count so every slot gets its keys. The key is the index
			// padded to two digits, e.g. i = 3 gives "03", then "unit03" and "UnitName03".
			for (int i = 0; i < BattleInfoManager.Instance.UnitInfo.Count; i++) {
				string key = string.Format("{0:D2}", i);
				GameObject obj = objBaseItem.transform.FindChild(BattleResultUI_Reward01ObjName.Get_UnitDataItemX(i)).gameObject;
				mUIList.Add("unit" + key, obj);
				mUIList.Add("UnitName" + key, FTBSUtility.FindObject(obj, "UnitName"));
				mUIList.Add("LevelNumLabel" + key, FTBSUtility.FindObject(obj, "LevelNumLabel"));
				mUIList.Add("NeedExpNumLabel" + key, FTBSUtility.FindObject(obj, "NeedExpNumLabel"));
				mUIList.Add("NeedExpLabel" + key, FTBSUtility.FindObject(obj, "NeedExpLabel"));
				mUIList.Add("ExpSlider" + key, FTBSUtility.FindObject(obj, "ExpSlider"));
				mUIList.Add("LevelUpLabel" + key, FTBSUtility.FindObject(obj, "LevelUp"));
				mUIList["LevelUpLabel" + key].SetActive(false);

				obj.AddComponent<SlideFadeObject>();

				//数が足りないまたはNoneの場合は表示しない
				if (i >= mData.mUnitData.Length || i >= unitInfo.Count) {
					obj.SetActive(false);
				} else {
					GameObject chr = FTBSUtility.FindObject(obj, "CharaIcon");
					UnitIcon unitIcon = UnitDataManager.SetupIcon(unitInfo[i], chr, null);

					mUIList["UnitName" + key].GetComponent<UILabelCustom>().text = mData.mUnitData[i].mData.Name;
					mUIList["LevelNumLabel" + key].GetComponent<UILabelCustom>().text = string.Empty;
					mUIList["NeedExpNumLabel" + key].GetComponent<UILabelCustom>().text = string.Empty;
					// Slots that will be shown also start inactive; UnitExpFadeIn activates them
					// one by one.
					obj.SetActive(false);
				}
			}
		}

		//ユーザーレベルアップのエフェクトの貼付け
		GameObject baseObj = mBattleResultScene.LwfWidgetPrefab;
		GameObject parnet = mUserLevelupUI.gameObject;
		// The LWF effect widget lives under the popup. Its "End_out" handler hides the effect once
		// the out animation finishes.
		GameObject obj1 = NGUITools.AddChild(parnet, baseObj);
		mUserLevelupLwf = obj1.GetComponent<UILWFObject>();
		mUserLevelupLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_levelup.lwfdata/battle_result_levelup"
			, Vector3.zero, 10, false, null);
		mUserLevelupLwf.setLwfEventHandle("End_out", () => {
			mUserLevelupLwf.SetActive(false);
		});
		obj1.SetActive(false);

		//ボタンの初期化
		{
			// Hidden and subscribed here. The WAIT state shows the button, and UI_FADE_OUT
			// unsubscribes ClickOkBtn so a second press cannot restart the fade-out.
			mOkBtn = FTBSUtility.FindObject(mUIObject, "EnterButton").GetComponent<UIButtonOnClick>();
			mOkBtn.onClickEvent += ClickOkBtn;
			mOkBtn.SetActive(false);
		}

		//スキップ処理の定義
		mTouchEvent = () => { mSkipAct.Call(); };
		CTouch.OnTouchReleaseEvent += mTouchEvent;

		//ステートマシーンの定義
		FSMSetting();
		SetState(mStartState);
		// update ignores its argument, so null works here; the tick lets the start state run in
		// the same frame.
		update(null);                         // 最初のウェイト解消
	}

	//@brief	実行中
	//@param	that	オーナーハンドル
	public void update(BattleResultScene that){
		// 総合経過時間計算
		if (isTimeUpdate) {
			mTime += Time.deltaTime;
			// Example: at 9.99 s with a 0.02 s frame, mTime becomes 10.01, is set back to 10 and
			// stops advancing.
			if (mTime > ANIMATION_TIME) {
				mTime = ANIMATION_TIME;
				isTimeUpdate = false;
			}
		}
		// The machine ticks every frame whether or not the timer is running.
		mFSM.update();
	}

	//@brief	実行終了
	//@param	that	オーナーハンドル
	public void end(BattleResultScene that){
		// Only the widget cache is dropped; begin rebuilds it and resets the other fields on the
		// next run.
		mUIList.Clear();
		mUIList = null;
	}

	//================================
	// function
	//================================

	//@brief	ファイナルステートマシンの準備
	private void FSMSetting()
	{
		// One slot per enum value below SIZEOF; each add uses the enum's integer as its index.
		mFSM = new CStateManager<BattleResult_Reward_01>(
			this,
			(int)RESULT_REWARD01_STATE.SIZEOF
		);

		mFSM.add((int)RESULT_REWARD01_STATE.NONE, new BattleResultReward01_None());
		mFSM.add((int)RESULT_REWARD01_STATE.START, new BattleResultReward01_Start());
		mFSM.add((int)RESULT_REWARD01_STATE.JEWEL_FADE_IN, new BattleResultReward01_JewelFadeIn());
		mFSM.add((int)RESULT_REWARD01_STATE.JEWEL_ANIMATION, new BattleResultReward01_JewelAnim());
		mFSM.add((int)RESULT_REWARD01_STATE.USER_EXP_FADE_IN, new BattleResultReward01_UserExpFadeIn());
		mFSM.add((int)RESULT_REWARD01_STATE.USER_EXP_ANIMATION, new BattleResultReward01_UserExpAnim());
		mFSM.add((int)RESULT_REWARD01_STATE.USER_LEVELUP_EFFECT, new BattleResultReward01_UserLevelup());
		mFSM.add((int)RESULT_REWARD01_STATE.UNIT_EXP_FADE_IN, new BattleResultReward01_UnitExpFadeIn());
		mFSM.add((int)RESULT_REWARD01_STATE.UNIT_EXP_ANIMATION, new BattleResultReward01_UnitExpAnim());
		mFSM.add((int)RESULT_REWARD01_STATE.WAIT, new BattleResultReward01_Wait());
		mFSM.add((int)RESULT_REWARD01_STATE.UI_FADE_OUT, new BattleResultReward01_OutAnim());
		mFSM.add((int)RESULT_REWARD01_STATE.END, new BattleResultReward01_End());
	}

	//@brief	ステート変更
	//@param	state	変更するステート
	public void SetState(RESULT_REWARD01_STATE state)
	{
		mFSM.setState((int)state);
	}

	//@brief	各種変数をリセットする
	public void Reset()
	{
		mTime = 0.0f;
	}

	/// <summary>
	/// ここに入っている値を減らしていく、またはアニメーションさせる値
	/// 引くのは0になってしまう場合があるため、0に抑える
	/// </summary>
	private void SetData()
	{
		// mUserGetExp holds the part of the user experience gain already animated in earlier
		// level-up rounds, so it starts at zero.
		mUserGetExp = 0;
		mData = new BattleResult_Reward_01_Data();

		mData.mGetJewel = mBattleResultScene.QuestResultInfo.money;
		mData.mBeforeExp = BattleInfoManager.Instance.PlayerDataInfo.exp;
		mData.mGetUserExp = mBattleResultScene.QuestResultInfo.player_exp;
		mData.mGetUnitExp = mBattleResultScene.QuestResultInfo.exp;

		// The starting level is derived from the before-battle experience. StartUserExp raises
		// mUserLevel by one for each level-up.
		mUserLevel = PlayerData.Instance.GetExpData(mData.mBeforeExp).mLv;
		//データがないユニットの対策
		int count = 0;
		// Counts the units with a nonzero id so both arrays are sized to hold only real units.
		BattleInfoManager.Instance.UnitInfo.ForEach(n => {
			if (n.unit_id != 0)
				count++;
		});

		mData.mUnitData = new BattleResult_Reward_01_UnitData[count];  //ドロップ情報で初期化して問題がない模様
		mUnitBeforeLevel = new uint[count];

		//ここで初期化

		count = 0;
		// Entries with unit_id 0 are skipped and count advances only for real units, so index k in
		// mData.mUnitData and mUnitBeforeLevel is the k-th real unit.
		for (uint i = 0; i < BattleInfoManager.Instance.UnitInfo.Count; i++) {
			UnitInfo unit = BattleInfoManager.Instance.UnitInfo[(int)i];

			if (unit.unit_id == 0)
				continue;

			BattleResult_Reward_01_UnitData res = null;
			res = new BattleResult_Reward_01_UnitData();
			res.mData = UnitDataManager.CreateUnitData(unit);
			res.mBeforeExp = BattleInfoManager.Instance.UnitInfo[(int)i].exp;

			mData.mUnitData[count] = res;
			// The baseline level. UpDateUnitExp overwrites it whenever it sees a new level, so
			// each change fires its effect once.
			mUnitBeforeLevel[count] = BattleInfoManager.Instance.UnitInfo[(int)i].level;
			count++;
		}
	}

	//@brief	オーブの初期化＆アニメーション
	public void StartJewel()
	{
		CSoundManager.PlaySe("se100");
		var scoreCount = mUIList["JewelNum"].AddComponent<CountNumberObject>();
		var label = mUIList["JewelNum"].GetComponent<UILabelCustom>();
		// Counts linearly from 0 to the jewel total over 0.5 s. Each step writes the truncated
		// value, and completion stops the sound and moves on to the user experience fade-in.
		scoreCount.StartChange(
			0.0f, data.mGetJewel, 0.5f
			, () => {
				label.text = ((int)scoreCount.Now()).ToString();
			}, () => {
				CSoundManager.StopSe();
				SetState(RESULT_REWARD01_STATE.USER_EXP_FADE_IN);
			}
			, 0.0f, Easing.TYPE.LINER
		);
		
		//スキップ処理の定義
		mSkipAct = () => {
			// A touch release jumps the counter ahead. JewelAnim.end puts back a no-op, so later
			// touches cannot reach this counter.
			scoreCount.Skip();
		};

	}

	//@brief	ユーザーのEXPの初期化
	public void InitUserExp()
	{
		uint nowExp = (uint)data.mBeforeExp;
		uint userLevel = mUserLevel;
		// At the maximum level the clamp makes the next level equal the current one.
		uint nextUserLevel = (uint)Mathf.Clamp(userLevel + 1, 1, PlayerData.Instance.MaxPlayerLv);
		uint currentLevelExp = PlayerData.Instance.GetData(userLevel).mExp;
		uint nextLevelExp = PlayerData.Instance.GetData(nextUserLevel).mExp;
		uint needExpNum = (uint)(nextLevelExp - nowExp < 0 ? 0 : nextLevelExp - nowExp);
		// The fill is the share of the current level band already earned. Example: band 100 to 200
		// with 150 exp gives 0.5; Clamp01 keeps it within 0 to 1.
		float gaugeValue = Mathf.Clamp01((float)(nowExp - currentLevelExp) / (float)(nextLevelExp - currentLevelExp));

		mUIList["ExpSlider"].GetComponent<UISlider>().value = gaugeValue;
	}

	//@brief	ユーザーのEXPのアニメーションの初期化＆アニメーション
	public void StartUserExp()
	{
		CSoundManager.PlaySe("se100");

		// Runs once for each level reached. nowExp is the before-battle experience plus what
		// earlier rounds added, i.e. where this round starts.
		uint beforeExp = mUserGetExp;
		uint nowExp = beforeExp + (uint)data.mBeforeExp;
		uint userLevel = mUserLevel;
		uint nextUserLevel = (uint)Mathf.Clamp(userLevel + 1, 1, PlayerData.Instance.MaxPlayerLv);
		uint currentLevelExp = PlayerData.Instance.GetData(userLevel).mExp;
		uint nextLevelExp = PlayerData.Instance.GetData(nextUserLevel).mExp;
		uint needExpNum = (uint)(nextLevelExp - nowExp < 0 ? 0 : nextLevelExp - nowExp);
		float gaugeValue = Mathf.Clamp01((float)(nowExp - currentLevelExp) / (float)(nextLevelExp - currentLevelExp));
		// The part of the user experience gain that earlier rounds have not animated yet.
		uint exp = (uint)data.mGetUserExp - mUserGetExp;

		//最大レベルの時用
		if (userLevel == PlayerData.Instance.MaxPlayerLv) {
			mUIList["NeedExpLabel"].SetActive(false);
			mUIList["NeedExpNum"].SetActive(false);
			gaugeValue = 1.0f;
		}
		//次のレベルの必要経験値数よりも取得量の方が多い場合、次のレベルに達するセット
		else if (needExpNum < exp) {
			exp = needExpNum;
		}

		CountNumberObject expNumCounter = mUIList["ExpNum"].SafeGetComponent<CountNumberObject>();
		expNumCounter.StartChange(
				0.0f, exp, 0.5f
				, () => {
					// Shows the total gain so far: earlier rounds plus the current count.
					mUIList["ExpNum"].GetComponent<UILabelCustom>().text
					= (mUserGetExp + (uint)expNumCounter.Now()).ToString();
					// The remaining need falls as the counter rises.
					uint nextLevelExpNum = needExpNum - (uint)expNumCounter.Now();
					//次のレベルが最大レベルの場合はそのままです
					if (userLevel == PlayerData.Instance.MaxPlayerLv) {
						nextLevelExpNum = 0;
						mUIList["NeedExpLabel"].SetActive(false);
						mUIList["NeedExpNum"].SetActive(false);
						gaugeValue = 1.0f;
					} else {
						mUIList["NeedExpNum"].GetComponent<UILabelCustom>().text
						= nextLevelExpNum.ToString();
						// The gauge is recomputed from the running total inside the current level
						// band.
						gaugeValue = Mathf.Clamp01(
							(float)((nowExp + (uint)expNumCounter.Now() - currentLevelExp))
							/ (float)(nextLevelExp - currentLevelExp)
						);
					}

					mUIList["ExpSlider"].GetComponent<UISlider>().value = gaugeValue;
				}, () => {
					// The round's amount is added before deciding, so the next round starts from
					// the new total.
					mUserGetExp += exp;
					//レベルアップ処理
					//エフェクトを飛び出しで最大値まで伸ばしてから変化させます
					if (gaugeValue >= 1.0f && userLevel != nextUserLevel) {
						CSoundManager.StopSe();
						CSoundManager.PlaySe("se101");
						needExpNum = 0;
						mUIList["ExpNum"].GetComponent<UILabelCustom>().text = mUserGetExp.ToString();
						mUIList["NeedExpNum"].GetComponent<UILabelCustom>().text
							= needExpNum.ToString();
						mUIList["ExpSlider"].GetComponent<UISlider>().value = 1.0f;
						//次のレベルの情報減らす
						mUserLevel++;
						// The popup state later returns to USER_EXP_ANIMATION, which calls
						// StartUserExp again for the rest of the gain.
						SetState(RESULT_REWARD01_STATE.USER_LEVELUP_EFFECT);
					} else {
						CSoundManager.StopSe();
						SetState(RESULT_REWARD01_STATE.UNIT_EXP_FADE_IN);
					}

				}
				, 0.0f, Easing.TYPE.LINER);

		// Sets the starting labels and gauge before the counter's first tick.
		mUIList["NeedExpNum"].GetComponent<UILabelCustom>().text = needExpNum.ToString();
		mUIList["ExpSlider"].GetComponent<UISlider>().value = gaugeValue;

		//スキップ処理の定義
		mSkipAct = () => {
			expNumCounter.Skip();
		};
	}

	//@brief	ユニットのEXPのアニメーションを左から
	public void StartUnitExp()
	{
		CSoundManager.PlaySe("se100");

		uint unitExp = (uint)data.mGetUnitExp;

		CountNumberObject expNumCounter = mUIList["UnitExpNum"].SafeGetComponent<CountNumberObject>();
		// One counter serves all units: it counts the same gain for every unit, and each tick
		// redraws every slot through UpDateUnitExp.
		expNumCounter.StartChange(
				0.0f, unitExp, 0.5f
				, () => {
					mUIList["UnitExpNum"].GetComponent<UILabelCustom>().text = ((uint)expNumCounter.Now()).ToString();
					UpDateUnitExp((uint)expNumCounter.Now());

				}, () => {
					CSoundManager.StopSe();
					SetState(RESULT_REWARD01_STATE.WAIT);
				}
				, 0.0f, Easing.TYPE.LINER);

		//スキップ処理の定義
		mSkipAct = () => {
			expNumCounter.Skip();
		};
	}

	/// @brief ユニット経験値を更新
	private void UpDateUnitExp(uint exp)
	{
		// Each call recomputes every unit's level from its before-battle experience plus exp, not
		// step by step, so a call reflects only the total counted so far.
		for (int i = 0; i < mData.mUnitData.Length; i++) {
			string key = string.Format("{0:D2}", i);
			var unitData = data.mUnitData[i];

			//減らされていないので今の経験値＋増やした分でレベル割り出します
			//今回はもうないので無視します
			uint nowExp = (uint)(unitData.mBeforeExp + exp);
			uint nowLv = SydeRel.SingletonTemplate<UnitDataManager>.Instance.GetUnitLv(unitData.mData.Id, nowExp);
			double currentLevelExp = SydeRel.SingletonTemplate<UnitDataManager>.Instance.GetUnitLvExp(unitData.mData.Id, nowLv);
			double nextLevelExp = SydeRel.SingletonTemplate<UnitDataManager>.Instance.GetUnitLvExp(unitData.mData.Id, nowLv + 1);
			double needExpNum = nextLevelExp - nowExp;
			// Example: before 40, gain 25, band 50 to 100 gives nowExp 65, a gauge of 0.3 and 35
			// needed.
			float gaugeValue = (float)(nowExp - currentLevelExp) / (float)(nextLevelExp - currentLevelExp);

			string lv = nowLv.ToString();
			//maxの時
			if (nowLv >= unitData.mData.MaxLv) {
				gaugeValue = 1.0f;
				needExpNum = 0;
				lv = StringManager.Instance.GetString("UNIT_LV_MAX");
				nowLv = unitData.mData.MaxLv;
				mUIList["NeedExpNumLabel" + key].SetActive(false);
				mUIList["NeedExpLabel" + key].SetActive(false);
			} else {
				mUIList["NeedExpNumLabel" + key].GetComponent<UILabelCustom>().text = needExpNum.ToString();
			}

			mUIList["LevelNumLabel" + key].GetComponent<UILabelCustom>().text = lv;
			mUIList["ExpSlider" + key].GetComponent<UISlider>().value = gaugeValue;

			//違う場合レベルアップです
			//0から1の範囲を超えていた場合すぐ次のレベルに変わることになります
			if (mUnitBeforeLevel[i] != nowLv) {
				CSoundManager.PlaySe("se101");
				needExpNum = 0;
				mUIList["NeedExpNumLabel" + key].GetComponent<UILabelCustom>().text = needExpNum.ToString();
				mUIList["ExpSlider" + key].GetComponent<UISlider>().value = 1.0f;
				mUIList["LevelUpLabel" + key].SetActive(true);
				TweenPosition tweenPosition = mUIList["LevelUpLabel" + key].GetComponent<TweenPosition>();
				// Rewound before playing so each level-up replays the label tween from its start.
				tweenPosition.ResetToBeginning();
				tweenPosition.Play(true);
				CSoundManager.PlayJingle("jin02_UnitUp");
				mUnitBeforeLevel[i] = nowLv;
			}
		}
	}

	/// @brief	ユーザーのUPのUIを出します
	public void CreateUserLevelupUI()
	{
		mUserLevelupUI.SetActive(true);
		Vector3 lwfPos = Vector3.zero;
			mUserLevelupUILabelObjs.SetActive(true);
			// mUserLevel has already been incremented, so the previous level's data gives the
			// before values.
			PlayerData.MasterPlayerExpData beforeData = PlayerData.Instance.GetData(mUserLevel - 1);
			PlayerData.MasterPlayerExpData afterData = PlayerData.Instance.GetData(mUserLevel);
		lwfPos = FTBSUtility.FindObject(mUserLevelupUI, "LevelUpLwf").GetLocalPosition();
		//値の代入
		FTBSUtility.FindObject(mUserLevelupUI, "LevelNumLabel").GetComponent<UILabelCustom>().text
			= mUserLevel.ToString();
		FTBSUtility.FindObject(mUserLevelupUI, "BeforeCost").GetComponent<UILabelCustom>().text
			= beforeData.mCost.ToString();
		FTBSUtility.FindObject(mUserLevelupUI, "AfterCost").GetComponent<UILabelCustom>().text
			= afterData.mCost.ToString();
		FTBSUtility.FindObject(mUserLevelupUI, "BeforeStamina").GetComponent<UILabelCustom>().text
			= beforeData.mMaxStamina.ToString();
		FTBSUtility.FindObject(mUserLevelupUI, "AfterStamina").GetComponent<UILabelCustom>().text
			= afterData.mMaxStamina.ToString();



		// The labels stay hidden until the effect reports End_in.
		mUserLevelupUILabelObjs.SetActive(false);


		PopupObject popup = mUserLevelupUI.SafeGetComponent<PopupObject>();
		// Once the popup is open, the effect is placed and plays its intro. Only when the intro
		// reports End_in are the labels shown and a skip action set. Because UserExpAnim.end reset
		// mSkipAct to a no-op, touches during the intro do nothing.
		popup.Open(() => {
			mUserLevelupLwf.lwfObject.SetLocalPosition(lwfPos);
			mUserLevelupLwf.setLwfEventHandle("End_in", () => {
				mUserLevelupUILabelObjs.SetActive(true);
				mSkipAct = () => {
					mUserLevelupLwf.play("Label_out");
					popup.Close(() => {
						mUserLevelupUI.SetActive(false);
						// When mIsSkip is set the flow jumps to WAIT; otherwise the next user
						// experience round runs.
						if (mIsSkip)
							SetState(RESULT_REWARD01_STATE.WAIT);
						else
							SetState(RESULT_REWARD01_STATE.USER_EXP_ANIMATION);
					}, 0.15f);
				};
			});
			mUserLevelupLwf.SetActive(true);
			mUserLevelupLwf.play("Label_in");
			CSoundManager.PlayJingle("jin03_PlayerUp");
		});
		
	}

	//@brief	OKボタン
	public void ClickOkBtn(GameObject obj)
	{
		// Subscribed in begin and removed in UI_FADE_OUT.
		SetState(RESULT_REWARD01_STATE.UI_FADE_OUT);
	}


	//================================
	// class
	//================================
	//! リワードステート　None
	private class BattleResultReward01_None : SydeRel.IState<BattleResult_Reward_01>
	{
		/// <summary>
		/// Empty slot so index 0 of the machine holds a valid state.
		/// </summary>
		public void begin(BattleResult_Reward_01 that)
		{
		}

		public void update(BattleResult_Reward_01 that)
		{

		}

		public void end(BattleResult_Reward_01 that)
		{

		}
	}

	//! リワードステート　開始
	private class BattleResultReward01_Start : SydeRel.IState<BattleResult_Reward_01>
	{
		public void begin(BattleResult_Reward_01 that)
		{
			// Moves straight on, so a start state set through mStartState always reaches the jewel
			// fade-in.
			that.SetState(RESULT_REWARD01_STATE.JEWEL_FADE_IN);
		}

		public void update(BattleResult_Reward_01 that)
		{

		}

		public void end(BattleResult_Reward_01 that)
		{

		}
	}

	//! リワードステート　オーブのフェードイン
	private class BattleResultReward01_JewelFadeIn : SydeRel.IState<BattleResult_Reward_01>
	{
		public void begin(BattleResult_Reward_01 that)
		{
			// Slides the group in from the right over 0.4 s with no delay, then starts the jewel
			// count.
			that.mUIList["JewelGroup"].SetActive(true);
			that.mUIList["JewelGroup"].GetComponent<SlideFadeObject>().StartSlideIn
				(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () => {
					that.SetState(RESULT_REWARD01_STATE.JEWEL_ANIMATION);
				});
		}

		public void update(BattleResult_Reward_01 that)
		{

		}

		public void end(BattleResult_Reward_01 that)
		{

		}
	}

	//! リワードステート　オーブのアニメーション
	private class BattleResultReward01_JewelAnim : SydeRel.IState<BattleResult_Reward_01>
	{
		public void begin(BattleResult_Reward_01 that)
		{
			that.StartJewel();

		}

		public void update(BattleResult_Reward_01 that)
		{

		}

		public void end(BattleResult_Reward_01 that)
		{
			// Clears the skip action so a later touch cannot skip a counter that has already
			// finished.
			that.mSkipAct = () => {
			};
		}
	}

	private class BattleResultReward01_UserExpFadeIn : SydeRel.IState<BattleResult_Reward_01>
	{
		public void begin(BattleResult_Reward_01 that)
		{
			// The gauge is set before the slide-in so the group appears with its starting fill.
			that.InitUserExp();

			that.mUIList["UserGroup"].SetActive(true);
			that.mUIList["UserGroup"].GetComponent<SlideFadeObject>().StartSlideIn
				(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () => {
					that.SetState(RESULT_REWARD01_STATE.USER_EXP_ANIMATION);
				});
		}

		public void update(BattleResult_Reward_01 that)
		{

		}

		public void end(BattleResult_Reward_01 that)
		{

		}
	}

	private class BattleResultReward01_UserExpAnim : SydeRel.IState<BattleResult_Reward_01>
	{
		public void begin(BattleResult_Reward_01 that)
		{
			that.StartUserExp();
		}

		public void update(BattleResult_Reward_01 that)
		{

		}

		public void end(BattleResult_Reward_01 that)
		{
			// Clears the skip action when leaving the count-up, whether the next state is the
			// popup or the unit fade-in.
			that.mSkipAct = () =>
			{
			};
		}
	}

	//! リワードステート　ユーザーUPの演出
	private class BattleResultReward01_UserLevelup : SydeRel.IState<BattleResult_Reward_01>
	{
		public void begin(BattleResult_Reward_01 that)
		{
			that.CreateUserLevelupUI();
		}

		public void update(BattleResult_Reward_01 that)
		{

		}

		public void end(BattleResult_Reward_01 that)
		{

		}
	}

	private class BattleResultReward01_UnitExpFadeIn : SydeRel.IState<BattleResult_Reward_01>
	{
		public void begin(BattleResult_Reward_01 that)
		{
			// Fills every unit's level, need and gauge with the before-battle values before the
			// slots appear.
			that.UpDateUnitExp(0);
			float time = 0.0f;

			that.mUIList["UnitExp"].SetActive(true);
			that.mUIList["UnitExp"].GetComponent<SlideFadeObject>().StartSlideIn
				(SlideFadeObject.STYLE.RIGHT, 0.4f, time, null);
			time += 0.2f;
			// Staggered entry: the container starts at once and units follow at 0.2 s steps.
			// Example: with three units the delays are 0.2, 0.4 and 0.6 s, and only the last
			// unit's callback advances the state. With no units, no callback advances it.
			for (int i = 0; i < that.data.mUnitData.Length; i++) {
				if (i >= that.data.mUnitData.Length)
					continue;
				// Copied so each closure keeps its own index instead of the shared loop variable.
				int index = i;
				string key = string.Format("{0:D2}", i);
				that.mUIList["unit" + key].SetActive(true);
				that.mUIList["unit" + key].GetComponent<SlideFadeObject>().StartSlideIn
					(SlideFadeObject.STYLE.RIGHT, 0.4f, time, () => {
						if(index == that.data.mUnitData.Length - 1) {
							that.SetState(RESULT_REWARD01_STATE.UNIT_EXP_ANIMATION);
						}
					});
				time += 0.2f;		//ここは決め打ち
			}
		}

		public void update(BattleResult_Reward_01 that)
		{

		}

		public void end(BattleResult_Reward_01 that)
		{

		}
	}

	private class BattleResultReward01_UnitExpAnim : SydeRel.IState<BattleResult_Reward_01>
	{
		public void begin(BattleResult_Reward_01 that)
		{
			that.StartUnitExp();
		}

		public void update(BattleResult_Reward_01 that)
		{

		}

		public void end(BattleResult_Reward_01 that)
		{
			// Resets the skip action before the screen waits for the OK button.
			that.mSkipAct = () =>
			{
			};
		}
	}

	//! リワードステート　ウェイト
	private class BattleResultReward01_Wait : SydeRel.IState<BattleResult_Reward_01>
	{
		public void begin(BattleResult_Reward_01 that)
		{
			//スキップ処理の解除
			CTouch.OnTouchReleaseEvent -= that.mTouchEvent;

			//ボタンをアクティブにする
			that.mOkBtn.SetActive(true);
		}

		public void update(BattleResult_Reward_01 that)
		{

		}

		public void end(BattleResult_Reward_01 that)
		{

		}
	}

	
	//! リワードステート　終了アニメーション
	private class BattleResultReward01_OutAnim : SydeRel.IState<BattleResult_Reward_01>
	{
		public void begin(BattleResult_Reward_01 that)
		{
			//ボタンのイベント封じ
			that.mOkBtn.onClickEvent -= that.ClickOkBtn;

			// Makes sure Base is active, slides the whole screen out to the right, then ends the
			// reward screen.
			that.mUIList["Base"].SetActive(true);
			that.mUIList["Base"].GetComponent<SlideFadeObject>().StartSlideOut
			(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () => {
				that.SetState(RESULT_REWARD01_STATE.END);
			});
		}

		public void update(BattleResult_Reward_01 that)
		{

		}

		public void end(BattleResult_Reward_01 that)
		{

		}
	}

	//! リワードステート　次の展開
	private class BattleResultReward01_End : SydeRel.IState<BattleResult_Reward_01>
	{
		public void begin(BattleResult_Reward_01 that)
		{
			//リワード02がないなら抜ける
			if(that.mBattleResultScene.QuestResultInfo.drop_info.Length != 0) {
				that.mBattleResultScene.SetState(BattleResultScene.RESULT_STATE.REWARD_02);
			} else {
				that.mBattleResultScene.SetState(BattleResultScene.RESULT_STATE.SCORE_VIEW);
			}
		}

		public void update(BattleResult_Reward_01 that)
		{

		}

		public void end(BattleResult_Reward_01 that)
		{

		}
	}
}
