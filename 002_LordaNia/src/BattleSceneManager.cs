/*
 * Runs the battle scene as a state machine. Awake registers one state object for each BATTLE_STATE
 * value in mFSM, and Start switches to DATA_LOAD. SetState records the previous state before each
 * switch, and UpdateState ticks the current state. DataLoadStart builds the battle UI, loads the
 * data managers and decides between resuming saved battle data and starting fresh. The quest
 * continue, retire, clear, resume-error and raid-end requests each send a protocol message, or
 * when offline call the matching receive handler at once; the handlers clear saved battle data and
 * then change state or load QuestScene through LoadingScene.
 */
using UnityEngine;
using SydeRel;
using System;
using System.Collections.Generic;

//===========================================================
/// <summary>
/// バトルシーンマネージャ
/// </summary>
//===========================================================
public partial class BattleSceneManager : MonoBehaviour
{
    //定数
    //通常攻撃開始用カメラモーション(アマテラスfbxを読み込む)
    public const string UNIT_NORMAL_ATTACK_CAMERA_PATH			    = "AssetBundleData/Scene/Battle/3D/camera/camera_battle/unit/normal/bat_att0{0}_{1}0{2}.fbx";

    //必殺技開始用カメラモーション(アマテラスfbxを読み込む)
    public const string UNIT_SPECIAL_ATTACK_CAMERA_PATH		        = "AssetBundleData/Scene/Battle/3D/camera/camera_battle/unit/special/bat_magiatt_{0}0{1}.fbx";

    //通常攻撃開始用カメラモーション(アマテラスfbxを読み込む)
    public const string ENEMY_NORMAL_ATTACK_CAMERA_PATH			    = "AssetBundleData/Scene/Battle/3D/camera/camera_battle/enemy/normal/bat_enemyatt0{0}_{1}0{2}.fbx";

    //必殺技開始用カメラモーション(アマテラスfbxを読み込む)
    public const string ENEMY_SPECIAL_ATTACK_CAMERA_PATH		    = "AssetBundleData/Scene/Battle/3D/camera/camera_battle/enemy/special/bat_enemymagiatt_{0}0{1}.fbx";

    //状態
    private CStateManager<BattleSceneManager> mFSM;
    /// <summary>
    /// SetState overwrites this with the state active just before each switch, so it starts at NONE
    /// until the first transition.
    /// </summary>
    private BattleSceneManager.BATTLE_STATE mPrevBattleState = BATTLE_STATE.NONE;

    //親フィールド
    private GameObject mUiRootObject = null;

    //ステージ情報定数
    private int mPlayerNum = 0;                 //出撃キャラ数
    private int mEnemyNum = 0;                  //エネミー数
    private int mStageNum = 0;                  //ステージ数

    //ステージ情報
    private int mStageNo = 0;                   //ステージNo

    //演出オブジェクト
    private UILWFObject mBattleClearLwf;        //バトルクリアLWF
    private UILWFObject mBattleWinLwf;          //バトル勝利LWF
    private UILWFObject mBattleLoseLwf;         //バトル敗北LWF
    private UILWFObject mEnemyTurnLwf;          //敵ターン表示
    private UILWFObject mBattleStartLwf;        //バトル開始LWF
    private UILWFObject mBattleDropLwf;         //ドロップLWF
    private UILWFObject mBattleDropMoneyLwf;    //ドロップ金額LWF
    private UILWFObject mBattleDropEffLwf;      //ドロップエフェクト
    private UILWFObject mAdvntageEffLwf;        //有利
    private UILWFObject mDisadvantageEffLwf;    //不利
    private UILWFObject mEnemyAdvntageEffLwf;   //敵有利
    private UILWFObject mEnemyDisadvantageEffLwf; //敵不利
    private UILWFObject mBattleBurstLwf;          //バトルバーストLWF

    //キャラ
    private BattleUnitData[] mCharaStates = null;  //キャラ状態
    private GameObject mCahraStatesParent = null;//キャラ状態親
    private BattleEnemyData[][] mEnemyCahraStates = null;  //エネミー状態

    /// <summary>
    /// Fixed-size slots, one per regiment unit position; every entry is null until something is
    /// stored in it.
    /// </summary>
    private GameObject[] mCharaObj = new GameObject[(int)BATTLE_STRUCT.REGIMENT_UNIT_NUM];//キャラ
    private Chara[] mChara = new Chara[(int)BATTLE_STRUCT.REGIMENT_UNIT_NUM];//キャラ

