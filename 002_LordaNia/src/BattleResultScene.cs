/*
 * Drives the post-battle result screen as a state machine. Awake registers one state object per
 * RESULT_STATE value in mFSM, picks the tutorial stage and fills mQuestResultInfo from the server
 * result or, when offline, from built-in demo values. Start loads the quest master data, builds
 * the base UI and enters mStartState, after which Update advances mFSM every frame. The early
 * states chain DATA_LOAD, DATA_SET, RESULT_START and REWARD_01, each moving on from its update,
 * and DATA_SET turns the result into drop lists, score and star counts that are read through the
 * public properties. The flow ends in RESULT_END, which updates tutorial and story flags and loads
 * the next scene.
 */
using UnityEngine;
using SydeRel;
using LordaNia;
using System;
using System.Collections.Generic;

/// <summary>
/// バトルリザルト処理
/// </summary>
public class BattleResultScene : MonoBehaviour {

    /// <summary>
    /// BGM名
    /// </summary>
    private const string BGM_NAME = "bgm16_Result";

    /// <summary>
    /// SE:報酬箱が開くときのSE
    /// </summary>
    public const string SE_OPEN_REWARD = "se99";    // 報酬箱が開くときのSE

	/// <summary>
	/// SE:数字が加算されていくSE
	/// </summary>
	public const string SE_COUNT = "se100"; // 数字が加算されていくSE

	/// <summary>
	/// SE:数字がMAXになったときのSE
	/// </summary>
	public const string SE_MAX = "se101";	// 数字がMAXになったときのSE


    /// <summary>
    /// JIN:ユニットアップ
    /// </summary>
    public const string JIN_UNITLVUP		= "jin02_UnitUp";

    /// <summary>
    /// JIN:プレイヤーアップ
    /// </summary>
    public const string JIN_PLAYERLVUP		= "jin03_PlayerUp";

    /// <summary>
    /// JIN:スコアS
    /// </summary>
    public const string JIN_HIGH_SCORE		= "jin05_QuestClearS";

    /// <summary>
    /// JIN:装備をゲット
    /// </summary>
    public const string JIN_SCORE_ITEM_GET	= "jin06_Itemget";

    /// <summary>
    /// JIN:レア度を獲得した時
    /// </summary>
    public const string JIN_RARE_GET		= "jin07_RUnitGet";

    /// <summary>
    /// JIN:SRレア度を取得した時
    /// </summary>
    public const string JIN_SRARE_GET		= "jin08_SRUnitGet";

    /// <summary>
    /// JIN:ミッション達成音
    /// </summary>
    public const string JIN_MISSION			= "jin09_Success";


	//==============================================================
	// 定数【リザルトFSM】
	//==============================================================
	public enum RESULT_STATE {

		/// <summary>
		/// Each value is also the index under which Awake registers that state's object in mFSM, so
		/// these numbers must match the add calls there.
		/// </summary>
		NONE			    = 0,	// なし
		DATA_LOAD		    = 1,	// データの読み込み
		DATA_SET		    = 2,	// 表示物のデータのセット

		RESULT_START	    = 3,	// 表示開始

		REWARD_01		    = 4,	// 報酬表示（１）	/ 取得アイテム一覧
		REWARD_02		    = 5,	// 報酬表示（２）	/ クエストスコアと星一覧

		SCORE_VIEW		    = 6,	// スコアの表示
		MISSION			    = 7,	// ミッション

		FRIEND_REQUEST	    = 8,	// フレンドリクエスト
		
		RESULT_END		    = 9,	// 終了

		/// <summary>
		/// SIZEOF is the slot count handed to CStateManager in Awake, so a new state needs a value
		/// below it and SIZEOF raised to match.
		/// </summary>
		SIZEOF			    = 10,
	}
	
	//==============================================================
	// 変数【リザルトシーン内】
	//==============================================================
	/// <summary>
	/// 開始時のリザルトのステート
	/// </summary>
	public static RESULT_STATE	mStartState = RESULT_STATE.DATA_LOAD;

