/*
 * Acts as the app-wide controller that persists across every scene load and owns the
 * virtual-screen math, the scene-transition flow, the shared player header UI and the scrolling
 * feed label. Awake keeps one instance, copies saved identifiers into the native cache, and builds
 * the persistent system UI root and its camera; Start then computes display scale, creates the
 * subsidiary managers and additively loads the logo scene. LoadLevel picks the real destination
 * (tutorial and login-bonus redirects), fades out on the system UI root and then calls
 * LoadLevel_NextScene, which loads the scene, fades in and shows or hides the header. Static state
 * such as mNextSceneName, mFadePanelDepth and the feed queue is shared across these calls.
 * CreatePlayerTopUI must have run before the feed and player-icon methods, which dereference the
 * objects it assigns.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Talvorix;
using SydeRel;

/// <summary>
/// Singleton MonoBehaviour reached through Instance; most static properties below only forward to
/// fields of that instance, so they need the kept instance to exist.
/// </summary>
public class AppManager : SydeRel.CSingletonMonoBehaviour<AppManager> {
    public const float DISP_FADE_TIME_DFLT = 0.4f;
    public const float SLIDE_FADE_TIME_DFLT = 0.4f;
    /// <summary>
    /// Flick and drag distance thresholds handed to CTouch.setParam in CreateManager.
    /// </summary>
    public const float TOUCH_FLICK_LEN = 0.008f;
    public const float TOUCH_DRAG_LEN = 0.04f;

    public const string UIROOT = "UIRoot";
    public const string MOVEROOT = "MoveRoot";
    public const string MAINCAMERA = "MainCamera";

    /// <summary>
    /// Uniform x and y scale with z fixed at 1, filled by InitDisplayScale from SCREEN_SCALE.
    /// </summary>
    public static Vector3 SCREEN_SCALE_VECTOR;

    /// <summary>
    /// Read only in Awake, where it becomes Application.targetFrameRate, so later changes in the
    /// shown code have no effect.
    /// </summary>
    public int frameRate = 30;
    public string firstSceneName = string.Empty;
    /// <summary>
    /// Virtual portrait resolution of 540 by 960 that all scaling, coordinate conversion and feed
    /// scrolling are computed against; it is also passed to CSydeRel.setScreen.
    /// </summary>
    private int mScreenWidth = 540;
    private int mScreenHeight = 960;

    /// <summary>
    /// Stays -1 until InitDisplayScale runs from Start, so the GetScrPos conversions need Start to
    /// have happened first.
    /// </summary>
    public static float SCREEN_SCALE = -1.0f;
    public static float ORIGIN_X = 0.0f;
    public static float ORIGIN_Y = 0.0f;

    /// <summary>
    /// Checked by ResetMoveLavel and SetMoveText, which return at once while it is true.
    /// </summary>
    private bool mIsNetOffline = false;
    public static bool IsNetOffline {
        get { return Instance.mIsNetOffline; }
        set { Instance.mIsNetOffline = value; }
    }

    private Font mAppFont = null;
    public static Font AppFont { 
        get 
        {
            // Loaded on first access and cached on the instance; if getResource returns null the
            // field stays null and the load is retried on the next read.
            if (Instance.mAppFont == null) Instance.mAppFont = (Font)FTBSUtility.getResource("LocalData/Font/ftbs_font.otf", typeof(Font));
            return Instance.mAppFont; 
        } 
    }

    private UIFont mAppBmpFont = null;
    public static UIFont AppBmpFont { 
        get 
        {
            // Same lazy pattern as AppFont, for the bitmap font prefab.
            if (Instance.mAppBmpFont == null) Instance.mAppBmpFont = (UIFont)FTBSUtility.getResource("LocalData/Font/bmpfont/bmpfont.prefab", typeof(UIFont));
            return Instance.mAppBmpFont; 
        } 
    }

    /// <summary>
    /// These report the virtual resolution, not the device resolution read from Screen.
    /// </summary>
    public static int ScreenWidth { get { return Instance.mScreenWidth; } }
    public static int ScreenHeight { get { return Instance.mScreenHeight; } }

    private GameObject mBackGroundCamera = null;
    private Camera mSystemUICamera = null;
    /// <summary>
    /// Only stored and returned through InviteVisible.
    /// </summary>
    private string mInviteVisible = string.Empty;
    public static Camera SystemUICamera { get { return Instance.mSystemUICamera; } }

    //管理者作成済みフラグ
    private bool mIsCreated = false;

    /// <summary>
    /// Prefab instance built in Awake and kept across loads; fades, the loading animation and the
    /// player header are all parented to or drawn on it.
    /// </summary>
    private GameObject mSystemUIRoot = null;
    public static GameObject SystemUIRoot { get { return Instance.mSystemUIRoot; } }

    /// <summary>
    /// Names given to created objects so they can be found by name later.
    /// </summary>
    private string mSystemUIRootObjName = "SystemUIRoot";
    private string mBGCameraObjName = "BackGroundCamera";

    //プレイヤー情報
    private static GameObject mPlayerTopUI = null;
    /// <summary>
    /// Created lazily by CreatePlayerTopUI under SystemUIRoot, so once built it survives scene
    /// loads and is only toggled active.
    /// </summary>
    public static GameObject PlayerTopUI { get { return mPlayerTopUI; } }

    private bool mIsDebugSceneMode = false;
    public static bool IsDebugSceneMode { get { return Instance.mIsDebugSceneMode; } }

    /// <summary>
    /// This and the following label, gauge and counter references are assigned by
    /// CreatePlayerTopUI; the Update*Text methods null-check them, so those calls do nothing before
    /// the header exists.
    /// </summary>
    private UISlider mExpGauge = null;
    public static UISlider ExpGauge {
        get { return Instance.mExpGauge; }
        set { Instance.mExpGauge = value; }
    }
    private UISlider mStaminaGauge = null;
    public static UISlider StaminaGauge {
        get { return Instance.mStaminaGauge; }
        set { Instance.mStaminaGauge = value; }
    }
    private UILabelCustom mNameLabel = null;
    public static UILabelCustom NameLabel {
        get { return Instance.mNameLabel; }
        set { Instance.mNameLabel = value; }
    }
    private UILabelCustom mMoneyLabel1 = null;
    public static UILabelCustom MoneyLabel1 {
        get { return Instance.mMoneyLabel1; }
        set { Instance.mMoneyLabel1 = value; }
    }
    private UILabelCustom mMoneyLabel4 = null;
    public static UILabelCustom MoneyLabel4 {
        get { return Instance.mMoneyLabel4; }
        set { Instance.mMoneyLabel4 = value; }
    }
    private UILabelCustom mExpLabel = null;
    public static UILabelCustom ExpLabel {
        get { return Instance.mExpLabel; }
        set { Instance.mExpLabel = value; }
    }
    private UILabelCustom mLevelLabel = null;
    public static UILabelCustom LevelLabel {
        get { return Instance.mLevelLabel; }
        set { Instance.mLevelLabel = value; }
    }
    private UILabelCustom mKaihukumade = null;
    public static UILabelCustom Kaihukumade {
        get { return Instance.mKaihukumade; }
        set { Instance.mKaihukumade = value; }
    }
    /// <summary>
    /// Notification counter on the community button, set to 0 when the header is built.
    /// </summary>
    private NotifyNumber mFriendBtnNN = null;
    public static NotifyNumber FriendBtnNN {
        get { return Instance.mFriendBtnNN; }
        set { Instance.mFriendBtnNN = value; }
    }
    /// <summary>
    /// Help label that scrolls the feed text; SpawnFeed and ResetMoveLavel use it without a null
    /// check, so they need CreatePlayerTopUI to have run.
    /// </summary>
    private static GameObject mMoveLabel = null;

    /// <summary>
    /// True while a feed scroll is in progress; AddFeed queues instead of spawning while it is set.
    /// </summary>
    private static bool mIsSpawnFeed = false;
    /// <summary>
    /// Queue of one-shot feed texts, created in CreateManager and played before the repeating text.
    /// </summary>
    private static List<string> mFeedTextList = null;
    /// <summary>
    /// Repeating feed text, scrolled again whenever the queue is empty at the end of a scroll;
    /// empty means no loop.
    /// </summary>
    private static string mMoveTextString = string.Empty;

    public static string InviteVisible {
        get { return Instance.mInviteVisible; }
        set { Instance.mInviteVisible = value; }
    }

    /// <summary>
    /// Only stored and returned through DeviceInfoTimeout.
    /// </summary>
    private int mDeviceInfoTimeout;
    public static int DeviceInfoTimeout {
        get { return Instance.mDeviceInfoTimeout; }
        set { Instance.mDeviceInfoTimeout = value; }
    }

    /// <summary>
    /// Runs before Start; the kept instance sets up persistence, frame rate, save data, caches and
    /// the system UI root here, because CreateManager in Start reads the camera found below.
    /// </summary>
    private void Awake() {
        Application.RegisterLogCallback(HandleLog);
        // Any AppManager that is not the singleton destroys its component and stops; OnDestroy
        // then also destroys that duplicate's GameObject.
        if (this != CSingletonMonoBehaviour<AppManager>.Instance) {
            Destroy(this);
            return;
        }
        // Keeps this object alive across Application.LoadLevel calls.
        DontDestroyOnLoad(gameObject);
        Application.targetFrameRate = frameRate;
        mIsCreated = true;
        // CSydeRel is initialized before its screen size is set.
        CSydeRel.init();  //NWGライブラリとの紐付け
        CSydeRel.setScreen(mScreenWidth, mScreenHeight);

        //セーブデータロード
        GameSaveData.Load();

        //旧uuidセーブデータ項目から移行用
        if (GameSaveData.GetUUIDSaveData().mUUID != string.Empty)
        {
            // Moves an old-format UUID into the application cache, reads it back, and clears the
            // old field only when the read-back is non-empty; if the read-back is empty the old
            // value stays and the move is retried next launch.
            string SaveUUID = GameSaveData.GetUUIDSaveData().mUUID;
            Talvorix.Application.Cache.ApplicationCache.Save("UUID", SaveUUID);
            Talvorix.Application.Cache.ApplicationCache.Load("UUID", (string value) =>
            {
                if (value != string.Empty)
                {
                    //移行済みのため旧uuidをクリア
                    GameSaveData.GetUUIDSaveData().mUUID = string.Empty;
                    GameSaveData.SaveUUIDSaveData();
                }
            });
        }

        //PlayerIDをNativeCacheへ保存
        if (GameSaveData.GetPlayerIDSaveData().mPlayerID != string.Empty)
        {
            // The player ID is copied into the cache on every launch; the read-back only logs it.
            string SavePlayerID = GameSaveData.GetPlayerIDSaveData().mPlayerID;
            Talvorix.Application.Cache.ApplicationCache.Save("PLAYER_ID", SavePlayerID);
            Talvorix.Application.Cache.ApplicationCache.Load("PLAYER_ID", (string value) =>
            {
                if (value != string.Empty)
                {
                    Debug.Log("プレイヤーID取得成功！"+value);
                }
            });
        }

        //サウンドの初期化はここで
        gameObject.AddComponent<AudioListener>();
        // Pairs with CUtility.execPeriodicGC, which Update calls every frame.
        CUtility.initPeriodicGC();

        //アセットバンドルのダウンロード先URL
        string serverurl = string.Format("{0}/{1}/{2}/{3}/", Config.mAppUrl, Config.mResDLAssetBundleDirectory, Config.mLanguage, CSydeRel.PLATFORM_FOLDER);
        // The base URL is joined with slashes and ends in one; for app URL A, directory B,
        // language C and platform folder D it becomes "A/B/C/D/".
        CAssetBundleManager.init(serverurl);

        // Built from the prefab, renamed and marked persistent so it outlives every scene change.
        mSystemUIRoot  = FTBSUtility.createGameObjectCopy("LocalData/Prefab/UI/SystemUIRoot.prefab");
        mSystemUIRoot.name = mSystemUIRootObjName;
        DontDestroyOnLoad(mSystemUIRoot);

        // The camera on the child named "Camera"; it is later given to CTouch.setParam, which is
        // why this lookup happens in Awake before CreateManager.
        mSystemUICamera = mSystemUIRoot.transform.FindChild("Camera").gameObject.GetComponent<Camera>();

        // Creates the named persistent object only when none is found, so re-entering this code
        // never duplicates it.
        if (GameObject.Find("CRIWARE") == null) {
            GameObject obj = FTBSUtility.createGameObjectCopy("LocalData/Prefab/CRISound/CRIWARE.prefab");
            obj.name = "CRIWARE";
            DontDestroyOnLoad(obj);
        }

        //ロードアニメーション初期化
        LoadingAnimation.Instance.Init(mSystemUIRoot);

        string deviceInfo = string.Empty;
        deviceInfo += SystemInfo.deviceModel;
        deviceInfo += SystemInfo.deviceName;
        deviceInfo += SystemInfo.deviceType;
        deviceInfo += SystemInfo.deviceUniqueIdentifier;
        deviceInfo += SystemInfo.graphicsDeviceID;
        deviceInfo += SystemInfo.graphicsDeviceName;
        deviceInfo += SystemInfo.graphicsDeviceVendor;
        deviceInfo += SystemInfo.graphicsDeviceVendorID;
        deviceInfo += SystemInfo.graphicsDeviceVersion;
        deviceInfo += SystemInfo.graphicsMemorySize;
        deviceInfo += SystemInfo.graphicsPixelFillrate;
        deviceInfo += SystemInfo.graphicsShaderLevel;
        deviceInfo += SystemInfo.npotSupport;
        deviceInfo += SystemInfo.operatingSystem;
        deviceInfo += SystemInfo.processorCount;
        deviceInfo += SystemInfo.processorType;
        deviceInfo += SystemInfo.supportedRenderTargetCount;
        deviceInfo += SystemInfo.supports3DTextures;
        deviceInfo += SystemInfo.supportsAccelerometer;
        deviceInfo += SystemInfo.supportsComputeShaders;
        deviceInfo += SystemInfo.supportsGyroscope;
        deviceInfo += SystemInfo.supportsImageEffects;
        deviceInfo += SystemInfo.supportsInstancing;
        deviceInfo += SystemInfo.supportsLocationService;
        deviceInfo += SystemInfo.supportsRenderTextures;
        deviceInfo += SystemInfo.supportsRenderToCubemap;
        deviceInfo += SystemInfo.supportsShadows;
        deviceInfo += SystemInfo.supportsStencil;
        deviceInfo += SystemInfo.supportsVibration;
        deviceInfo += SystemInfo.systemMemorySize;
    }

	// ログ受け取った時の処理
    public void HandleLog(string condition, string stackTrace, LogType type) 
	{
		// ログメッセージ
		string strLogType =condition;

		// stackTrace
		string stackTraceLog = stackTrace;

		// エラーの内容を判別
        string strLogType2 = string.Empty;
		// Plain logs return before any work; errors, asserts, warnings and exceptions each get
		// their type name.
		if(type == LogType.Error){
			strLogType2 = "Error";
		}else if(type == LogType.Assert){
			strLogType2 = "Assert";
		}else if(type == LogType.Warning){
			strLogType2 = "Warning";
		}else if(type == LogType.Log){
            return;
		}else if(type == LogType.Exception){
			strLogType2 = "Exception";
		}

		// ログデータ作成
		JsonParamErrorLog jsonParam = new JsonParamErrorLog() ;
		jsonParam.condition = strLogType ;
		jsonParam.stackTrace = stackTraceLog ;
		jsonParam.logType = strLogType2 ;


		// ユーザー情報があればネイティブユーザーIDを保存
        if (SingletonTemplate<PlayerData>.Instance.UserInfoData != null) 
		{
            // The native user ID is added only once user info has been loaded.
            jsonParam.nativeUserId = SingletonTemplate<PlayerData>.Instance.NaticeUserId.ToString();
		}

		// プレイヤー情報があればプレイヤーUniqueIDを保存
        if (SingletonTemplate<PlayerData>.Instance.PlayerInfoData != null) {
            // The player unique ID is added only once player info has been loaded.
            jsonParam.playerUniqueId = SingletonTemplate<PlayerData>.Instance.PlayerUniqueId.ToString();
		}

	}
	
    private void OnEnable() {
        
    }

    private void OnDisable() {

    }

    /// <summary>
    /// CreateManager must run before the logo scene loads; additive loading without fade keeps the
    /// current scene and its objects.
    /// </summary>
    private void Start() {
        CreateManager();
        LoadLevelAdditive("LogoScene", false);
    }

    /// <summary>
    /// Destroying the component also destroys its GameObject, which is what removes a duplicate
    /// created in Awake.
    /// </summary>
    private void OnDestroy() {
        Destroy(gameObject);
    }

    //アプリケーションを終了させる処理
    public static void EndApp() {
        // Quits through Unity's Application.Quit.
        Application.Quit();
    }

    //スクリーン情報をゲーム開始時に確認しておく
    private static void InitDisplayScale() {
        // Forces portrait by swapping width and height when the device reports landscape, so all
        // math uses the short side as width.
        int width = Screen.width;
        int height = Screen.height;
        // After the swap, width is the short side in every case.
        if (width > height) {
            int tmp = height;
            height = width;
            width = tmp;
        }

        //幅の差から計算
        SCREEN_SCALE = (float)width / (float)ScreenWidth;

        //高さの差から計算(小さい方を採用)
        if (SCREEN_SCALE > (float)height / (float)ScreenHeight) {
            SCREEN_SCALE = (float)height / (float)ScreenHeight;
        }

        //表示座標の算出
        ORIGIN_X = (float)(width - ScreenWidth * SCREEN_SCALE) * 0.5f;
        ORIGIN_Y = (float)(height - ScreenHeight * SCREEN_SCALE) * 0.5f;
        // Because the smaller ratio is used neither offset should be negative; the clamp only
        // guards against float rounding.
        if (ORIGIN_X < 0.0f) ORIGIN_X = 0.0f;
        if (ORIGIN_Y < 0.0f) ORIGIN_Y = 0.0f;

        SCREEN_SCALE_VECTOR = new Vector3(SCREEN_SCALE, SCREEN_SCALE, 1.0f);
    }

    //仮想解像度座標→端末座標に変換
    public static Vector2 GetScrPos_VtoT(Vector2 virtual_pos) {
        // Same portrait swap as InitDisplayScale, so height here matches the height the origins
        // were computed with.
        int width = Screen.width;
        int height = Screen.height;
        if (width > height) {
            int tmp = height;
            height = width;
            width = tmp;
        }

        // Scales, offsets by the letterbox origin, then flips y against the device height; in the
        // 1536 by 2048 example virtual (270, 480) becomes (768, 1024).
        Vector2 tmpPos = virtual_pos;
        tmpPos *= SCREEN_SCALE;
        tmpPos.x += ORIGIN_X;
        tmpPos.y += ORIGIN_Y;
        tmpPos.y = height - tmpPos.y;
        return tmpPos;
    }
    //仮想解像度座標→端末座標に変換
    public static Vector3 GetScrPos_VtoT(Vector3 virtual_pos) {
        // Converts x and y through the 2D overload and passes z through unchanged.
        Vector3 ret = GetScrPos_VtoT((Vector2)virtual_pos);
        ret.z = virtual_pos.z;
        return ret;
    }

    //端末座標→仮想解像度座標に変換
    public static Vector2 GetScrPos_TtoV(Vector2 terminal_pos) {
        int width = Screen.width;
        int height = Screen.height;
        if (width > height) {
            int tmp = height;
            height = width;
            width = tmp;
        }

        Vector2 tmpPos = terminal_pos;

        tmpPos.y = height - tmpPos.y;
        tmpPos.x -= ORIGIN_X;
        tmpPos.y -= ORIGIN_Y;
        tmpPos /= SCREEN_SCALE;

        return tmpPos;
    }
    //端末座標→仮想解像度座標に変換
    public static Vector3 GetScrPos_TtoV(Vector3 terminal_pos) {
        // Converts x and y through the 2D overload and passes z through unchanged.
        Vector3 ret = GetScrPos_TtoV((Vector2)terminal_pos);
        ret.z = terminal_pos.z;
        return ret;
    }

    //サスペンド処理
    public delegate void SuspendEvent();
    /// <summary>
    /// Static multicast events, so handlers stay registered across scene loads until removed with
    /// the matching Remove method.
    /// </summary>
    private static event SuspendEvent suspend = null;
    public static void AddSuspendEvent(SuspendEvent evt) { suspend += evt; }

    //リジューム処理
    public delegate void ResumeEvent();
    private static event ResumeEvent resume = null;
    public static void AddResumeEvent(ResumeEvent evt) { resume += evt; }

    //処理除去
    public static void RemoveSuspendEvent(SuspendEvent evt) { suspend -= evt; }
    public static void RemoveResumeEvent(ResumeEvent evt) { resume -= evt; }

    //サスペンドが発生したときの処理
    public void OnApplicationPause(bool isPause) {
        if (isPause) {
            if (suspend != null) {
                suspend();
            }
        }
        else {
            if (resume != null) {
                resume();
            }
        }
    }

    /// <summary>
    /// Shared settings for the FadeBg overlay: black, faded up to 0.75 alpha in 0.25 s and down
    /// again in 0.15 s.
    /// </summary>
    private static readonly Color FADE_BG_COLOR = new Color(0.0f, 0.0f, 0.0f);
    private const float FADE_BG_ALPHA = 0.75f;
    private const float FADE_BG_ON_TIME = 0.25f;
    private const float FADE_BG_OFF_TIME = 0.15f;
    private const int FADE_BG_DEPTH_OFS = 1;

    /// <summary>
    /// MAX places the overlay one above the panel's highest widget depth, MIN one below its lowest.
    /// </summary>
    public enum FadeBgDepthType
    {
        MAX,
        MIN
    }
    //特殊フェード背景表示
    public static void FadeBgOn(FadeBg fb, GameObject gobj, FadeBgDepthType depth_type = FadeBgDepthType.MIN, System.Action OnEnd = null)
    {
        // For MIN with a lowest widget depth of 10 the overlay gets depth 9; for MAX with a
        // highest depth of 30 it gets 31.
        int depth = 0;
        int offset = 0;
        if (depth_type == FadeBgDepthType.MAX) { depth = UIDepthManager.GetWidgetDepthMax(gobj.GetComponent<UIPanel>()); offset = FADE_BG_DEPTH_OFS; }
        else { depth = UIDepthManager.GetWidgetDepthMin(gobj.GetComponent<UIPanel>()); offset = -FADE_BG_DEPTH_OFS; }
        depth += offset;

        _fadeBgOn(fb, gobj, depth, OnEnd);
    }

    private static void _fadeBgOn(FadeBg fb, GameObject gobj, int depth, System.Action OnEnd)
    {
        // The overlay is activated before its fade starts and ramps alpha from 0 to FADE_BG_ALPHA
        // over the full screen.
        fb.SetActive(true);
        Color a = FADE_BG_COLOR;
        a.a = 0.0f;
        Color b = FADE_BG_COLOR;
        b.a = FADE_BG_ALPHA;
        fb.StartFadeTexture(gobj, a, b, depth, FADE_BG_ON_TIME, FadeManager.FADE_DISP_TYPE.FULL_SCREEN, null, () => { OnEnd.Call(); });
    }

    //特殊フェード背景消去
    public static void FadeBgOff(FadeBg fb, System.Action OnEnd = null)
    {
        Color a = FADE_BG_COLOR;
        a.a = FADE_BG_ALPHA;
        Color b = FADE_BG_COLOR;
        b.a = 0.0f;
        // Fades only when the overlay has a target object; otherwise nothing runs, and OnEnd is
        // not invoked. On completion the overlay is deactivated before OnEnd.
        if (fb.FadeObj != null)
        {
            fb.StartFadeTexture(fb.FadeObj, a, b, fb.GetDepth(), FADE_BG_OFF_TIME, FadeManager.FADE_DISP_TYPE.FULL_SCREEN, null, () => { fb.SetActive(false); OnEnd.Call(); });
        }
    }

    //管理者作成完了チェック
    public static bool CreateCheck() {
        // True once the kept instance has finished Awake.
        return Instance.mIsCreated;
    }

    //管理者初期化
    private void CreateManager() {
        // The scale is computed first so every manager created after it sees the final
        // SCREEN_SCALE values.
        InitDisplayScale();  //画面の倍率や位置の算出

        //時間
        TimeManager.Create();

        //UIのデプス管理
        UIDepthManager.Create();

        //フェードアウトイン
        FadeManager.Create();

        //サウンド
        CSoundManager.Create();

        //サウンドの初期音量はOptionファイルから読む
        OptionData saveSoundData = GameSaveData.GetOptionData();
        // Volumes are applied right after CSoundManager is created; the jingle volume takes the
        // saved SE value, since no separate jingle value is read.
        CSoundManager.Instance.BgmVolume = saveSoundData.mBgmValue;
        CSoundManager.Instance.SeVolume = saveSoundData.mSeValue;
        CSoundManager.Instance.JingleVolume = saveSoundData.mSeValue;
        CSoundManager.Instance.VoiceVolume = saveSoundData.mVoiceValue;

        CTouch.init();
        // Uses the system UI camera found in Awake for touch handling.
        CTouch.setParam(TOUCH_FLICK_LEN, TOUCH_DRAG_LEN, mSystemUICamera);

        NetworkManager.Create();
        // The network manager is created before it is initialized with the app URL.
        NetworkManager.Instance.Init(Config.mAppUrl);

        // 文字列管理テキストの読み込み
        SingletonTemplate<StringManager>.Instance.Load("LocalData/Text/local_ui_string.csv", true);

        //フィードデータ初期化
        mFeedTextList = new List<string>();
    }

    //ロードレベル(次のシーンファイルの読み込みを開始させるだけ)
    private static int mFadePanelDepth;
    /// <summary>
    /// Remembers the destination chosen by LoadLevel; the parameterless LoadLevel loads whatever is
    /// stored, such as the name saved when leaving UnitScene is deferred.
    /// </summary>
    private static string mNextSceneName = null;
    public static string NextSceneName { get { return mNextSceneName; } }
    public static void LoadLevel() {
        LoadLevel(mNextSceneName, null);
    }
    /// <summary>
    /// Chooses the real destination, fades out on the system UI root, and hands the actual load to
    /// LoadLevel_NextScene, either after the fade or after a button's click animation.
    /// </summary>
    public static void LoadLevel(string scene_name, GameObject click_btn = null, bool is_fade_out = true) {
        //ユニット画面を抜け出すときの特例
        if ((Application.loadedLevelName == "UnitScene") && (UnitScene.Instance.GetState() != UnitScene.UNIT_STATE.TEAM_UPDATE)) {
            mNextSceneName = scene_name;
            UnitScene.Instance.SetState(UnitScene.UNIT_STATE.TEAM_UPDATE);
            return;
        }

        // QuestScene requests are rerouted: during the story tutorial to the character select or
        // story scene, during the tutorial to UnitScene depending on player flags, and outside the
        // tutorial through LoginBonusScene.
        if (scene_name.Equals("QuestScene"))
        {
            if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
            {
                if (SingletonTemplate<TutorialManager>.Instance.GetState() == TutorialManager.TUTORIAL_STATE.TUTORIAL_STORY)
                {
                    if (SingletonTemplate<TutorialManager>.Instance.IsNameNG)
                    {
                        SingletonTemplate<TutorialManager>.Instance.SetState(TutorialManager.TUTORIAL_STATE.TUTORIAL_CHARA_SELECT);
                        mNextSceneName = "Tutorial_CharaSelectScene";
                    }
                    else {
                        mNextSceneName = "StoryScene";
                    }
                }
                else if (!SingletonTemplate<TutorialManager>.Instance.GetIsPlayerFlag(4004u) &&
                         (SingletonTemplate<TutorialManager>.Instance.GetIsPlayerFlag(4003u) ||
                          SingletonTemplate<TutorialManager>.Instance.GetIsPlayerFlag(4002u)))
                {
                    mNextSceneName = "UnitScene";
                }
                else
                {
                    mNextSceneName = scene_name;
                }
            }
            else if ("LoginBonusScene".Equals(mNextSceneName))
            {
                mNextSceneName = scene_name;
            }
            else
            {
                mNextSceneName = "LoginBonusScene";
            }
        }
        else
        {
            mNextSceneName = scene_name;
        }

        // Default fade depth is 1000; when both the current and next scenes show the player
        // header, the header's panel depth is used instead.
        mFadePanelDepth = 1000;

        //プレイヤー情報共通部分シーンの場合は、UIのデプス情報をフェードパネルに反映する
        if (IsPlayerTopUIScene(Application.loadedLevelName) == true &&
            IsPlayerTopUIScene(mNextSceneName) == true)
        {
            mFadePanelDepth = GetPanelDepth_PlayerTopUI();
        }

        System.Action act_next_scene = LoadLevel_NextScene;

        // When the clicked button has a UIButtonScaleCustom, the scene load moves to its
        // click-animation end and the fade callback stays empty, so the fade and the animation run
        // side by side.
        if (click_btn != null)
        {
            UIButtonScaleCustom btn_ctrl = click_btn.GetComponent<UIButtonScaleCustom>();
            if (btn_ctrl != null)
            {
                btn_ctrl.OnClickAnimEnd = act_next_scene;
                act_next_scene = null;
            }
        }

        // Starts as an empty action so the fade always gets a callback even when the load was
        // handed to the button.
        FadeManager.CallbackAfterFade callback = () => { }; //一先ず空のActionを入れてから
        if (act_next_scene != null) //NullじゃなければactionNextSceneを入れる
        {
            callback = () => { act_next_scene.Call(); };
        }

        if (is_fade_out)
        {
            FadeManager.Instance.StartFadeOut(SystemUIRoot, Color.black, DISP_FADE_TIME_DFLT, (UIDepthManager.PANEL_DEPTH)mFadePanelDepth, -1, callback);
        }
        else
        {
            act_next_scene.Call();
        }

        // Disables all UIButtonOnClick buttons for the transition; FadeIn's end callback turns
        // them back on.
        UIButtonOnClick.SetAllActive(false);
    }

    //次シーンへの移行
    private static void LoadLevel_NextScene()
    {
        // The fade-in starts before the synchronous load unless the scene handles its own fade-in;
        // the listed scenes call FadeIn themselves.
        if (!IsFadeInSelfScene(mNextSceneName))
            FadeIn();
        Application.LoadLevel(mNextSceneName);
        // After the load, inactive draw calls and unused assets are released and a collection is
        // run so the old scene's memory is returned.
        UIDrawCall.ReleaseInactive();
        Resources.UnloadUnusedAssets();
        //GC実行
        CUtility.execGC();

        //プレイヤー情報共通部分シーンの場合は、UIの表示をONに
        SetActive_PlayerTopUI(IsPlayerTopUIScene(mNextSceneName));
    }

    /// <summary>
    /// The shorter overloads default to black and to the last stored mFadePanelDepth.
    /// </summary>
    public static void FadeIn(System.Action onEnd = null) { FadeIn(Color.black, onEnd); }
    public static void FadeIn(Color col, System.Action onEnd = null) { FadeIn((UIDepthManager.PANEL_DEPTH)mFadePanelDepth, col, onEnd); }
    public static void FadeIn(UIDepthManager.PANEL_DEPTH panel_depth, System.Action onEnd = null) { FadeIn(panel_depth, Color.black, onEnd); }
    public static void FadeIn(UIDepthManager.PANEL_DEPTH panel_depth, Color col, System.Action onEnd = null)
    {
        // Stores the depth so later overloads without a depth reuse it.
        mFadePanelDepth = (int)panel_depth;
        FadeManager.Instance.StartFadeIn(SystemUIRoot, col, DISP_FADE_TIME_DFLT, panel_depth, -1,
            () =>
            {
                // On completion the fade state is reset and buttons are re-enabled before the
                // caller's onEnd.
                FadeManager.Instance.Reset();
                UIButtonOnClick.SetAllActive(true);
                onEnd.Call();
            }
        );
    }

    public static void FadeOut(System.Action onEnd = null) { FadeOut(Color.black, onEnd); }
    public static void FadeOut(Color col, System.Action onEnd = null) { FadeOut((UIDepthManager.PANEL_DEPTH)mFadePanelDepth, col, onEnd); }
    public static void FadeOut(UIDepthManager.PANEL_DEPTH panel_depth, System.Action onEnd = null) { FadeOut(panel_depth, Color.black, onEnd); }
    public static void FadeOut(UIDepthManager.PANEL_DEPTH panel_depth, Color col, System.Action onEnd = null)
    {
        // Stores the depth for later calls, as in FadeIn.
        mFadePanelDepth = (int)panel_depth;
        // Buttons are disabled before fading out and stay disabled until a FadeIn completes.
        UIButtonOnClick.SetAllActive(false);
        FadeManager.Instance.StartFadeOut(SystemUIRoot, col, DISP_FADE_TIME_DFLT, panel_depth, -1,
            () => { onEnd.Call(); }
        );
    }

    //フェードインの処理が自分で書かれているシーンは判別しておく
    private static bool IsFadeInSelfScene(string scene_name)
    {
        // Scenes listed here start their own fade-in, so LoadLevel_NextScene skips its automatic
        // FadeIn for them.
        bool ret = false;
        switch (scene_name)
        {
            case "QuestScene":
            case "LoginBonusScene":
            case "BattleScene":
            case "FriendScene":
            case "PresentScene":
                ret = true;
                break;
            default:
                break;
        }

        return ret;
    }

    //プレイヤー情報UIの生成
    public static void CreatePlayerTopUI()
    {
        // Runs once; later calls return because the header already exists.
        if (mPlayerTopUI != null)
        { // すでに生成済み
            return;
        }

        // Parented to SystemUIRoot so the header persists across scene loads.
        mPlayerTopUI = FTBSUtility.createUIGameObject(
            SystemUIRoot,
            "AssetBundleData/Scene/Home/Prefab/UI/PlayerTopUI/PlayerTopUI.prefab"
        );

        GameObject top = mPlayerTopUI.transform.FindChild("Top").gameObject;

        // プレイヤーネーム
        NameLabel = top.transform.FindChild("Label_playername").gameObject.GetComponent<UILabelCustom>();
        NameLabel.text = SingletonTemplate<PlayerData>.Instance.Name;

        // lv
        LevelLabel = top.transform.FindChild("Label_lv_number").gameObject.GetComponent<UILabelCustom>();
        // 次lvまで
        ExpLabel = top.transform.FindChild("Label_EXP_number").gameObject.GetComponent<UILabelCustom>();
        // スタミナの数
        UILabelCustom label_stamina_number = top.transform.FindChild("Label_stamina_number").gameObject.GetComponent<UILabelCustom>();
        // The empty first argument adds nothing, so the text reads like "35/50"; Update rewrites
        // it every frame outside battle.
        label_stamina_number.text = String.Format("{0}{1}/{2}", "", SingletonTemplate<PlayerData>.Instance.NowStamina, SingletonTemplate<PlayerData>.Instance.MaxStamina);
        // スタミナ回復
        label_stamina_number = top.transform.FindChild("Label_kaihukumade_number").gameObject.GetComponent<UILabelCustom>();
        Kaihukumade = top.transform.FindChild("Label_kaihukumade").gameObject.GetComponent<UILabelCustom>();

        // Info所持数
        MoneyLabel1 = top.transform.FindChild("Label_money1").gameObject.GetComponent<UILabelCustom>();

        MoneyLabel4 = top.transform.FindChild("Label_money4").gameObject.GetComponent<UILabelCustom>();

        // プレイヤーアイコン長押し
        UIButtonOnClick bg_click = FTBSUtility.FindObject(mPlayerTopUI, "PlayerTopUI_bg_chara").GetComponent<UIButtonOnClick>();

        // A long press on the player icon opens the leader's unit detail.
        bg_click.onHoldPressEvent = onHoldPressDetailPlayerIcon;

        GameObject bottom = mPlayerTopUI.transform.FindChild("Bottom").gameObject;

        // Help
        label_stamina_number = bottom.transform.FindChild("Label_Help").gameObject.GetComponent<UILabelCustom>();

        ExpGauge = top.transform.FindChild("PlayerTopUI_expgauge_frame").gameObject.GetComponent<UISlider>();
        StaminaGauge = top.transform.FindChild("PlayerTopUI_staminagauge_frame").gameObject.GetComponent<UISlider>();

        // 表示の更新
        UpdateNextNeedExpText();
        UpdateMoneyText();
        UpdateLevelText();

        // GameObject.Find searches only active objects, so these button lookups must happen before
        // the header is hidden at the end of this method.
        GameObject community_obj = GameObject.Find("Button_Community");
        bg_click = community_obj.GetComponent<UIButtonOnClick>();

        FriendBtnNN = FTBSUtility.FindObject(community_obj, "NotifyNumber").GetComponent<NotifyNumber>();
        FriendBtnNN.SetValue(0);

        bg_click.onClickEvent = ClickEvent_PlayerTopUI;
        // ガチャ
        bg_click = GameObject.Find("Button_Gatya").GetComponent<UIButtonOnClick>();
        bg_click.onClickEvent = ClickEvent_PlayerTopUI;
        // Registered only while a tutorial is running; see TutorialBtnAdd.
        TutorialBtnAdd("BTN_PLAYER_UI_GACHA", bg_click.gameObject);
        // ホーム
        bg_click = GameObject.Find("Button_Home").GetComponent<UIButtonOnClick>();
        bg_click.onClickEvent = ClickEvent_PlayerTopUI;
        TutorialBtnAdd("BTN_PLAYER_UI_HOME", bg_click.gameObject);
        // もちもの
        bg_click = GameObject.Find("Button_Item").GetComponent<UIButtonOnClick>();
        bg_click.onClickEvent = ClickEvent_PlayerTopUI;
        // ショップ
        bg_click = GameObject.Find("Button_Shop").GetComponent<UIButtonOnClick>();
        bg_click.onClickEvent = ClickEvent_PlayerTopUI;
        // ユニット
        bg_click = GameObject.Find("Button_Unit").GetComponent<UIButtonOnClick>();
        bg_click.onClickEvent = ClickEvent_PlayerTopUI;
        TutorialBtnAdd("BTN_PLAYER_UI_UNIT", bg_click.gameObject);

        // 下ラベル移動用
        mMoveLabel = bottom.transform.FindChild("Label_Help").gameObject;

        // Built hidden; SetActive_PlayerTopUI(true) creates it and then activates it in the same
        // call.
        SetActive_PlayerTopUI(false);
    }


    private static void onHoldPressDetailPlayerIcon(GameObject gobj)
    {
        // Long press opens the detail with the MOTION_WIN start flag.
        onDetailPlayerIcon(UnitDetail.START_FLAG.MOTION_WIN);
    }

    private static void onDetailPlayerIcon(UnitDetail.START_FLAG st_flg = UnitDetail.START_FLAG.NONE)
    {
        //ヘルプ画面表示中かを確認する
        if (Application.loadedLevelName == "SubMenuScene")
        {
            GameObject sceneObj = GameObject.Find(Application.loadedLevelName);
            if (sceneObj != null)
            {
                sceneObj = FTBSUtility.FindObject(sceneObj, "SubMenuHelpUI(Clone)");
                if (sceneObj != null && sceneObj.activeSelf == true)
                {
                    //ヘルプ画面表示中は処理を抜ける(長押し処理でユニット詳細画面が表示されてしまう为
                    return;
                }
            }
        }

        // The leader's unit info is turned into its owned-unit info before starting the detail
        // view.
        LordaNia.CGameClientProtocol.UnitInfo leader_info = SingletonTemplate<UnitDataManager>.Instance.GetLeaderInfo();
        SingletonTemplate<UnitDetail>.Instance.Start(SingletonTemplate<UnitDataManager>.Instance.GetHaveInfo(leader_info), st_flg);
    }

    /// <summary>
    /// Last icon ID applied; starts null so the first call with a valid ID always loads.
    /// </summary>
    private static string mOldPlIcnId = null;
    public static void UpdatePlayerIcon()
    {
        LordaNia.CGameClientProtocol.UnitInfo leader_info = SingletonTemplate<UnitDataManager>.Instance.GetLeaderInfo();
        if (leader_info == null)
        {//リーダー情報がないとき
            return;
        }

        // Builds unit data from the leader's unit ID only to read its PlayerIconId.
        UnitData have_data = UnitDataManager.CreateUnitData(leader_info.unit_id, 1, 1, 0, null);
        if (have_data == null)
        {//プレイヤー情報がないとき
            return;
        }

        string pl_icn_id = have_data.PlayerIconId;

        // The same ID returns early, so repeated calls do not reload the texture.
        if (pl_icn_id == mOldPlIcnId)
        {//もしも、現在のプレイヤーアイコンと同じなら処理を抜ける
            return;
        }

        mOldPlIcnId = pl_icn_id;

        //アイコンを変更する
        string pl_icn_path = String.Format("AssetBundleData/Common/Async/Home/Textures/PlayerIcon/{0}.png", pl_icn_id);

        // Uses mPlayerTopUI without a check, so CreatePlayerTopUI must have run.
        GameObject top = mPlayerTopUI.transform.FindChild("Top").gameObject;

        UITexture ui_tex = top.transform.FindChild("PlayerTopUI_bg_chara").gameObject.GetComponent<UITexture>();
        // The texture arrives asynchronously; when it does it replaces the icon and
        // MakePixelPerfect sizes the widget to it.
        AssetLoadManager.Instance.GetResourceFromAssetbundle(pl_icn_path, typeof(Texture), (obj) =>
        {
            ui_tex.mainTexture = (Texture)obj;
            ui_tex.MakePixelPerfect();
        });
    }

    //プレイヤー情報UIのメニューに反応するクリックイベント
    private static void ClickEvent_PlayerTopUI(GameObject clickObj) {
        // 移動先
        string goSceneName = "QuestScene";
        // チュートリアル中の場合のみ
        if (SingletonTemplate<TutorialManager>.Instance.IsTutorial == true)
        {
            // During the tutorial the three registered header buttons are disabled before acting
            // on the click.
            TutorialButtonCancel("BTN_PLAYER_UI_GACHA", "BTN_PLAYER_UI_HOME", "BTN_PLAYER_UI_UNIT");
            // Pressing Home right after the unit tutorial step moves the tutorial to quest select
            // 3 and starts event script "13".
            if (clickObj.name == "Button_Home" &&
                SingletonTemplate<TutorialManager>.Instance.tutorial_flag == TutorialManager.TUTORIAL_FLAG.UNIT)
            { // ユニット編集直後のホームは、ストーリー選択へ飛ぶ
                SingletonTemplate<TutorialManager>.Instance.SetState(TutorialManager.TUTORIAL_STATE.TUTORIAL_QUEST_SELECT3);
                TutorialEventManager.Instance.SetEventScript("13", null);
            }
        }

        // 移動先を判断する
        switch (clickObj.name) {
        // Button_Home and any other name fall through to QuestScene, which LoadLevel may reroute.
        case "Button_Unit":
            // メニューの移動先を設定する
            UnitScene.StartState = UnitScene.UNIT_STATE.TOP;
            goSceneName = "UnitScene";
            break;
        case "Button_Item":
            goSceneName = "ItemScene";
            break;
        case "Button_Community":
            goSceneName = "FriendScene";
            break;
        case "Button_Gatya":
            goSceneName = "GachaScene";
            break;
        case "Button_Shop":
            goSceneName = "ShopScene";
            break;
        default:
            break;
        }

        // 移動する
        LoadLevel(goSceneName, clickObj);

        return;
    }

    //プレイヤー情報UIのアクティブフラグOn/Off処理
    public static void SetActive_PlayerTopUI(bool is_active)
    {
        // Only true creates the header; false never builds it and only hides an existing one.
        if (is_active)
        {
            CreatePlayerTopUI();
        }

        if (mPlayerTopUI != null)
        {
            mPlayerTopUI.SetActive(is_active);
        }
    }

    //プレイヤー情報UIのパネルデプスを取得
    private static int GetPanelDepth_PlayerTopUI()
    {
        // Returns 0 when the header has not been built.
        if (mPlayerTopUI == null)
        {
            return 0;
        }

        UIPanel panel = mPlayerTopUI.GetComponent<UIPanel>();
        return panel.depth;
    }

    //プレイヤー情報などを表示しているシーンかを判定する
    private static bool IsPlayerTopUIScene(string scene_name)
    {
        // Scenes that show the shared player header; LoadLevel compares the current and next scene
        // against this list.
        bool ret = false;
        switch (scene_name)
        {
            case "QuestScene":
            case "PresentScene":
            case "FriendScene":
            case "UnitScene":
            case "SubMenuScene":
            case "MissionScene":
            case "ItemScene":
            case "GachaScene":
            case "ShopScene":
            case "LoginBonusScene":
            case "RaidScene":
            case "AchievementScene":
            case "MPFScene":
                ret = true;
                break;
            default:
                break;
        }

        return ret;
    }

    /// <summary>
    /// Disables every registered tutorial button, then re-enables only the named ones; names not
    /// registered are ignored, and nothing happens outside the tutorial or before any registration.
    /// </summary>
    public void TutorialButtonSetings(string[] name)
    {
        if (SingletonTemplate<TutorialManager>.Instance.IsTutorial == false)
        {
            return;
        }

        if (mTutorialBtn != null)
        {
            mTutorialBtn.ForEach((n) =>
            {
                if (n.Value != null)
                {
                    UIButtonOnClick ctrl = n.Value.GetComponent<UIButtonOnClick>();
                    ctrl.SetAllActivePass(false);
                }
            });

            if (name != null)
            {
                name.ForEach((n) =>
                {
                    if (mTutorialBtn.ContainsKey(n))
                    {
                        UIButtonOnClick ctrl = mTutorialBtn[n].GetComponent<UIButtonOnClick>();
                        ctrl.SetAllActivePass(true);
                    }
                });
            }
        }
    }

    //チュートリアルボタンディクショナリ登録
    private static Dictionary<string,GameObject> mTutorialBtn = null;
    /// <summary>
    /// Fills the dictionary only while a tutorial is running; a duplicate key keeps the first
    /// object registered.
    /// </summary>
    private static void TutorialBtnAdd(string key, GameObject obj)
    {
        if (SingletonTemplate<TutorialManager>.Instance.IsTutorial == false) { return; }

        if (mTutorialBtn == null) { mTutorialBtn = new Dictionary<string, GameObject>(); }
        if (!mTutorialBtn.ContainsKey(key)) { mTutorialBtn.Add(key, obj); }
    }

    //チュートリアルボタンキャンセル
    public static void TutorialButtonCancel(params string[] name)
    {
        // Disables each named registered button; unknown names are skipped.
        if (SingletonTemplate<TutorialManager>.Instance.IsTutorial == false) { return; }

        if (mTutorialBtn != null)
        {
            if (name != null)
            {
                name.ForEach((n) =>
                {
                    if (mTutorialBtn.ContainsKey(n))
                    {
                        UIButtonOnClick ctrl = mTutorialBtn[n].GetComponent<UIButtonOnClick>();
                        ctrl.SetAllActivePass(false);
                    }
                });
            }
        }
    }

    //チュートリアルボタンに矢印を設置する処理
    public void TutorialButtonArrowSetings(string name, TutorialArrowBtn.ARROW_TYPE type) {
        // Shows an arrow of the given type on a registered tutorial button; unregistered names do
        // nothing.
        if (SingletonTemplate<TutorialManager>.Instance.IsTutorial == false) { return; }

        //登録済みだったら
        if (mTutorialBtn != null && mTutorialBtn.ContainsKey(name)) {
            TutorialArrowBtn arrow = mTutorialBtn[name].SafeGetComponent<TutorialArrowBtn>();
            arrow.SetArrow(type);
        }
    }
    //チュートリアルボタンに矢印を消去する処理
    public void TutorialButtonArrowHide(string name) {
        // Hides the arrow on a registered tutorial button; unregistered names do nothing.
        if (SingletonTemplate<TutorialManager>.Instance.IsTutorial == false) { return; }

        //登録済みだったら
        if (mTutorialBtn != null && mTutorialBtn.ContainsKey(name)) {
            TutorialArrowBtn arrow = mTutorialBtn[name].SafeGetComponent<TutorialArrowBtn>();
            arrow.SetArrowActive(false);
        }
    }

    //非同期でシーンを読み込む
    private static IEnumerator LoadLevelAsync(int index, bool fade = true)
    {
        // Yielding the AsyncOperation suspends the coroutine until Unity finishes loading the
        // scene.
        AsyncOperation async = Application.LoadLevelAsync(index);
        yield return async;
    }
    //非同期でシーンを読み込む
    private static IEnumerator LoadLevelAsync(string name, bool fade = true)
    {
        AsyncOperation async = Application.LoadLevelAsync(name);
        yield return async;
    }

    //シーンの加算方法
    private static void LoadLevelAdditive(int index, bool fade = false) {
        // With fade, assets are unloaded and the fade-in is started inside the fade-out callback,
        // and the scene is added right after; without fade both happen at once.
        if (fade) {
            FadeManager.Instance.StartFadeOut(SystemUIRoot, Color.black, DISP_FADE_TIME_DFLT, UIDepthManager.PANEL_DEPTH.LETTER_BOX, -1, () => {
                Resources.UnloadUnusedAssets();
                FadeManager.Instance.StartFadeIn(SystemUIRoot, Color.black, DISP_FADE_TIME_DFLT, UIDepthManager.PANEL_DEPTH.LETTER_BOX, -1, () => {
                    FadeManager.Instance.Reset();
                }
                );
                Application.LoadLevelAdditive(index);
            }
            );
        }
        else {
            Resources.UnloadUnusedAssets();
            Application.LoadLevelAdditive(index);
        }
    }

    //シーンの加算方法
    private static void LoadLevelAdditive(string name, bool fade = false) {
        // Same as the index overload; Start calls it with "LogoScene" and no fade.
        if (fade) {
            FadeManager.Instance.StartFadeOut(SystemUIRoot, Color.black, DISP_FADE_TIME_DFLT, UIDepthManager.PANEL_DEPTH.LETTER_BOX, -1, () => {
                Resources.UnloadUnusedAssets();
                FadeManager.Instance.StartFadeIn(SystemUIRoot, Color.black, DISP_FADE_TIME_DFLT, UIDepthManager.PANEL_DEPTH.LETTER_BOX, -1, () => {
                    FadeManager.Instance.Reset();
                    }
                );
                Application.LoadLevelAdditive(name);
            }
            );
        }
        else {
            Resources.UnloadUnusedAssets();
            Application.LoadLevelAdditive(name);
        }
    }

    /// <summary>
    /// Yields until the additive load finishes.
    /// </summary>
    private static IEnumerator LoadLevelAdditiveAsync(int index, bool fade = false) {
        AsyncOperation async = Application.LoadLevelAdditiveAsync(index);
        yield return async;
    }
    private static IEnumerator LoadLevelAdditiveAsync(string name, bool fade = false) {
        AsyncOperation async = Application.LoadLevelAdditiveAsync(name);
        yield return async;
    }

    public static void DrawDebug(GUIStyle style) {
    }

    //実際に処理される部分
    private void Update() {
        // Runs every frame on the kept instance; touch input is processed before anything reads
        // it.
        CTouch.process();

        //ロード画面アニメーション実行
        LoadingAnimation.Instance.Update();

        // Stamina display is refreshed only while the header exists and no battle is running.
        if (mPlayerTopUI != null && !SingletonTemplate<PlayerData>.Instance.IsBattleFlg)
        {
            uint time = SingletonTemplate<PlayerData>.Instance.CalcRecoveryTime();
            uint stamina = SingletonTemplate<PlayerData>.Instance.NowStamina;

            // Splits the recovery time in seconds; 125 becomes 2 and 5 and is shown as "02:05".
            long minute = time / 60;
            long second = time % 60;

            // The header labels are looked up again on each frame rather than cached.
            GameObject top = mPlayerTopUI.transform.FindChild("Top").gameObject;

            // スタミナの数
            UILabelCustom label_stamina_number = top.transform.FindChild("Label_stamina_number").gameObject.GetComponent<UILabelCustom>();
            label_stamina_number.text = string.Format("{0}/{1}", stamina, SingletonTemplate<PlayerData>.Instance.MaxStamina);
            // スタミナ回復
            label_stamina_number = top.transform.FindChild("Label_kaihukumade_number").gameObject.GetComponent<UILabelCustom>();
            string strMinute = minute.ToString();
            string strSecond = second.ToString();
            // At full stamina the countdown is cleared and its caption hidden; otherwise both are
            // shown.
            if (stamina == SingletonTemplate<PlayerData>.Instance.MaxStamina)
            {
                label_stamina_number.text = string.Empty;
                Kaihukumade.SetActive(false);
            }
            else
            {
                label_stamina_number.text = string.Format("{0}:{1}", strMinute.PadLeft(2, '0'), strSecond.PadLeft(2, '0'));
                Kaihukumade.SetActive(true);
            }

            // Gauge fill is the stamina ratio, 35 of 50 giving 0.7; a MaxStamina of 0 gives NaN or
            // infinity from float division.
            float stamina_percent = (float)stamina / (float)SingletonTemplate<PlayerData>.Instance.MaxStamina;
            mStaminaGauge.value = stamina_percent;
        }

        //ユニット詳細表示更新処理
        SingletonTemplate<UnitDetail>.Instance.Update();

        //アイテム詳細表示更新処理
        SingletonTemplate<ItemWindow>.Instance.Update();

        //不要なアセットの削除処理を実行
        CUtility.unLoad(false);
        // Runs the unload pass and then the periodic collection started by initPeriodicGC.
        CUtility.execPeriodicGC();
    }

    //デバッグモード用コンソールを呼び出す
    private void InitDebugConsole() {
        // Initializes the debug console only if its window does not exist yet.
        if (DebugAsset.DebugConsole.Instance.objectListWindow == null) {
            DebugAsset.DebugConsole.Instance.Init("FTBSDebugWindow");
        }
    }
    /// <summary>
    /// 配置ラベルの座標移動を初期化
    /// </summary>
    public static void ResetMoveLavel()
    {
        // Hides the label and clears the queue and repeating text; if a scroll is still running,
        // its end callback finds nothing to play and marks the feed idle.
        if (IsNetOffline) return; // オフライン時は処理しない

        mMoveLabel.SetActive(false);
        mIsSpawnFeed = false;
        mFeedTextList.Clear();
        mMoveTextString = string.Empty;
    }

    /// <summary>
    /// 配置ラベルの座標移動入力
    /// </summary>
    public static void SetMoveText(string text)
    {
        // Replaces the repeating text; it starts at once only when nothing is scrolling, otherwise
        // it plays once the queue drains, and an empty string stops the loop after the current
        // scroll.
        if (IsNetOffline) return; // オフライン時は処理しない

        mMoveTextString = text;
        if (!mIsSpawnFeed && mMoveTextString != string.Empty)
        {
            SpawnFeed(mMoveTextString);
        }
    }

    /// <summary>
    /// 現在移動中のラベルにフィード追加
    /// </summary>
    public static void AddFeed(string text)
    {
        // Starts the text at once when idle; otherwise queues it to play before the repeating
        // text. This method does not check IsNetOffline.
        if (!mIsSpawnFeed)
        { // 配置ラベルが動いていない場合
            SpawnFeed(text);
            return;
        }
        
        //動いていた場合フィードリストに追加（移動終了後配置）
        if (mFeedTextList != null)
        {
            mFeedTextList.Add(text);
        }
    }

    /// <summary>
    /// 文字列配置の初期化処理
    /// </summary>
    private static void SpawnFeed(string text)
    {
        // Marked busy before the move starts so concurrent AddFeed calls queue.
        mIsSpawnFeed = true;

        UILabelCustom text_label = mMoveLabel.GetComponent<UILabelCustom>();
        text_label.text = text;

        // Starts to the right by the label width plus half the virtual width; a 300-wide label
        // starts at x = 570.
        int start_pos = (text_label.width + Instance.mScreenWidth / 2);
        mMoveLabel.SetLocalPositionX(start_pos);

        MoveObject move_label = mMoveLabel.GetComponent<MoveObject>();

        mMoveLabel.SetActive(true);
        // Moves left by the label width plus the full virtual width at 100 units per second; the
        // 300-wide label travels 840 to x = -270 in 8.4 s.
        float move_time = ((text_label.width + Instance.mScreenWidth) / 100.0f);

        float end_pos = (float)text_label.width;
        end_pos += Instance.mScreenWidth;
        // UpdateFeedPosition applies each step of the move and CheckNextFeed runs when it ends.
        move_label.StartChange(new Vector3(mMoveLabel.transform.localPosition.x, mMoveLabel.transform.localPosition.y, 0),
                    new Vector3(mMoveLabel.transform.localPosition.x - end_pos, mMoveLabel.transform.localPosition.y, 0),
                    move_time, UpdateFeedPosition, CheckNextFeed);
    }

    /// <summary>
    /// 移動する文字列の座標更新
    /// </summary>
    private static void UpdateFeedPosition()
    {

        MoveObject move_label = mMoveLabel.GetComponent<MoveObject>();
        // Copies the MoveObject's current position onto the label.
        mMoveLabel.SetLocalPosition(move_label.Now());
    }



    /// <summary>　
    /// 移動が終了したときに行う処理
    /// </summary>
    private static void CheckNextFeed()
    {
        // 待機しているフィードを先に表示
        if (mFeedTextList.Count > 0)
        {
            // Queued texts play first in arrival order, then the repeating text loops, and only
            // with neither does the feed go idle.
            string text = mFeedTextList[0];
            mFeedTextList.RemoveAt(0);
            SpawnFeed(text);
        }
        else if (mMoveTextString != string.Empty)
        { // 待機フィードが消化したら、次のループ
            SpawnFeed(mMoveTextString);
        }
        else
        {
            mIsSpawnFeed = false;
        }
    }

    public static void UpdateMoneyText()
    {
        // The money labels update only once the header has assigned them.
        if (MoneyLabel1 != null)
        {
            MoneyLabel1.text = SingletonTemplate<PlayerData>.Instance.MoneyType1.ToString();
        }
        if (MoneyLabel4 != null)
        {
            MoneyLabel4.text = SingletonTemplate<PlayerData>.Instance.MoneyType3.ToString();
        }
    }

    public static void UpdateNextNeedExpText()
    {
        if (ExpLabel != null)
        {
            // The label shows the experience still needed and the gauge the matching rate.
            ExpLabel.text = SingletonTemplate<PlayerData>.Instance.NextLevelUpExp.ToString();
        }
        if (ExpGauge != null)
        { // ゲージも更新
            ExpGauge.value = SingletonTemplate<PlayerData>.Instance.NextLevelUpExpRate;
        }
    }

    public static void UpdateLevelText()
    {
        if (LevelLabel != null)
        {
            // Shows the level once the header exists.
            LevelLabel.text = SingletonTemplate<PlayerData>.Instance.Level.ToString();
        }
    }

    public static void UpdateNameText()
    {
        if (NameLabel != null)
        {
            // Shows the name once the header exists.
            NameLabel.text = SingletonTemplate<PlayerData>.Instance.Name;
        }
    }
    /// <summary>
    /// 現在時刻の取得
    /// </summary>
    private static Action mUpdateNowTimeCb = null;
    /// <summary>
    /// Sends the server-time request and stores the callback; a second call before the reply
    /// replaces it, so only the latest is run.
    /// </summary>
    public static void UpdateNowTime(Action cb = null)
    {
        NetworkManager.Instance.Protocol.send_server_utc();
        mUpdateNowTimeCb = cb;
    }
    /// <summary>
    /// 現在時刻取得
    /// </summary>
    /// <param name="param">サーバーからの応答.</param>
    public static void recv_server_utc_r(LordaNia.CGameClientProtocol.CJsonRecvParamServerUtcR param)
    {
        // Pairs the server's UTC with the local realTime at receipt, then runs the stored callback
        // if any.
        TimeManager.ServerAccessTime = TimeManager.realTime;
        TimeManager.ServerTime = param.server_utc;

        if (mUpdateNowTimeCb != null)
        {
            mUpdateNowTimeCb();
        }
    }

    /// <summary>
    /// メンテナンス　ウインドウ
    /// </summary>
    private static SystemWindow mMaintenanceWindow = null;
    private static SystemWindow mSessionErrorWindow = null;

    //--------------------------------------------------------------------------------
    // エラーログの情報
    //--------------------------------------------------------------------------------
    public class JsonParamErrorLog
    {
        public string condition;     // ログメッセージ
        public string stackTrace;    // stackTraceログ
        public string logType;       // ログ種別
        public string nativeUserId;  // ネイティブユーザーID
        public string playerUniqueId; // プレイヤーUniqueID
        /// <summary>
        /// Four fields start empty; logType stays null until HandleLog assigns it.
        /// </summary>
        public JsonParamErrorLog()
        {
            this.condition = string.Empty;
            this.stackTrace = string.Empty;
            this.nativeUserId = string.Empty;
            this.playerUniqueId = string.Empty;
        }
    };

}