    /// <summary>
    /// Sized by REGIMENT_ENEMY_NUM, the same length as mEnemyUI, mEnemyUIObj and
    /// EnemyAttackCameraPos01, so an enemy slot index is valid in all of them.
    /// </summary>
    private GameObject[] mEnemyObj = new GameObject[(int)BATTLE_STRUCT.REGIMENT_ENEMY_NUM];//敵
    private EnemyChara[] mEnemy = new EnemyChara[(int)BATTLE_STRUCT.REGIMENT_ENEMY_NUM];//キャラ

    //マップ
    private GameObject mMapObj;

    //カメラ
    private static GameObject m3DCamera;
    /// <summary>
    /// Base camera position and look-at point, kept as a pair with m3DCamaraBaseLookPosition.
    /// </summary>
    private Vector3 m3DCameraBasePosition;
    private Vector3 m3DCamaraBaseLookPosition;

    private bool mIsAction = false;

    //以下、カメラポジション、ルックポジション
    public Vector3 EnemyTurnCameraPos;
    public Vector3 EnemyTurnLookPos;


    /// <summary>
    /// One camera position per enemy slot, all sharing the single look position below.
    /// </summary>
    public Vector3[] EnemyAttackCameraPos01 = new Vector3[(int)BATTLE_STRUCT.REGIMENT_ENEMY_NUM];
    public Vector3 EnemyAttackLookPos01;


    /// <summary>
    /// Holds exactly one wait-camera position, unlike the per-slot enemy array above.
    /// </summary>
    public Vector3[] WaitCameraPos = new Vector3[1];
    public Vector3 WaitLookPos;

    public Vector3 WinFocusCameraPos;
    public Vector3 WinFocuslookPos;
    public Vector3 natsu00_atk03_offset;
    public Vector3 lucy00_atk03_offset;
    public Vector3 erza00_atk03_offset;


    //ターゲット
    private int mTargetPlayerNo = -1;
    /// <summary>
    /// Meaningful only while mIsTaregetEnemy is true; SetSelTarget sets it back to 0 whenever the
    /// target is cleared.
    /// </summary>
    private int mTargetEnemyNo = 0;
    private bool mIsTaregetEnemy = false;

    //行動キャラ
    private int mLastActionPlayerIndex = -1;

    //プレイヤー関連
    private bool mIsPause = false;

    //データ読み込みフラグ
    public bool isMapLoaded = false;
    public bool isCharaLoaded = false;
    public bool isEnemyLoaded = false;

    //キャラUI
    private CharaUI[] mCharaUI = new CharaUI[(int)BATTLE_STRUCT.REGIMENT_UNIT_NUM];
    /// <summary>
    /// SetSelTarget walks this whole array to show or hide target marks, skipping null slots.
    /// </summary>
    private EnemyUI[] mEnemyUI = new EnemyUI[(int)BATTLE_STRUCT.REGIMENT_ENEMY_NUM];
    private GameObject[] mEnemyUIObj = new GameObject[(int)BATTLE_STRUCT.REGIMENT_ENEMY_NUM];
    private GameObject mBossEnemyUIObj;

    private int mTurnNum;//ターン数
    private int mStartTurnNum;//開始ターン数

    /// <summary>
    /// -1 means no enemy action index is set yet.
    /// </summary>
    private int mEnemyActionIndex = -1;

    private bool mIsMotionEnd = false;//モーション終了

    //プレハブ
    private GameObject mLwfWidgetPrefab;

    //バトルUI
    private GameObject mBattleUiObj;
    private GameObject mMagicInfoObj;

    private UISprite mLobiRecSpr = null;

    //バトルメニュー
    private BattleMenuBase mBattleMenu;

    //ラクリマ関連
    private LacrymaManager mLacrymaManager;

    //プレイヤー状態
    private BattlePlayerData mBattlePlayerData;

    private BattleMenuBtn mMenuBtn;

    //演出
    private StageStart mStageStart;
    private PlayerTurnStart mPlayerTurnStart;

    private bool mIsLacrymaAction = false;

    /// <summary>
    /// Reset to 0, together with its label text, in DataLoadStart.
    /// </summary>
    private uint mTotalJewl = 0;
    private UILabelCustom mTotalJewelLabel;

    private int mTotalItem = 0;
    private UILabelCustom mTotalItemLabel;