	/// <summary>
	/// インスタンス
	/// </summary>
	private static BattleResultScene	mInstance		;

    /// <summary>
    /// リザルトのFSM
    /// </summary>
    CStateManager<BattleResultScene>	mFSM			;


    //ui
	/// <summary>
	/// UIルート
	/// </summary>
    private GameObject                  mUiRootObject   ;

    /// <summary>
    /// クエスト名ラベル
    /// </summary>
    private UILabelCustom               mQuestNameLabel ;

	/// <summary>
	/// 今のUI
	/// </summary>
	internal GameObject                 mCurrentStateUIObject   ;

    /// <summary>
    /// ドロップアイテムデータ
    /// </summary>
    private List<CGameClientProtocol.EnemyDropInfo>	mDropItemData		    ;

    /// <summary>
    /// 報酬のユニットデータ
    /// </summary>
    private List<UnitData>  		                mDropUnitData		    ;

	/// <summary>
	/// クリア前の星の数
	/// </summary>
	private uint					                mQuestBeforStarNum	    ;

	/// <summary>
	/// クリア後の星
	/// </summary>
	private uint					                mQuestAfterStarNum	    ;

	/// <summary>
	/// 取得星の数
	/// </summary>
	private uint					                mStarGetNum			    ;

	/// <summary>
	/// 星の数
	/// </summary>
	private uint					                mStarNum			    ;

	/// <summary>
	/// クエストで取れるスコアの最大数
	/// </summary>
	private uint					                mScoreMax			    ;

    /// <summary>
    /// 今回取った合計スコア
    /// </summary>
    private uint                    				mScoreTotal			    ;

    /// <summary>
    /// バトルで取得できた情報のリスト
    /// </summary>
    private CGameClientProtocol.QuestResultInfo 	mQuestResultInfo	    ;

    /// <summary>
    /// LWFウィジェットのプレファブデータ
    /// </summary>
    private GameObject                              mLwfWidgetPrefab        ;

    /// <summary>
    /// クエスト名のスライドオブジェクト
    /// </summary>
    private SlideFadeObject                         mTopSlideObj            ;

    /// <summary>
    /// クエストマスターデータ
    /// </summary>
    private QuestManager.MasterInfo                 mQuestInfoMaster        ;

    /// <summary>
    /// 新しく手に入れたキャラのリスト
    /// </summary>
    private List<uint>                              mNewUnitList            ;



    //==============================================================
	// プロパティ【限定】
	//==============================================================

	/// <summary>
	/// インスタンス
	/// </summary>
    public static BattleResultScene        Instance                { get { return mInstance            ; } }

    /// <summary>
    /// ルートオブジェクト
    /// </summary>
    public GameObject                 UiRootObject   { get { return mUiRootObject   ; } }

    /// <summary>
    /// クエスト名ラベル
    /// </summary>
    public UILabelCustom               QuestNameLabel { get { return mQuestNameLabel ; } }

    /// <summary>
    /// ドロップアイテムデータ
    /// </summary>
    public List<CGameClientProtocol.EnemyDropInfo>	DropItemData		{ get { return mDropItemData		    ; } }

    /// <summary>
    /// ドロップユニットデータ
    /// </summary>
    public List<UnitData>  		                DropUnitData		{ get { return mDropUnitData		    ; } }

	/// <summary>
	/// 前のクリアステージ
	/// </summary>
    public uint					                QuestBeforStarNum	{ get { return mQuestBeforStarNum	    ; } }

	/// <summary>
	/// クリアステージ
	/// </summary>
    public uint					                QuestAfterStarNum	{ get { return mQuestAfterStarNum	    ; } }

	/// <summary>
	/// 獲得星数
	/// </summary>
    public uint					                StarGetNum			{ get { return mStarGetNum			    ; } }

	/// <summary>
	/// 星の数
	/// </summary>
    public uint					                StarNum			    { get { return mStarNum			        ; } }

	/// <summary>
	/// クエストの最大スコア
	/// </summary>
    public uint					                ScoreMax			{ get { return mScoreMax			    ; } }