    private int mTotalUnit = 0;
    private UILabelCustom mTotalUnitLabel;

    //最初のターンかどうかのフラグ
    private bool mIsFarstTurn = true;

    /// <summary>
    /// Taken in DataLoadStart from PlayerData.IsBattleFlg before that flag is set to true, so it is
    /// true when a battle flag was already set on entry.
    /// </summary>
    private bool mBattleResume;
    private bool mEnemyTurnInitFlg = false;

    /// <summary>
    /// Paths of the battle camera motion files, held as a fixed list of ten entries.
    /// </summary>
    private string[] mCameraList = new string[]
	{
		"AssetBundleData/Scene/Battle/3D/camera/camera_battle/bat_taiki.fbx",
		"AssetBundleData/Scene/Battle/3D/camera/camera_battle/batfin_clear.fbx",
		"AssetBundleData/Scene/Battle/3D/camera/camera_battle/batfin_death1.fbx",
		"AssetBundleData/Scene/Battle/3D/camera/camera_battle/batfin_death2.fbx",
		"AssetBundleData/Scene/Battle/3D/camera/camera_battle/batfin_revival.fbx",
		"AssetBundleData/Scene/Battle/3D/camera/camera_battle/batsinkou_boss.fbx",
		"AssetBundleData/Scene/Battle/3D/camera/camera_battle/batstart_opn001.fbx",
		"AssetBundleData/Scene/Battle/3D/camera/camera_battle/batstart_app001.fbx",
		"AssetBundleData/Scene/Battle/3D/camera/camera_battle/batstart_app002.fbx",
		"AssetBundleData/Scene/Battle/3D/camera/camera_battle/batstart_app003.fbx"
	};

    string mBgmName;

    private BattleBuffIconBase mBuffIconBase;

    private float mSkipBounusTime;
    private float mLoadSkipBounusTime;
    private bool mIsLoadSkipBonus;
    private bool mIsMPFRetire;
    private bool mIsBurst;
    /// <summary>
    /// Static, so its value is shared by every instance of this class.
    /// </summary>
    private static bool bPlayerTurnCamera;
    private int mSkillEffectUid;
    private UILWFObject mFreezeLwf;
    private UILWFObject mBreakLwf;
    private UILWFObject mChangeLwf;
    private UILWFObject mSpEffectDescLwf;
    private UILWFObject mSpNameLwf;
    private UILWFObject mSpNameEffLwf;
    /// <summary>
    /// The enemy-side name position mirrors this one across the vertical centre, y 300 versus -300.
    /// </summary>
    private readonly Vector3 SP_NAME_POS = new Vector3(0f, 300f, 0f);
    private readonly Vector3 SP_NAME_ENEMY_POS = new Vector3(0f, -300f, 0f);
    private List<SpecialEffectData> mSpLacrymaAction = new List<SpecialEffectData>();
    private List<SpecialEffectData> mSpLacrymaEffect = new List<SpecialEffectData>();
    private List<int> mSpUseIndexList = new List<int>();
    private bool mIsUseSp;
    private bool mIsUnison;
    private int mCutinCount;
    private UILWFObject[] mCutInLwf;
    private UILWFObject[] mCutInEffLwf;

    /// <summary>
    /// Setting this directly changes only the flag; SetPause also updates lacryma touch and raises
    /// the pause event.
    /// </summary>
    public bool IsPause
    {
        get { return mIsPause; }
        set { mIsPause = value; }
    }

    /// <summary>
    /// Assigned in Awake; null until an instance has woken.
    /// </summary>
    private static BattleSceneManager mInstance = null;

    public static BattleSceneManager Instance
    {
        get
        {
            return mInstance;
        }
    }



    public GameObject UiRootObject
    {
        get { return mUiRootObject; }
    }

    public int PlayerNum
    {
        get { return mPlayerNum; }
    }

    public int EnemyNum
    {
        get { return mEnemyNum; }
    }

    public int StageNo
    {
        get { return mStageNo; }
    }

    public BattleUnitData[] CharaStates
    {
        get { return mCharaStates; }
    }

    public GameObject CahraStatesParent
    {
        get { return mCahraStatesParent; }
    }

    public BattleEnemyData[][] EnemyCahraStates
    {
        get { return mEnemyCahraStates; }
    }

    /// <summary>
    /// Plain flag with no side effects on get or set.
    /// </summary>
    public bool isAction
    {
        get { return mIsAction; }
        set { mIsAction = value; }
    }

    /// <summary>
    /// 選択ターゲットをセット
    /// </summary>
    /// <param name="index"></param>
    public void SetSelTarget(int index)
    {
        // Target changes are accepted only while the player is choosing in CHARA_PART or
        // LACRYMA_PART; in every other state the call does nothing.
        if (GetState() != BATTLE_STATE.CHARA_PART &&
            GetState() != BATTLE_STATE.LACRYMA_PART)
            return;
        
        //前回のターゲットと変わっていれば変更
        if (mTargetEnemyNo != index || 
            mIsTaregetEnemy == false)
        {
            // Example: with no target, selecting enemy 2 targets it; selecting 1 while 2 is
            // targeted switches to 1.
            mIsTaregetEnemy = true;
            mTargetEnemyNo = index;
        }
        else
        {
            // Selecting the already targeted enemy again toggles the target off and resets the
            // index to 0.
            mTargetEnemyNo = 0;
            mIsTaregetEnemy = false;
        }
        //ターゲットマーク表示
        for(int i = 0; i < mEnemyUI.Length; i++)
        {
            // Empty enemy slots have no UI to update.
            if (mEnemyUI[i] == null)
                continue;

            // At most one mark is shown: the one at the current target index, and only while a
            // target is set.
            if (mIsTaregetEnemy && i == mTargetEnemyNo)
                mEnemyUI[i].SetTargetMark(true);
            else
                mEnemyUI[i].SetTargetMark(false);
        }
    }

    /// <summary>
    /// 最後に行動したプレイヤー
    /// </summary>
    public int lastActionPlayerIndex
    {
        // Starts at -1, meaning no player has acted yet.
        get { return mLastActionPlayerIndex; }
        set { mLastActionPlayerIndex = value; }
    }

    //イベント
    private static event BattlePauseEvent onBattlePause;

    /// <summary>
    /// Because the event is static, a handler stays attached after this object is gone until
    /// RemoveBattlePauseEvent removes it.
    /// </summary>
    public static void AddBattlePauseEvent(BattlePauseEvent evt)
    {
        onBattlePause += evt;
    }

    public static void RemoveBattlePauseEvent(BattlePauseEvent evt)
    {
        onBattlePause -= evt;
    }

    /// <summary>
    /// ポーズ処理イベントを呼び出す
    /// </summary>
    public void SetPause(bool pause)
    {
        // Touch follows the pause flag first, then is forced off while a special is in use, so
        // unpausing during a special keeps lacryma touch disabled.
        mLacrymaManager.IsTouchLacryma = !pause;
        if (mIsUseSp)
            mLacrymaManager.IsTouchLacryma = false;
        mIsPause = pause;
        // With no subscribers the event is null, so it is raised only when at least one handler is
        // attached.
        if (onBattlePause != null)
        {
            onBattlePause(pause);
        }
    }

    public GameObject LwfWidgetPrefab
    {
        get { return mLwfWidgetPrefab; }
        set { mLwfWidgetPrefab = value; }
    }

    public GameObject BattleUiObj
    {
        get { return mBattleUiObj; }
    }

    public GameObject MagicInfoObj
    {
        get { return mMagicInfoObj; }
    }

    public BattlePlayerData BtlPlayerData
    {
        get { return mBattlePlayerData; }
    }

    public bool IsFarstTurn
    {
        get { return mIsFarstTurn; }
    }

    public string BgmName
    {
        get { return this.mBgmName; }
    }