    /// <summary>
    /// 今回のバトルで得た合計スコア
    /// </summary>
    public uint                    				ScoreTotal			{ get { return mScoreTotal			    ; } }

    /// <summary>
    /// バトルで獲得したリザルト情報
    /// </summary>
    public CGameClientProtocol.QuestResultInfo 	QuestResultInfo     { get { return mQuestResultInfo	        ; } }

    /// <summary>
    /// LWFウィジェットの生成元
    /// </summary>
    public GameObject                           LwfWidgetPrefab     { get { return mLwfWidgetPrefab         ; } set { mLwfWidgetPrefab = value; } }

    /// <summary>
    /// クエストマスターデータ
    /// </summary>
    public QuestManager.MasterInfo              QuestInfoMaster     { get { return mQuestInfoMaster         ; } }

    /// <summary>
    /// 新しく手に入れたキャラのリスト
    /// </summary>
    public List<uint>                              NewUnitList             { get { return mNewUnitList             ; } }



	//==============================================================
	// リザルトステートのクラス
	//==============================================================

    /// <summary>
    /// 何もない
    /// </summary>
    private class BattleResult_None : IState<BattleResultScene> {
        #region IState members
        /// <summary>
        /// 開始
        /// </summary>
        public void begin(BattleResultScene that) {}

        /// <summary>
        /// 更新
        /// </summary>
        public void update(BattleResultScene that) {}

        /// <summary>
        /// 終了
        /// </summary>
        public void end(BattleResultScene that) {}
        #endregion
    }

    /// <summary>
    /// データロード
    /// </summary>
    private class BattleResult_DataLoad : IState<BattleResultScene> {
        #region IState members
        /// <summary>
        /// 開始
        /// </summary>
        public void begin(BattleResultScene that) {}

        /// <summary>
        /// 更新
        /// </summary>
        public void update(BattleResultScene that) {
            // In tutorial stage TUTORIAL_BATTLE_RESULT2, which Awake may have set from the player
            // flags, tutorial event script "9" is queued before the result data is prepared.
            if(TutorialManager.Instance.IsTutorial) {
                if(TutorialManager.Instance.GetState() == TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_RESULT2) {
                    TutorialEventManager.Instance.SetEventScript("9");
                }
            }

            // DATA_LOAD has no work beyond that check, so it hands over to DATA_SET on its first
            // update.
            that.SetState(BattleResultScene.RESULT_STATE.DATA_SET);
        }

        /// <summary>
        /// 終了
        /// </summary>
        public void end(BattleResultScene that) {}
        #endregion
    }


    /// <summary>
    /// データセット
    /// </summary>
    private class BattleResult_DataSet : IState<BattleResultScene> {
        #region IState members
        /// <summary>
        /// 開始
        /// </summary>
        public void begin(BattleResultScene that) {
            // SetRewardData runs on entering DATA_SET, so the drop lists, score and star fields
            // are filled before RESULT_START and the reward states read them. It depends on
            // mQuestInfoMaster, set in Start, and on mQuestResultInfo, set in Awake.
            that.SetRewardData();
        }

        /// <summary>
        /// 更新
        /// </summary>
        public void update(BattleResultScene that) {
            // The state advances on the first update after the data is set.
            that.SetState(RESULT_STATE.RESULT_START);
        }

        /// <summary>
        /// 終了
        /// </summary>
        public void end(BattleResultScene that) {}
        #endregion
    }


    /// <summary>
    /// リザルト開始
    /// </summary>
    private class BattleResult_Start : IState<BattleResultScene> {
        #region IState members
        /// <summary>
        /// 開始
        /// </summary>
        public void begin(BattleResultScene that) {}

        /// <summary>
        /// 更新
        /// </summary>
        public void update(BattleResultScene that) {
            // RESULT_START passes straight on to REWARD_01, the first of the display states
            // registered in Awake.
            that.SetState(RESULT_STATE.REWARD_01);
        }