    void Awake()
    {
        // Set first so other code can reach this manager through Instance during the rest of scene
        // setup.
        mInstance = this;
        mUiRootObject = FTBSUtility.FindObject(this.gameObject, "UIRoot");

        AppManager.CreateCheck();

        // Battle input is handled as single touches only.
        Input.multiTouchEnabled = false;

        //状態初期化
        mFSM = new CStateManager<BattleSceneManager>(this, (int)BATTLE_STATE.SIZEOF);
        // The machine is created with BATTLE_STATE.SIZEOF slots, and each state it can enter is
        // registered here by its enum value; a value with no add call has no state object.
        mFSM.add((int)BATTLE_STATE.NONE, new CNone());
        mFSM.add((int)BATTLE_STATE.DATA_LOAD, new CDataLoad());
        mFSM.add((int)BATTLE_STATE.DATA_SET, new CDataSet());
        mFSM.add((int)BATTLE_STATE.ENEMY_RELOAD, new CEnemyReload());
        mFSM.add((int)BATTLE_STATE.STAGE_START, new CStageStart());
        mFSM.add((int)BATTLE_STATE.STAGE_START_WAIT, new CStageStartWait());
        mFSM.add((int)BATTLE_STATE.STAGE_START_END, new CStageStartEnd());
        mFSM.add((int)BATTLE_STATE.ENEMY_DISP_START, new CEnemyDispStart());
        mFSM.add((int)BATTLE_STATE.ENEMY_DISP_START_WAIT, new CEnemyDispStartWait());
        mFSM.add((int)BATTLE_STATE.ENEMY_DISP_START_END, new CEnemyDispStartEnd());
        mFSM.add((int)BATTLE_STATE.BATTLE_START, new CBattleStart());
        mFSM.add((int)BATTLE_STATE.BATTLE_START_WAIT, new CBattleStartWait());
        mFSM.add((int)BATTLE_STATE.BATTLE_START_END, new CBattleStartEnd());
        mFSM.add((int)BATTLE_STATE.PLAYER_TURN_START, new CPlayerTurnStart());
        mFSM.add((int)BATTLE_STATE.PLAYER_TURN_START_WAIT, new CPlayerTurnStartWait());
        mFSM.add((int)BATTLE_STATE.PLAYER_TURN_START_END, new CPlayerTurnStartEnd());
        mFSM.add((int)BATTLE_STATE.CHARA_PART, new CCharaPart());
        mFSM.add((int)BATTLE_STATE.LACRYMA_PART, new CLacrymaPart());
        mFSM.add((int)BATTLE_STATE.CHARACTER_ACTION, new CCharaAction());
        mFSM.add((int)BATTLE_STATE.CHARACTER_SP_ACTION, new CCharaSpAction());
        mFSM.add((int)BATTLE_STATE.CHECK_BATTLE, new CCheckBattle());
        mFSM.add((int)BATTLE_STATE.ENEMY_PART, new CEnemyPart());
        mFSM.add((int)BATTLE_STATE.ENEMY_TURN_START, new CEnemyTurnStart());
        mFSM.add((int)BATTLE_STATE.ENEMY_ACTION, new CEnemyAction());
        mFSM.add((int)BATTLE_STATE.ENEMY_SP_ACTION, new CEnemySpAction());
        mFSM.add((int)BATTLE_STATE.LACRYMA_EFFECT, new CLacrymaEffect());
        mFSM.add((int)BATTLE_STATE.LACRYMA_ACTION, new CLacrymaAction());
        mFSM.add((int)BATTLE_STATE.BATTLE_WIN, new CBattleWin());
        mFSM.add((int)BATTLE_STATE.BATTLE_LOSE, new CBattleLose());
        mFSM.add((int)BATTLE_STATE.BATTLE_REVIVAL, new CBattleRevival());
        mFSM.add((int)BATTLE_STATE.BATTLE_RESULT, new CBattleResult());
        mFSM.add((int)BATTLE_STATE.QUEST_CONTINUE, new CQuestContinue());
        mFSM.add((int)BATTLE_STATE.QUEST_RETIRE, new CQuestRetire());
        mFSM.add((int)BATTLE_STATE.QUEST_CLEAR, new CQuestClear());
        mFSM.add((int)BATTLE_STATE.MPF_CLEAR, new CMPFClear());
        mFSM.add((int)BATTLE_STATE.QUEST_RESUME_ERROR, new CQuestResumeError());
        mFSM.add((int)BATTLE_STATE.RAID_SEND, new CRaidSend());

        //モデルセッティングを初期化
        ModelSettingDataManager.Init();

        //バトル情報をリセット
        BattleInfoManager.Instance.Reset();

        //設定を送る
        BattleSetting.Instance.SetData();
    }

    /// <summary>
    /// Indexes BattleDefine.BattleBgm by the enum's integer value, so the enum order must match the
    /// array order.
    /// </summary>
    public string GetBgmName(BattleDefine.BATTLE_BGM bgm)
    {
        return BattleDefine.BattleBgm[(int)bgm];
    }

    /// <summary>
    /// Same lookup for sound effects, by BATTLE_SE integer value into BattleDefine.BattleSe.
    /// </summary>
    public string GetSeName(BattleDefine.BATTLE_SE se)
    {
        return BattleDefine.BattleSe[(int)se];
    }