        /// <summary>
        /// 終了
        /// </summary>
        public void end(BattleResultScene that) {}
        #endregion
    }


    /// <summary>
    /// リザルト終了
    /// </summary>
    private class BattleResult_End : IState<BattleResultScene> {
        #region IState members
        /// <summary>
        /// 開始
        /// </summary>
        public void begin(BattleResultScene that) {
            //チュートリアルは場合によって遷移やダイアログがはさまる
            if (TutorialManager.Instance.IsTutorial) {
                // Each tutorial result stage moves the tutorial to its next stage and queues an
                // event script. Only after TUTORIAL_BATTLE_RESULT3 does the script's callback call
                // TutorialEnd. Outside these three stages nothing tutorial-related changes here.
                if (TutorialManager.Instance.GetState() == TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_RESULT1) {
                    TutorialManager.Instance.SetState(TutorialManager.TUTORIAL_STATE.TUTORIAL_QUEST_SELECT2);
                    TutorialEventManager.Instance.SetEventScript("5");
                } else if (TutorialManager.Instance.GetState() == TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_RESULT2) {
                    TutorialManager.Instance.SetState(TutorialManager.TUTORIAL_STATE.TUTORIAL_UNIT_COMBINE);
                    TutorialEventManager.Instance.SetEventScript("10");
                } else if (TutorialManager.Instance.GetState() == TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_RESULT3) {
                    TutorialManager.Instance.SetState(TutorialManager.TUTORIAL_STATE.TUTORIAL_GACHA);
                    TutorialEventManager.Instance.SetEventScript("15", () => {
                        TutorialManager.Instance.TutorialEnd();
                    });
                }
            }
            //終了したら他の音を止める
            CSoundManager.Stop();
			//ストーリーフラグの設定
			StorySceneManager.Instance.BeforStoryFlg = false;
			// The post-quest story flag is set and the pre-quest one is cleared before the scene
			// choice below.
			StorySceneManager.Instance.AfterStoryFlg = true;
            //イベントクエストをクリアしたときはストーリーがかぶるのでストーリーを再生しない
            bool Cleared = Convert.ToBoolean(BattleInfoManager.Instance.QuestInfo.is_cleared);
            // The after-story plays only when is_cleared reads as false through Convert.ToBoolean
            // and after_storyId is not "0". For example, an uncleared quest with after_storyId "0"
            // goes to the quest scene instead.
            if (Cleared == false && that.mQuestInfoMaster.after_storyId.Equals("0")==false)
            {
                AppManager.LoadLevel("StoryScene");
            }
            else
            {
                // The static mNextSceneName is assigned before LoadLevel, so the target is already
                // in place when LoadingScene is loaded.
                LoadingScene.mNextSceneName = "QuestScene";
                AppManager.LoadLevel("LoadingScene");
            }
        }
        #endregion

        #region IState members

        /// <summary>
        /// 更新
        /// </summary>
        public void update(BattleResultScene that) {}

        /// <summary>
        /// 終了
        /// </summary>
        public void end(BattleResultScene that) {}
        #endregion
    }

	//==============================================================
	// リザルトパーツ
	//==============================================================
    /// <summary>
    /// 友達登録申請の受信
    /// </summary>
    public bool recv_friend_request_r(CGameClientProtocol.CJsonRecvParamFriendRequestR param) {
        // This handler ignores param and jumps straight to RESULT_END, skipping any state in
        // between; it always returns true.
        SetState(RESULT_STATE.RESULT_END);
        return true;
    }

	//==============================================================
	// 関数【インスタンス生成】
	//==============================================================
    private void Awake() {
		// mInstance is set first so that Instance works for anything this method triggers, and
		// OnDestroy clears it again. The UIRoot found among this object's children becomes the
		// parent of every state UI.
		mInstance	        = this	                    ;
        mUiRootObject       = transform.GetComponentInChildren<UIRoot>().gameObject;

        AppManager.CreateCheck();
        // Unit data is loaded here, before SetBattleData reads the new-unit list and before
        // SetRewardData creates unit data from drops.
        SingletonTemplate<UnitDataManager>.Instance.Load();

	    // The manager gets SIZEOF slots and one object per RESULT_STATE value, all registered
	    // before Start calls SetState. These state objects last for the whole scene, so any fields
	    // they keep carry over between visits to the same state.
	    mFSM				= new CStateManager<BattleResultScene>(this, (int)RESULT_STATE.SIZEOF) 	;
    	mFSM.add( (int)RESULT_STATE.NONE		    , new BattleResult_None()			            )	;
    	mFSM.add( (int)RESULT_STATE.DATA_LOAD		, new BattleResult_DataLoad()		            )	;
    	mFSM.add( (int)RESULT_STATE.DATA_SET		, new BattleResult_DataSet()		            )	;
    	mFSM.add( (int)RESULT_STATE.RESULT_START	, new BattleResult_Start()			            )	;
    	mFSM.add( (int)RESULT_STATE.REWARD_01		, new BattleResult_Reward_01()		            )	;
    	mFSM.add( (int)RESULT_STATE.REWARD_02		, new BattleResult_Reward_02()		            )	;
    	mFSM.add( (int)RESULT_STATE.SCORE_VIEW		, new BattleResult_ScoreView()		            )	;
    	mFSM.add( (int)RESULT_STATE.MISSION		    , new BattleResult_Mission()		            ) 	;
    	mFSM.add( (int)RESULT_STATE.FRIEND_REQUEST  , new BattleResult_FriendRequest()              )   ;
    	mFSM.add( (int)RESULT_STATE.RESULT_END		, new BattleResult_End()			            )	;

        // The tutorial stage is chosen from player flags, tested from 4005u down to 4000u, so the
        // first set flag wins. With none set, the tutorial state is left unchanged. DataLoad and
        // End later branch on the stage chosen here.
        if (TutorialManager.Instance.IsTutorial) {
            if(TutorialManager.Instance.GetIsPlayerFlag(4005u)) {
                TutorialManager.Instance.SetState(TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_RESULT3);
            } else if(TutorialManager.Instance.GetIsPlayerFlag(4001u)) {
                TutorialManager.Instance.SetState(TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_RESULT2);
            } else if (TutorialManager.Instance.GetIsPlayerFlag(4000u)) {
                TutorialManager.Instance.SetState(TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_RESULT1);
            }
        }

        BattleDataManager.Instance.Load();

        // When offline, BattleInfoManager is filled through its own SetData with null battle data,
        // in place of a server response, before SetBattleData runs.
        if (AppManager.IsNetOffline)
        { 
            BattleInfoManager.Instance.SetData();
            BattleInfoManager.Instance.SetBattleData(null);
        }

        // This runs in Awake so that mQuestResultInfo and mNewUnitList are set before Start and
        // before any state reads them.
        SetBattleData();
    }
    //------------------------------------------------------
	/// <summary>
	/// 初期化
	/// </summary>
	//------------------------------------------------------
    private void Start() {
        // Quest master data is loaded before GetMasterInfo. The quest id comes from the battle's
        // own QuestInfo, so the name label, score thresholds and after_storyId all belong to the
        // quest just fought.
        QuestManager.Instance.Load();

        uint RcvQuestID = BattleInfoManager.Instance.QuestInfo.quest_id;

        mQuestInfoMaster = QuestManager.Instance.GetMasterInfo(RcvQuestID);

        // The base UI is created under UiRootObject and stays for the whole scene, while per-state
        // UIs are swapped in through SetCurrentStateUIObject. The LwfWidget prefab is only loaded
        // and stored here, and is exposed through LwfWidgetPrefab.
        var ui = FTBSUtility.createUIGameObject(UiRootObject, "AssetBundleData/Scene/Battle/Prefab/UI/BattleResultUI/BattleResultUI_Base.prefab");
        mLwfWidgetPrefab = (GameObject)FTBSUtility.getResource("AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab", typeof(GameObject));

        mQuestNameLabel = FTBSUtility.FindObject(ui, "QuestName").GetComponent<UILabelCustom>();
        mQuestNameLabel.text = mQuestInfoMaster.name;

        // The SlideFadeObject is added at runtime to the quest name sprite, and CloseTopTitle
        // later slides it out.
        mTopSlideObj = FTBSUtility.FindObject(ui, "QuestNameSprite").AddComponent<SlideFadeObject>();

        //BGM
        CSoundManager.PlayBgm(BGM_NAME);

        // Entering the first state comes last, after the UI, label and master info exist.
        // mStartState is static and defaults to DATA_LOAD, so a value assigned before the scene
        // loads chooses where the flow starts.
        SetState(mStartState);
	}
    //------------------------------------------------------
	/// <summary>
	/// 更新
	/// </summary>
	//------------------------------------------------------
    private void Update(){
        onUpdate();
    }
    //------------------------------------------------------
	/// <summary>
	/// 更新
	/// </summary>
	//------------------------------------------------------
    private void onUpdate(){
        // Each frame hands control to the current result state through mFSM.
        mFSM.update();
    }
    //------------------------------------------------------
	/// <summary>
	/// 終了
	/// </summary>
	//------------------------------------------------------
	private void OnDestroy(){
        // Recording is stopped only when a LobiManager instance is present.
        if (LobiManager.Instance)
        {
            LobiManager.StopRecoding();
        }
        // The static Instance is cleared, then the battle data and battle info managers that Awake
        // and Start read from are destroyed.
        mInstance = null;
        BattleDataManager.Instance.Destroy();
        BattleInfoManager.Instance.Destroy();
    }
	//==============================================================
	// 関数【ステート】
	//==============================================================
    //------------------------------------------------------
	/// <summary>
	/// ステートをセットする
	/// </summary>
	//------------------------------------------------------
    public void SetState(RESULT_STATE state) {
        // The enum is cast to the slot index used when the states were registered in Awake.
        mFSM.setState((int)state);
    }
    //------------------------------------------------------
	/// <summary>
	/// ステートのUIオブジェクトを変更する
	/// </summary>
	//------------------------------------------------------
    internal GameObject SetCurrentStateUIObject(GameObject UIObject) {

        // Only one state UI exists at a time: the previous one is destroyed before the new prefab
        // is added as a child of UiRootObject. Unity's Destroy takes effect at the end of the
        // frame, so the old object still exists during the current frame.
        if (mCurrentStateUIObject != null) {
            Destroy(mCurrentStateUIObject);
            mCurrentStateUIObject = null;
        }

        mCurrentStateUIObject = NGUITools.AddChild(UiRootObject, UIObject);

        // The new instance is returned so the calling state can look up its buttons and labels in
        // it.
        return mCurrentStateUIObject;
    }