    /// <summary>
    /// Casts the machine's integer state back to BATTLE_STATE.
    /// </summary>
    public BATTLE_STATE GetState()
    {
        return (BATTLE_STATE)mFSM.getState();
    }

    /// <summary>
    /// The previous state is stored before switching; setting the state it is already in makes
    /// mPrevBattleState equal to the current state.
    /// </summary>
    public void SetState(BATTLE_STATE state)
    {
        mPrevBattleState = GetState();
        mFSM.setState((int)state);
    }

    /// <summary>
    /// Runs the current state's update.
    /// </summary>
    public void UpdateState()
    {
        mFSM.update();
    }




	/// <summary>
	/// クエスト続行リクエスト
	/// </summary>
    public void Init_QuestContinue()
    {
        //オフライン処理
        if (AppManager.IsNetOffline)
        {
            // Offline, the receive handler is called at once with null, which it does not read, so
            // the flow matches an online reply.
            recv_quest_continue_r(null);
            return;
        }

		//クエスト続行プロトコル送信
		NetworkManager.Instance.Protocol.send_quest_continue(QuestManager.Instance.RcvQuestID);
    }

	/// <summary>
	/// クエスト続行受信
	/// </summary>
	/// <param name="param"></param>
    public void recv_quest_continue_r(LordaNia.CGameClientProtocol.CJsonRecvParamQuestContinueR param)
    {
        // A continue reply moves the battle to the revival state.
        SetState(BATTLE_STATE.BATTLE_REVIVAL);
    }

	/// <summary>
	/// クエスト撤退リクエスト
	/// </summary>
    public void Init_QuestRetire()
    {
        //オフライン処理
        if (AppManager.IsNetOffline)
        {
            // Same offline shortcut as continue: the retire handler runs at once with a null
            // reply.
            recv_quest_retire_r(null);
            return;
        }

		//クエスト撤退プロトコル送信
		NetworkManager.Instance.Protocol.send_quest_retire(QuestManager.Instance.RcvQuestID);
    }

	/// <summary>
	/// クエスト撤退受信
	/// </summary>
	/// <param name="param"></param>
    public void recv_quest_retire_r(LordaNia.CGameClientProtocol.CJsonRecvParamQuestRetireR param)
    {
        //バトル中断データをセーブから削除
        SaveBattleData_Del();

        //画面の切り替え
        CSoundManager.Stop();
        // Cleared so that the next DataLoadStart does not read a leftover battle flag as an
        // interrupted battle.
        PlayerData.Instance.IsBattleFlg = false;

        // Recording is stopped only when a LobiManager instance exists.
        if (LobiManager.Instance)
            LobiManager.StopRecoding();

        //クエストシーンに移動
        LoadingScene.mNextSceneName = "QuestScene";
        // The target scene name is stored first and LoadingScene is loaded after it.
        AppManager.LoadLevel("LoadingScene", null, true);
    }




	/// <summary>
	/// クエストクリアリクエスト
	/// </summary>
	public void Init_QuestClear()
	{
        //アニメの動きを止める
        EffectManager.Instance.AllDestroy();

        //オフライン処理
        if (AppManager.IsNetOffline)
		{
			// Effects are destroyed before this check, so they are cleared both offline and
			// online.
			recv_quest_clear_r(null);
			return;
		}

        // The total score and the battle log as JSON go to the server with the quest id.
        uint score = BattleInfoManager.Instance.Score.GetTotalScore();
        string battle_log_json = CJSONDataManager.toJSONData(BattleInfoManager.Instance.BattleLog);

		//クエストクリアプロトコル送信
        NetworkManager.Instance.Protocol.send_quest_clear(QuestManager.Instance.RcvQuestID, score, battle_log_json);
	}

	/// <summary>
	/// クエストクリア受信
	/// </summary>
	/// <param name="param"></param>
    public void recv_quest_clear_r(LordaNia.CGameClientProtocol.CJsonRecvParamQuestClearR param)
	{
        // Saved battle data is deleted before moving to the result state.
        SaveBattleData_Del();
        SetState(BATTLE_STATE.BATTLE_RESULT);
    }




    /// <summary>
    /// クエスト再開データエラー
    /// </summary>
    public void Init_QuestResumeError()
    {
        // Offline, the end handler runs at once; online, the reply comes from the server.
        if (AppManager.IsNetOffline)
        {
            recv_battle_end_r(null);
            return;
        }

        if (MPFManager.Instance.IsMPF)
        {
            // MPF battles report their end with the event id, 0 and an empty string; other battles
            // use the plain battle-end message.
            NetworkManager.Instance.Protocol.send_mpf_battle_end(MPFManager.Instance.mpf_battle_info.event_id, 0, string.Empty);
        }
        else
        {
            NetworkManager.Instance.Protocol.send_battle_end();
        }
    }

    public bool recv_battle_end_r(LordaNia.CGameClientProtocol.CJsonRecvParamBattleEndR param)
    {
        // Deletes saved data before BattleResumeError runs; the method returns true on every call.
        SaveBattleData_Del();
        BattleResumeError();
        return true;
    }



    /// <summary>
    /// レイドボス戦終了リクエスト
    /// </summary>
    public void Init_RaidSend()
    {
        uint score = BattleInfoManager.Instance.Score.GetTotalScore();
        // The raid boss damage reported is the score's total attack damage, sent with the total
        // score and the battle log JSON.
        uint raid_boss_damage = BattleInfoManager.Instance.Score.total_atk_damage;
        string battle_log_json = CJSONDataManager.toJSONData(BattleInfoManager.Instance.BattleLog);
        NetworkManager.Instance.Protocol.send_raid_boss_battle_end(RaidManager.Instance.raid_boss_battle_info.raid_boss_uniqid, raid_boss_damage, score, battle_log_json);
    }

    /// <summary>
    /// レイドボス戦終了受信
    /// </summary>
    /// <param name="param"></param>
    public bool recv_raid_boss_battle_end_r(LordaNia.CGameClientProtocol.CJsonRecvParamRaidBossBattleEndR param)
    {
        // Ends raid boss mode before the saved data is cleared and the scene is left.
        RaidManager.Instance.IsRaidBoss = false;

        SaveBattleData_Del();

        //画面の切り替え
        CSoundManager.Stop();
        PlayerData.Instance.IsBattleFlg = false;

        if (LobiManager.Instance)
            LobiManager.StopRecoding();

        // The scene change depends on the Lobi recording option: with it on, the post dialog is
        // shown and the change waits for its callback; with it off, QuestScene loads at once.
        OptionData optionData = GameSaveData.GetOptionData();
        // With Lobi recording on, the scene change happens inside the post callback; if
        // LobiManager.Instance is absent, it happens at once.
        if (optionData.mLobiRec)
        {
            string template = StringManager.Instance.GetString("LOBI_REC_POST_COMMENT");
            // The comment template is filled with the player's name and player id.
            string lobinickname = string.Format(template, PlayerData.Instance.Name, PlayerData.Instance.PlayerInfoData.player_id);

            // Raid posts carry a zero time and the battle key "0".
            long time = 0;
            string battle_key = "0";

            string title = StringManager.Instance.GetString("LOBI_REC_POST_RAID_TITLE");
            if (LobiManager.Instance)
            {
                LobiManager.PresentLobiPost(title, lobinickname, time, battle_key, () =>
                    {
                        //クエストシーンに移動
                        LoadingScene.mNextSceneName = "QuestScene";
                        AppManager.LoadLevel("LoadingScene", null, true);
                    });
            }
            else
            {
                LoadingScene.mNextSceneName = "QuestScene";
                AppManager.LoadLevel("LoadingScene", null, true);
            }
        }
        else
        {
            //クエストシーンに移動
            LoadingScene.mNextSceneName = "QuestScene";
            AppManager.LoadLevel("LoadingScene", null, true);
        }

        // Returns true on every call.
        return true;

    }


    void OnEnable()
    {
        // Subscribed here and removed in OnDisable, so the app suspend and resume callbacks reach
        // this manager only while it is enabled.
        AppManager.AddResumeEvent(onResume);
        AppManager.AddSuspendEvent(onSuspend);
    }

    void OnDisable()
    {
        AppManager.RemoveResumeEvent(onResume);
        AppManager.RemoveSuspendEvent(onSuspend);
    }

    // Use this for initialization
    void Start()
    {
        // The first transition goes straight to DATA_LOAD, away from the NONE state.
        SetState(BATTLE_STATE.DATA_LOAD);
    }