    public void CloseTopTitle() {
        // The quest name sprite slides out to the right with an empty callback, using the same
        // 0.4f and 0f arguments as the friend-request popup.
        mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, () => {});
    }

    /// <summary>
    /// 通信の返り値をセット
    /// </summary>
    public void SetBattleData() {

        // The new-unit list is read before the online/offline split. When offline it is replaced
        // further down, after the demo drops are appended.
        mNewUnitList = UnitDataManager.Instance.GetNewUnitList();

        //通信
        if (AppManager.IsNetOffline == false) {
            // When online, the result stored on QuestManager is used as it is.
            mQuestResultInfo = QuestManager.Instance.QuestResultInfo;
        } 
        //オフラインだったらデモデータ
        else {
            // The demo result has one reward, six drops and one star reward. Drops with drop_type
            // 1 are also appended to UnitDataManager.new_unit_list, and SetRewardData later treats
            // drop_type 1 as units and drop_type 2 as items.
            mQuestResultInfo = new CGameClientProtocol.QuestResultInfo();
            mQuestResultInfo.player_exp = 2000;
            mQuestResultInfo.exp = 2000;
            mQuestResultInfo.money = 5000;
            mQuestResultInfo.reward_info = new CGameClientProtocol.QuestRewardInfo[1];
            mQuestResultInfo.reward_info[0] = new CGameClientProtocol.QuestRewardInfo();
            mQuestResultInfo.reward_info[0].reward_id = 300001;
            mQuestResultInfo.reward_info[0].reward_type = 2;
            mQuestResultInfo.reward_info[0].reward_amount = 1;
            mQuestResultInfo.drop_info = new CGameClientProtocol.EnemyDropInfo[6];
            mQuestResultInfo.drop_info[0] = new CGameClientProtocol.EnemyDropInfo();
            mQuestResultInfo.drop_info[0].drop_id = 300200101;
            mQuestResultInfo.drop_info[0].drop_type = 1;
            mQuestResultInfo.drop_info[0].drop_amount = 1;
            UnitDataManager.Instance.new_unit_list.Add(mQuestResultInfo.drop_info[0].drop_id);
            mQuestResultInfo.drop_info[1] = new CGameClientProtocol.EnemyDropInfo();
            mQuestResultInfo.drop_info[1].drop_id = 200600101;
            mQuestResultInfo.drop_info[1].drop_type = 1;
            mQuestResultInfo.drop_info[1].drop_amount = 3;
            UnitDataManager.Instance.new_unit_list.Add(mQuestResultInfo.drop_info[1].drop_id);
            mQuestResultInfo.drop_info[2] = new CGameClientProtocol.EnemyDropInfo();
            mQuestResultInfo.drop_info[2].drop_id = 200600103;
            mQuestResultInfo.drop_info[2].drop_type = 1;
            mQuestResultInfo.drop_info[2].drop_amount = 15;
            UnitDataManager.Instance.new_unit_list.Add(mQuestResultInfo.drop_info[2].drop_id);
            mQuestResultInfo.drop_info[3] = new CGameClientProtocol.EnemyDropInfo();
            mQuestResultInfo.drop_info[3].drop_id = 200001;
            mQuestResultInfo.drop_info[3].drop_type = 2;
            mQuestResultInfo.drop_info[3].drop_amount = 3;
            mQuestResultInfo.drop_info[4] = new CGameClientProtocol.EnemyDropInfo();
            mQuestResultInfo.drop_info[4].drop_id = 300001;
            mQuestResultInfo.drop_info[4].drop_type = 2;
            mQuestResultInfo.drop_info[4].drop_amount = 2;
            mQuestResultInfo.drop_info[5] = new CGameClientProtocol.EnemyDropInfo();
            mQuestResultInfo.drop_info[5].drop_id = 300003;
            mQuestResultInfo.drop_info[5].drop_type = 2;
            mQuestResultInfo.drop_info[5].drop_amount = 10;
            mQuestResultInfo.star_reward_info = new CGameClientProtocol.QuestRewardInfo[1];
            mQuestResultInfo.star_reward_info[0] = new CGameClientProtocol.QuestRewardInfo();
            mQuestResultInfo.star_reward_info[0].reward_id = 200600101;
            mQuestResultInfo.star_reward_info[0].reward_type = 1;
            mQuestResultInfo.star_reward_info[0].reward_amount = 1;

            // mNewUnitList now refers to the same list object as UnitDataManager.new_unit_list,
            // including the three ids appended above.
            mNewUnitList = UnitDataManager.Instance.new_unit_list;

            // MissionManager receives null here in place of a server reply.
            MissionManager.Instance.recv_quest_result_info_r(null);
        }
    }

    /// <summary>
    /// 報酬データのセット
    /// </summary>
    private void SetRewardData() {
        // Both lists are rebuilt from scratch on each call, so entering DATA_SET again does not
        // duplicate entries.
        mDropUnitData = new List<UnitData>();
        mDropItemData = new List<CGameClientProtocol.EnemyDropInfo>();

        //ドロップデータのセット（2:アイテム 1:ユニット）
        mQuestResultInfo.drop_info.ForEach(n => {
            if (n.drop_type == 2) {
                MasterItemData itemData = ItemDataManager.Instance.GetItemData(n.drop_id);
                // An EQUIP item is added once per unit of drop_amount, so a drop of amount 3
                // becomes three identical entries. Any other item kind is added once and keeps its
                // amount in the entry.
                if (itemData.mItemType == ITEM_KIND.EQUIP) {
                    for (int i = 0; i < n.drop_amount; i++) {
                        mDropItemData.Add(n);
                    }
                } else {
                    mDropItemData.Add(n);
                }
            } else if (n.drop_type == 1) {
                // Each unit of drop_amount becomes a separate UnitData built with the same
                // arguments, so amount 3 gives three units. Any drop_type other than 1 or 2 is
                // skipped.
                for (int i = 0; i < n.drop_amount; i++) {
                    UnitData data = UnitDataManager.CreateUnitData(n.drop_id, 1, 1, 0, null);
                    mDropUnitData.Add(data);
                }
            }
        });

        //クエストから星のデータとる
        QuestManager.MasterInfo questInfo = mQuestInfoMaster;

        // The rank3 threshold is taken as the top score for this quest.
        mScoreMax = questInfo.rank3_score;

        //バトル中の得点
        uint Score = BattleInfoManager.Instance.QuestInfo.score;
        //実際の得点かオフライン用の最大スコア
        uint CurScore = 0;
        if (!AppManager.IsNetOffline) {
            CurScore = QuestManager.Instance.quest_info[QuestManager.Instance.RcvQuestID].score;
        } else {
            CurScore = mScoreMax;
        }
        //スコアの計算。
        mScoreTotal = BattleInfoManager.Instance.Score.GetTotalScore();

        //バトル前の星の数を取得
        mQuestBeforStarNum = BattleInfoManager.Instance.QuestInfo.clear_rank;

        // The clear rank after the battle comes from the updated quest_info when online. When
        // offline it is worked out from mScoreTotal against the rank thresholds.
        mQuestAfterStarNum = 0;
        //実データで
        if (!AppManager.IsNetOffline) {
            mQuestAfterStarNum = QuestManager.Instance.quest_info[QuestManager.Instance.RcvQuestID].clear_rank;
        } else {
            //嘘データでオフラインテスト
            //現在の星の数からスコアの計算で算出する
            mQuestAfterStarNum = 0;
            // Thresholds are tested from highest to lowest. With rank1 300, rank2 600, rank3 1000
            // and a total of 700, the result is 2 stars; a total below rank1 leaves 0.
            if (questInfo.rank3_score <= mScoreTotal) {
                mQuestAfterStarNum = 3;
            } else if (questInfo.rank2_score <= mScoreTotal) {
                mQuestAfterStarNum = 2;
            } else if (questInfo.rank1_score <= mScoreTotal) {
                mQuestAfterStarNum = 1;
            }
        }

        //星の合計数はマイナス値に行かないように補正
        int sub = FTBSUtility.Clamp((int)mQuestAfterStarNum - (int)mQuestBeforStarNum, 0, int.MaxValue);
        // A loss of stars, such as 3 before and 2 after giving -1, ends up as 0, so the uint
        // mStarGetNum never wraps. With 1 before and 3 after, the gain is 2.
        if (sub < 0) { sub = 0; }

        mStarGetNum = (uint)sub;

        //クエスト開始前の総星の数を算出
        mStarNum = 0;
        // When online, the player's star total is read from PlayerData. When offline, it is built
        // as 14 plus the stars just gained.
        if (!AppManager.IsNetOffline) {
            mStarNum = PlayerData.Instance.QuestStarNum;
        } else {
            uint allStarNum = 14;
            // The subtraction that follows removes this clear's gain, leaving the count before the
            // effect adds it. Offline with 2 stars gained, that is 14 + 2 - 2 = 14; online it is
            // QuestStarNum minus 2.
            mStarNum = allStarNum + mStarGetNum; //現在クリアするとる数
        }
        //総星数
        mStarNum -= mStarGetNum;	//エフェクトひき

    }

}