    /// <summary>
    /// Returns false only when a resume is expected but the save has no resume data, after
    /// switching to QUEST_RESUME_ERROR; otherwise returns true with battle data ready and saved.
    /// </summary>
    public bool DataLoadStart()
    {
        //--------------------------
        // LWFプレハブをロード
        //--------------------------
        mLwfWidgetPrefab = (GameObject)FTBSUtility.getResource("AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab", typeof(GameObject));

        //バトルUIを読み込む
        mBattleUiObj = FTBSUtility.createUIGameObject(mUiRootObject, "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleTopUI.prefab");

        // The recording indicator starts hidden.
        mLobiRecSpr = FTBSUtility.FindObject(mBattleUiObj, "Rec").GetComponent<UISprite>();
        mLobiRecSpr.SetActive(false);

        //バトルメニューUIを読み込む
        GameObject menuUiObj = FTBSUtility.createUIGameObject(mUiRootObject, "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleMenuUI_Base.prefab");
        mBattleMenu = menuUiObj.AddComponent<BattleMenuBase>();
        // MenuEnd runs when the menu closes, and MenuStart below runs when the menu button is
        // pressed.
        mBattleMenu.mEndAct = MenuEnd;
        mBattleMenu.SetActive(false);

        mMagicInfoObj = FTBSUtility.FindObject(mBattleUiObj, "MagicInfo");
        mMagicInfoObj.SetActive(false);

        mBuffIconBase = FTBSUtility.FindObject(mBattleUiObj, "BattleBuffBaseUI").AddComponent<BattleBuffIconBase>();

        GameObject menuBtnObj = FTBSUtility.FindObject(mBattleUiObj, "Menu");
        mMenuBtn = menuBtnObj.AddComponent<BattleMenuBtn>();
        mMenuBtn.onMenuAct = new System.Action(MenuStart);

        //メニュー非表示設定
        MenuActive(false);

        //--------------------------
        // プレイヤー状態初期化
        //--------------------------
        mBattlePlayerData = new BattlePlayerData();
        // Fresh player battle state for this scene.
        mBattlePlayerData.Init();

        // The jewel, item and unit totals and their labels all start at zero.
        mTotalJewl = 0;
        mTotalJewelLabel = FTBSUtility.FindObject(mBattleUiObj, "JEWEL_Number").GetComponent<UILabelCustom>();
        mTotalJewelLabel.text = "0";

        mTotalItem = 0;
        mTotalItemLabel = FTBSUtility.FindObject(mBattleUiObj, "ITEM_Number").GetComponent<UILabelCustom>();
        mTotalItemLabel.text = "0";

        mTotalUnit = 0;
        mTotalUnitLabel = FTBSUtility.FindObject(mBattleUiObj, "UNIT_Number").GetComponent<UILabelCustom>();
        mTotalUnitLabel.text = "0";

        // The top battle UI stays hidden until a later step shows it.
        mBattleUiObj.SetActive(false);

        //データロード
        UnitDataManager.Instance.Load();
        // Unit, battle, enemy, model setting and quest data are all loaded before the resume
        // check.
        BattleDataManager.Instance.Load();
        EnemyDataManager.Instance.Load();
        ModelSettingDataManager.LoadData();
        QuestManager.Instance.Load();

        // Read before the flag is set to true, so it reflects whether the flag was set on entry.
        mBattleResume = PlayerData.Instance.IsBattleFlg;
        PlayerData.Instance.IsBattleFlg = true;

        //セーブデータ読み込みを行い、バトル中断の有無を確認する
        BattleSaveData data = GameSaveData.GetBattleSaveData();

        //オフライン処理
        if (AppManager.IsNetOffline && data.mBattleResume)
        {
            // Offline, resume data in the save alone is enough to resume.
            mBattleResume = true;
        }

        if (mBattleResume)
        {
            // A resume that was expected but has no saved resume data ends in the resume-error
            // state.
            if (!data.mBattleResume) //再開データが正常に存在しないときは、エラーで抜ける
            {
                data.mBattleResume = false;
                SetState(BATTLE_STATE.QUEST_RESUME_ERROR);
                return false;
            }
            else
            {
                // Resuming restores battle info from the save; a fresh battle builds it with
                // SetData instead.
                BattleInfoManager.Instance.Load();
            }
        }
        else
        {
            BattleInfoManager.Instance.SetData();
        }

        //BattleStateとStageSetで使うデータは、Dataを作らないでBattleInfoManagerから持ってくる
        BattleInfoManager.Instance.SetBattleData(null);

        // Saved right away, so an interrupted battle leaves resume data behind.
        BattleInfoManager.Instance.Save();

        return true;
    }
}
