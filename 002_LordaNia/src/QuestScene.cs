/*
 * Runs the quest home screen as a state machine. Awake registers one state handler for each
 * QUEST_STATE, loads master data and the UI atlas, and enters PRESENT_RECEIVE once the base UI and
 * map prefab exist. A chain of checks then runs: presents, friend requests, event banners,
 * missions, raid events, MPF, quest check, login and commissions. Each step's handler or recv_
 * method calls SetQuestState to move on, until HUB_SELECT shows the map. The player then goes from
 * hub to section or event, then quest, helper and team; each screen is built lazily by a property
 * getter and slid in and out by UIFrameIn and UIFrameOut, whose end callbacks choose the next
 * state. The chosen IDs are kept in fields and read by Init_QuestReceive, which requests the quest
 * and loads the story or battle scene.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Talvorix.Application.Cache;
using static LordaNia.CGameClientProtocol;
using SydeRel;

/// <summary>
/// Quest画面クラス
/// </summary>
public class QuestScene : MonoBehaviour
{
	// static
	private const string HUB_PREFIX = "Hub_";
	/// <summary>
	/// Hub IDs for map N start at N * 100 + 1. Init_HubSelect counts upward from there until no
	/// child named "Hub_" plus that number exists; for example mMapID 1 gives Hub_101, Hub_102 and
	/// so on.
	/// </summary>
	private const int HUB_ID_INTERVAL = 100;
	/// <summary>
	/// Section buttons are named with this prefix plus 1 to 5. ClickEvent_SectionDecide strips the
	/// prefix to recover a zero-based index into mSectionIds.
	/// </summary>
	private const string SECTION_PREFIX = "QuestUI_SectionBtn_";
	/// <summary>
	/// Number of reward icon slots in a quest row. The reward loop in Init_QuestSelect stops
	/// filling once this many slots are used, so further rewards are not shown.
	/// </summary>
	private const int QUEST_SELECT_REWARD_MAX = 6;

	// instance
	private static QuestScene mInstance = null;
	/// <summary>
	/// mInstance is assigned in Awake, so this returns the QuestScene that woke most recently.
	/// </summary>
	public static QuestScene Instance { get { return mInstance; } }
	/// <summary>
	/// Static, so the value survives scene reloads. It picks the map prefab (QuestUI_Map_ plus four
	/// digits) and the first hub ID (mMapID * HUB_ID_INTERVAL + 1).
	/// </summary>
	public static int mMapID = 1;
	private bool isInit = false;
	private static bool mIsPlayStartVoice = false;
	/// <summary>
	/// Set from outside this class. Update reads it on frame 20 after Awake, plays the home voice
	/// once outside the tutorial, and clears it.
	/// </summary>
	public static bool IsPlayStartVoice { set { mIsPlayStartVoice = value; } get { return mIsPlayStartVoice; } }
	/// <summary>
	/// Static and cleared by CHubSelect the first time it opens the information window outside the
	/// tutorial, so later HUB_SELECT entries do not reopen it while the process lives.
	/// </summary>
	private static bool mIsAutoOpenInformationWindow = true;

	/// <summary>
	/// Indexed by the integer value of QUEST_STATE; Awake registers one handler for each value
	/// below SIZEOF.
	/// </summary>
	private SydeRel.CStateManager<QuestScene> mFSM;
	private uint mHubID;
	private uint mSectionID;
	private uint mQuestID;
	/// <summary>
	/// Null means no helper. Otherwise it holds one element, the chosen helper's player_uniqid, and
	/// is sent with send_quest_receive.
	/// </summary>
	private ulong[] mHelperID;
	private GameObject mHubGobj;
	public GameObject HubGobj { get { return mHubGobj; } }
	private List<RentalPlayerInfo> rental_player_info;
	private RentalPlayerInfo mHelperInfo;

	/// <summary>
	/// Written by SetQuestState just before each switch. CEventSelect, the ranking popups and
	/// CHubSelect use it to decide where to return or whether to animate the camera.
	/// </summary>
	public QUEST_STATE mPrevQuestState { get; private set; }
	public uint mEventID { get; private set; }

	private string HubSpName { get; set; }
	/// <summary>
	/// Camera centre for the hub map, taken from the hub marked is_next or from an unlocked event
	/// hub. CHubSelect and CHubFocus reset the camera to it.
	/// </summary>
	private Vector2 HubSelectCamPos { get; set; }
	private float HubSelectCamZoom { get; set; }

	private GameObject mUIRootObject;
	public GameObject UIRootObject { get { return mUIRootObject; } }
	private GameObject mUIQuestObject;
	public GameObject UIQuestObject { get { return mUIQuestObject; } }
	private GameObject mMoveRootObject;
	public GameObject MoveRootObject { get { return mMoveRootObject; } }
	private GameObject mNotifyNumber;
	public GameObject NotifyNumber { get { return mNotifyNumber; } }
	private GameObject mCommissionNotifyNumber;
	public GameObject CommissionNotifyNumber { get { return mCommissionNotifyNumber; } }
	private GameObject mMapRootObject;
	public GameObject MapRootObject { get { return mMapRootObject; } }

	private GameObject mHubNextObject;
	private GameObject mHubExclamationObject;
	public GameObject HubNextObject { get { return mHubNextObject; } }
	public GameObject HubScaleAnimObject { get { return mHubScaleAnimObject; } }
	private GameObject mHubScaleAnimObject;

	private GameObject mQuestUIObject;
	public GameObject QuestUIObject { get { return mQuestUIObject; } set { mQuestUIObject = value; } }
	private GameObject mHelperSelectObject;
	public GameObject HelperSelectObject { get { return mHelperSelectObject; } }
	private GameObject mTeamSelectObject;
	public GameObject TeamSelectObject { get { return mTeamSelectObject; } }
	private GameObject mWebViewObject;
	private WebView mWebView;

	/// <summary>
	/// Sized to one element in the Awake atlas callback; Init_RaidCheck configures element 0 for
	/// whichever raid event it handled last.
	/// </summary>
	private GameObject[] mRaidBossBtn;
	private GameObject mMPFBtn;

	/// <summary>
	/// Set in ClickEvent_CloseEvent when the chosen event's first quest is of COLLECTION type; it
	/// makes "back" from quest select return to COLLECTION_EVENT_SELECT instead of EVENT_SELECT.
	/// </summary>
	private bool mIsCollectonQuest;
	/// <summary>
	/// Frame counter from Awake, raised once per Update; the home start voice is tied to the value
	/// 20.
	/// </summary>
	private int mCount;

	private SystemWindow mSysWin = new SystemWindow();
	private FadeBg mFadeBg = new FadeBg();
	public FadeBg GetFadeBg() { return mFadeBg; }


	private string GetBgmName() { return "bgm02_Home"; }


	/// <summary>
	/// Static. Init_QuestCheck reads it to decide whether hub, section and quest are auto-selected,
	/// then resets it to false.
	/// </summary>
	public static bool IsMainQuestClear;
	private RaidBossAppear mRaidBossApper;
	private GameObject _SectionSelectUI = null;
	/// <summary>
	/// Section IDs of the current hub, read in Init_SectionSelect; button index i maps to
	/// mSectionIds[i].
	/// </summary>
	private uint[] mSectionIds;


	private GameObject _EventSelectUI = null;
	private List<uint> _EventIds = new List<uint>();


	private GameObject _CollectionEventSelectUI = null;
	public uint ColectionEventId { get; private set; }


	private GameObject _QuestSelectUI = null;
	private Vector3 _QuestSelectUI_GridBasePos;
	private List<uint> mQuestIds = new List<uint>();


	private GameObject _HelperSelectUI = null;
	private GameObject _TeamSelectUI = null;

	/// <summary>
	/// Set by End_Init_EventBanner and polled by CEventBannerReceive.update, which moves to
	/// MISSION_CHECK and clears it.
	/// </summary>
	private bool isEventBannerLoaded;
	/// <summary>
	/// Index into RaidManager.raid_advance_event_id for the raid event being queried;
	/// Init_RaidCheck advances it and resets it to 0 after the last event.
	/// </summary>
	private int mRaidCheckCount;
	private SlideFadeObject mTopSlideObj;
	private SlideFadeObject mMenuSlideObj;

	/// <summary>
	/// Campaign multipliers from recv_quest_obtain_ratio_r. A value of exactly 1 hides the matching
	/// label in quest rows.
	/// </summary>
	private double QuestExpRate = 1;
	private double QuestJewelRate = 1;
	// 初期化
	private void Awake()
	{
		// The static instance is set before anything else so other code reaching
		// QuestScene.Instance during the loads below sees this object.
		mInstance = this;
		isInit = false;

		// UIルートオブジェクトを取得しておく
		mUIRootObject = transform.FindChild("UIRoot").gameObject;
		mMoveRootObject = transform.FindChild("MoveRoot").gameObject;

		// Tutorial objects are loaded before the state machine starts, since later states register
		// tutorial buttons with TutorialManager running.
		if (TutorialManager.Instance.IsTutorial) {
			TutorialManager.Instance.LoadTutolrialObject ();
		}

		// アプリ管理ゲームオブジェクトを作成しておく
		AppManager.CreateCheck();

		// マスターデータ初期化
		UnitDataManager.Instance.Load ();
		// Master data loads run in sequence here; later steps such as Init_HubSelect and
		// Init_QuestSelect read hub, section, battle, enemy and quest data from these managers.
		AppManager.UpdatePlayerIcon();
		QuestHubManager.Instance.Load ();
		QuestSectionManager.Instance.Load ();
		BattleDataManager.Instance.Load ();
		EnemyDataManager.Instance.Load ();
		QuestManager.Instance.Load ();

		// マップ用カメラ
		Camera cmr = mMoveRootObject.transform.FindChild("Camera").gameObject.GetComponent<Camera>();
		// MapCamera is initialised with the camera under MoveRoot; OnDestroy releases it, and
		// Update drives it in the hub states.
		MapCamera.init(cmr);

		// Quest画面制御状態遷移初期化
		mFSM = new CStateManager<QuestScene>(this, (int)QUEST_STATE.SIZEOF);
		mFSM.add((int)QUEST_STATE.NONE, new CNone());
		mFSM.add((int)QUEST_STATE.PRESENT_RECEIVE, new CPresentReceive());
		mFSM.add((int)QUEST_STATE.FRIEND_CHECK, new CFriendCheck());
		mFSM.add((int)QUEST_STATE.BANNER_RECEIVE, new CEventBannerReceive());
		mFSM.add((int)QUEST_STATE.MISSION_CHECK, new CMissionCheck());
		mFSM.add((int)QUEST_STATE.RAID_CHECK, new CRaidCheck());
		mFSM.add((int)QUEST_STATE.MPF_CHECK, new CMPFCheck());
		mFSM.add((int)QUEST_STATE.QUEST_CHECK, new CQuestCheck());
		mFSM.add((int)QUEST_STATE.LOGIN_CHECK, new CLoginCheck());
		mFSM.add((int)QUEST_STATE.COMMISSION_CHECK, new CCommissionCheck());
		mFSM.add((int)QUEST_STATE.RAID_APPEAR, new CRaidAppear());
		mFSM.add((int)QUEST_STATE.HUB_SELECT, new CHubSelect());
		mFSM.add((int)QUEST_STATE.HUB_FOCUS, new CHubFocus());
		mFSM.add((int)QUEST_STATE.SECTION_SELECT, new CSectionSelect());
		mFSM.add((int)QUEST_STATE.EVENT_SELECT, new CEventSelect());
		mFSM.add((int)QUEST_STATE.COLLECTION_EVENT_SELECT, new CCollectionEventSelect());
		{
			// Handed to the ranking popups as their open action: it slides the popup's PageTitle
			// and MainRoot in through UIFrameIn.
			Action < GameObject > on_popup_end
			= (obj) =>
			{
				UIFrameIn (obj);
			};
			// Close action for the ranking popups: the popup slides out, then the scene returns to
			// mPrevQuestState, the state that was active before the popup opened.
			Action < GameObject > on_popitem_end
			= (obj) =>
			{
				UIFrameOut
				(
					obj,
					() =>
					{
						SetQuestState(mPrevQuestState);
					}
				);
			};
			// Passed as a getter instead of a value, so the popups read ColectionEventId when they
			// need it, after ClickEvent_CloseEvent has set it.
			Func<uint> GetColectionEventId
			= () =>
			{
				return ColectionEventId;
			};

			QuestRankingList rl = new QuestRankingList ();
			rl.Init (mUIRootObject, on_popup_end, on_popitem_end, GetColectionEventId);
			mFSM.add ((int)QUEST_STATE.RANKING_LIST, rl);

			QuestRankingReward rr = new QuestRankingReward ();
			rr.Init (mUIRootObject, on_popup_end, on_popitem_end, GetColectionEventId);
			mFSM.add ((int)QUEST_STATE.RANKING_REWARD, rr);
		}
		mFSM.add((int)QUEST_STATE.QUEST_SELECT, new CQuestSelect());
		mFSM.add((int)QUEST_STATE.HELPER_LIST_GET, new CHelperListGet());
		mFSM.add((int)QUEST_STATE.HELPER_SELECT, new CHelperSelect());
		mFSM.add((int)QUEST_STATE.TEAM_SELECT, new CTeamSelect());
		mFSM.add((int)QUEST_STATE.START_VOICE_WAIT, new CStartVoiceWait());
		mFSM.add((int)QUEST_STATE.QUEST_RECEIVE, new CQuestReceive());

		SetQuestState(QUEST_STATE.NONE);

		// UIベースをアトラスより遅れて読み込みたいので、アトラス取得後にUIベースの読み込み
		{

			// The atlas is requested first and the base UI prefab is built inside the callback, so
			// the UI loads after its atlas. Every field set in this callback, such as
			// mUIQuestObject, mNotifyNumber and mMapRootObject, is null until the callback runs.
			string atlas_path =
			"AssetBundleData/Common/OnMemory/Textures/QuestUI/QuestUI_Atlas_0001/QuestUI_Atlas_0001.png"
			;


			AssetLoadManager.Instance.GetResourceFromAssetbundle(atlas_path,typeof(Texture2D),
				(atlas_obj) => {

					mUIQuestObject = FTBSUtility.createUIGameObject(mUIRootObject, "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_Base.prefab");
					GameObject _tmp = FTBSUtility.FindObject(mUIQuestObject, "Button_present");

					mNotifyNumber = FTBSUtility.FindObject(_tmp, "NotifyNumber");
					GameObject _tmp2 = FTBSUtility.FindObject(mUIQuestObject, "Button_achievement");
					mCommissionNotifyNumber = FTBSUtility.FindObject(_tmp2, "NotifyNumber");

					// Templates that Init_HubSelect clones with NGUITools.AddChild for the "next"
					// marker and the notification badge on each hub.
					mHubNextObject		= (GameObject) FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_HubNext.prefab", typeof(GameObject));
					mHubExclamationObject = (GameObject) FTBSUtility.getResource("AssetBundleData/Common/OnMemory/Prefab/UI/NotifyNumber.prefab", typeof(GameObject));
					mHubScaleAnimObject = (GameObject) FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_HubScaleAnim.prefab", typeof(GameObject));

					//レイドボタンゲットと初期化
					mRaidBossBtn = new GameObject[1];
					// The raid and MPF buttons start hidden; Init_RaidCheck and recv_mpf_check_r
					// show them once an event is found.
					for(int i = 0; i < mRaidBossBtn.Length; i++)
					{
						mRaidBossBtn[i] = FTBSUtility.FindObject (this.gameObject, "RaidEvent_0");
						mRaidBossBtn[i].SetActive(false);
					}

					mMPFBtn = FTBSUtility.FindObject (this.gameObject, "Button_MPF");
					mMPFBtn.SetActive(false);

					mMapRootObject = null;

					//マップ読み込み
					string _map_num  = string.Format("{0:D4}", mMapID);
					// The map prefab name uses mMapID padded to four digits; for example mMapID 1
					// loads QuestUI_Map_0001.prefab. CHubSelect waits for mMapRootObject to be
					// non-null before building hubs.
					mMapRootObject = FTBSUtility.createUIGameObject(mMoveRootObject, ("AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_Map_" + _map_num + ".prefab"));

					// Camera scroll limits are set after the map exists, since they depend on the
					// map content just created.
					MapCamera.setMoveLimit ();
					// ボタンを初期化
					ButtonInit(mUIRootObject);

					// isInit and the first state switch come last, so PRESENT_RECEIVE starts with
					// all UI references in place.
					isInit = true;
					SetQuestState (QUEST_STATE.PRESENT_RECEIVE);

			});
		}

		// Web画面読み込み
		mWebViewObject = FTBSUtility.createUIGameObject(mUIRootObject, "LocalData/Prefab/UI/WebView.prefab");
		// The WebView is created outside the atlas callback, so it exists at once; Update and
		// CHubSelect read mWebView.IsActive from the first frame.
		mWebView = mWebViewObject.GetComponent<WebView>();

		// The home BGM starts only if nothing is playing, so music carried over from the previous
		// scene keeps going.
		if (!CSoundManager.IsPlayingBgm())
		{
			// Bgm開始
			CSoundManager.PlayBgm(GetBgmName());
		}
		mCount = 0;
	}


	// 終了
	void OnDestroy()
	{
		MapCamera.destroy();
	}

	// 更新
	private void Update()
	{
		// Map scrolling runs only while the map is on screen, in HUB_SELECT or HUB_FOCUS.
		if (GetQuestState() == QUEST_STATE.HUB_SELECT || GetQuestState() == QUEST_STATE.HUB_FOCUS)
		{
			// 非アクティブ時かマップが動いているときはスクロールしないようにしておく
			bool is_disable_scrl = GetQuestState() != QUEST_STATE.HUB_SELECT || mSysWin.IsActive() || mWebView.IsActive();
			// 更新
			if(SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial)
			{
				// Input on the map is locked during HUB_FOCUS, while a system window or the
				// WebView is open, and at any point in the tutorial.
				is_disable_scrl = true;
			}
			MapCamera.process(is_disable_scrl);
		}

		// The voice waits until frame 20 after Awake, and is skipped in the tutorial. The flag is
		// cleared so it plays once.
		if (!TutorialManager.Instance.IsTutorial && mIsPlayStartVoice && mCount == 20) {
			PlayHomeStartVoice ();
			mIsPlayStartVoice = false;
		}

		// State update runs after the camera and voice checks each frame; mCount is raised
		// afterwards, so the first Update sees mCount 0.
		mFSM.update();
		mCount++;
	}


	public QUEST_STATE GetQuestState()
	{
		return (QUEST_STATE)mFSM.getState();
	}


	public void SetQuestState(QUEST_STATE state)
	{
		// The outgoing state is saved before the switch. Entering the same state again therefore
		// overwrites mPrevQuestState with that state.
		mPrevQuestState = GetQuestState();

		mFSM.setState((int)state);
	}


	/// <summary>
	/// Auto-select walks the player from hub to section to quest with near-zero animation times.
	/// IsAutoSelect is cleared whenever a new hub or section is on screen, and IsAutoSelectEnd
	/// marks that the auto walk is over.
	/// </summary>
	public bool IsAutoSelect { get; private set; }
	public bool IsAutoSelectEnd { get; private set; }
	public void Init_QuestCheck()
	{
		// Auto-select is allowed only when IsMainQuestClear was set before this screen opened; the
		// tutorial and a pending raid boss appearance switch it off again below.
		IsAutoSelectEnd = !IsMainQuestClear;

		SydeRel.SingletonTemplate<MPFManager>.Instance.IsMPF = false;


		// The five top buttons become visible here; ButtonInit hid them when the UI was built.
		ButtonActive(true);

		// チュートリアル中は自動選択抑制-出現イベントがあるのと演出的に問題が起きるので
		if (SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial) {
			IsAutoSelectEnd = true;
		}

		// When a raid boss appearance is pending, auto-select is switched off so the appearance
		// plays from Init_HubSelect instead of being skipped.
		if( SydeRel.SingletonTemplate<RaidManager>.Instance.raid_boss_appear != null &&
			SydeRel.SingletonTemplate<RaidManager>.Instance.raid_boss_appear.Length != 0)
		{
			IsAutoSelectEnd = true;
		}

		// The flag is consumed here, so the next entry to this screen does not auto-select unless
		// it is set again.
		IsMainQuestClear = false;

		// Offline there is no server, so the reply handler is called directly with null and the
		// flow continues.
		if (AppManager.IsNetOffline) {
			recv_quest_check_r (null);
		} else {
			CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_quest_check ();
		}
	}
	public void recv_quest_check_r(CJsonRecvParamQuestCheckR param)
	{
		// このタイミングでコレクション系をチェック
		// QuestClearLevel情報から演出フラグをたてるので、先にチェックしておく
		QuestManager.Instance.CheckCollectionQuest();

		// A quest check reply moves to LOGIN_CHECK; the param is not read, so the offline null
		// call works.
		SetQuestState(QUEST_STATE.LOGIN_CHECK);
    }

	/// <summary>
	/// Server multipliers are used outside the tutorial. Zero or negative values become 1, which
	/// hides the labels; for example player_exp 1.5 shows the EXP label, while 0 hides it.
	/// </summary>
	public void recv_quest_obtain_ratio_r(CJsonRecvParamQuestObtainRatioR param){
		if (TutorialManager.Instance.IsTutorial) {
			QuestExpRate = 1;
			QuestJewelRate = 1;
		}else{
			QuestExpRate = param.player_exp;
			QuestJewelRate = param.money_free;
	        if(QuestExpRate <= 0){
	            QuestExpRate = 1;
	        }
	        if(QuestJewelRate <= 0) {
	            QuestJewelRate = 1;
	        }
		}
	}
	/// <summary>
	/// Login check reply moves to COMMISSION_CHECK.
	/// </summary>
	public void recv_login_check_once_r(CJsonRecvParamLoginCheckOnceR param)
	{
		SetQuestState(QUEST_STATE.COMMISSION_CHECK);
	}

	/// <summary>
	/// 用語「実績」は「ミッション」に改めます
	/// 受け取る情報が実績 : AchievementRecvData
	/// </summary>
	public void recv_commission_list_r(CJsonRecvParamCommissionListR param)
	{
		// The reply is stored in AchievementRecvData first, because the count below is read from
		// it.
		AchievementRecvData.Instance.recv_commission_list_r(param);
		// 達成数カウント
		int _count = AchievementRecvData.Instance.GetCanRecvRewardValue();
		// The badge on the achievement button shows how many rewards can be claimed;
		// CCommissionCheck reset it to 0 before the request.
		mCommissionNotifyNumber.GetComponent<NotifyNumber>().SetValue(_count);
	}

	/// <summary>
	/// The commission list reply ends the startup check chain and opens the hub map.
	/// </summary>
	public void recv_commission_get_list_r(CJsonRecvParamCommissionGetListR param)
	{
		SetQuestState(QUEST_STATE.HUB_SELECT);
	}


	public void Init_HubSelect()
	{
		// Section data is set up before hub data, in the order used here.
		QuestSectionManager.Instance.Setup();
		QuestHubManager.Instance.Setup();

		// The first hub of the map: with mMapID 2 and HUB_ID_INTERVAL 100 this gives 201.
		int _hub_id = 1;
		_hub_id += (mMapID * HUB_ID_INTERVAL);

		GameObject next_gobj = null;

		// ハブイベント開始演出対応
		GameObject ev_hub_gobj = null;
		QuestHubObject ev_hub_page_cont = null;

		// Starts true; any hub that still needs its unlock animation clears it, so auto-select
		// waits for that animation.
		IsAutoSelect = true;
		// Hubs are found by name, so the map prefab must number its hubs without gaps; the first
		// missing ID ends the loop.
		for (;;)
		{
			// ハブ読み込み
			string _hub_num = string.Format("{0:D3}", _hub_id);
			// The ID is formatted to at least three digits and parsed back to uint; 101 stays 101,
			// and the same text builds the child name "Hub_101".
			uint hid        = uint.Parse(_hub_num);

			Transform tmp_tr = mMapRootObject.transform.FindChild(HUB_PREFIX + _hub_num);
			if (tmp_tr == null)
			{
				break;	// 次が無くなったら終了
			}

			// ハブ制御クラスの取得
			QuestHubManager.HubInfo _hub_info = QuestHubManager.Instance.hub_info[hid];

			// Each hub object must have a "Hub" child button and a QuestHubObject;
			// SafeGetComponent supplies the latter.
			GameObject _hub_parent_gobj = tmp_tr.gameObject;
			GameObject _hub_btn_gobj = _hub_parent_gobj.transform.FindChild("Hub").gameObject;
			QuestHubObject cont = _hub_parent_gobj.SafeGetComponent<QuestHubObject>();

			// ハブの開放状態初期化
			QuestHubObject.STATE cont_state = (_hub_info.is_unlock) ? QuestHubObject.STATE.UNLOCK : QuestHubObject.STATE.LOCK;
			// 未解放演出対応
			if(_hub_info.IsNew() && !SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial)
			{
				// A newly opened hub plays its unlock animation outside the tutorial, and
				// auto-select is cancelled for this pass.
				cont_state = QuestHubObject.STATE.UNLOCK_ANIM;
				IsAutoSelect = false;
			}
			cont.SetState(cont_state);

			// ハブイベント開始演出対応
			if (QuestHubManager.Instance.IsEventHub(hid))
			{
				// If several event hubs exist, the last one found is kept.
				ev_hub_gobj = _hub_btn_gobj;
				ev_hub_page_cont = cont;
			}
			// アクション追加
			UIButtonOnClick btn_cont = _hub_btn_gobj.GetComponent<UIButtonOnClick>();
			// Both handlers check for HUB_SELECT themselves, so presses during other states have
			// no effect.
			btn_cont.onPressEvent  = PressEvent_Hub;
			btn_cont.onClickEvent  = ClickEvent_Hub;

			// ハブ名板初期化
			GameObject _hub_namep_gobj = null;
			// Width stays 0 for event hubs, whose name plates keep their prefab width.
			int _adjusted_width = 0;
			_hub_namep_gobj = _hub_parent_gobj.transform.FindChild("QuestUI_HubNamePlate").gameObject;
			GameObject _hubname_text_gobj = _hub_namep_gobj.transform.FindChild("Label").gameObject;


			UILabelCustom _tmp_wdgt = _hubname_text_gobj.GetComponent<UILabelCustom>();
			_tmp_wdgt.text = QuestHubManager.Instance.GetName(hid);
			if(!QuestHubManager.Instance.IsEventHub(hid))
			{
				// 名前の幅に合わせて名板の幅を調整
				_adjusted_width = _tmp_wdgt.width + 40;
				// Normal hub plates fit the name plus 40 units; a label 180 wide gives a plate 220
				// wide.
				_hub_namep_gobj.GetComponent<UIWidget>().width = _adjusted_width;
			}

			// 次のハブ表記
			if (_hub_info.is_next)
			{
				// The "next" marker tween is raised by half the hub button's height; a button 120
				// high moves both tween ends up by 60.
				UIWidget cc = _hub_btn_gobj.GetComponent<UIWidget>();
				GameObject _hubnext_gobj = NGUITools.AddChild(_hub_parent_gobj, mHubNextObject);
				TweenPosition tween_pos = _hubnext_gobj.GetComponent<TweenPosition>();
				int _wid = (int)cc.height / 2;
				tween_pos.from.y += _wid;
				tween_pos.to.y += _wid;

				// 初期化時にカメラ位置のデフォルト位置を合わせておく
				HubSelectCamPos = _hub_btn_gobj.GetPosition();

				// Kept as the auto-select target and as the tutorial button for the hub step.
				next_gobj = _hub_btn_gobj;

				// The marker is hidden in the tutorial, which uses its own guidance.
				if (TutorialManager.Instance.IsTutorial) {
					_hubnext_gobj.SetActive (false);
				}
				TutorialBtnAdd ("BTN_QUEST_HUB_SELECT", next_gobj);
			}

			// 新着通知アラート
			if(_hub_info.exclamation_count > 0)
			{
				// The badge sits at the hub's local position, moved right by a quarter of the
				// button width and up by a third of its height; for a 160 by 90 button that is 40
				// right and 30 up.
				var btn_root_widget = _hub_btn_gobj.GetComponent<UIWidget>();
				Vector3 pos = _hub_btn_gobj.GetLocalPosition();
				GameObject _hub_nf_gobj = NGUITools.AddChild(_hub_parent_gobj, mHubExclamationObject);
				_hub_nf_gobj.SetLocalPosition(pos);
				_hub_nf_gobj.AddLocalPositionX(btn_root_widget.width / 4);
				_hub_nf_gobj.AddLocalPositionY(btn_root_widget.height / 3);

				_hub_nf_gobj.GetComponent<NotifyNumber>().SetValue(_hub_info.exclamation_count);
				_hub_nf_gobj.SafeGetComponent<UISameScale>();
			}

			// Moves to the next consecutive hub ID for the following pass.
			_hub_id++;
        }

		// 遷移時にハブにフォーカスが合っている場合は、ハブ遷移の場合はカメラ位置変更アニメを描写しない
		if (ev_hub_page_cont != null)
		{
			// An unlocked event hub moves the camera there instead of to the next hub.
			if (ev_hub_page_cont.GetState() == QuestHubObject.STATE.UNLOCK)
			{
				HubSelectCamPos = ev_hub_gobj.GetPosition();
			}
		}

		// 自動クエストフラグが立っている場合は次のクエストを自動フォーカス
		if (!IsAutoSelectEnd && IsAutoSelect && next_gobj != null)
		{
			// ClickEvent_Hub is called as if tapped, which sends the flow on to HUB_FOCUS.
			ClickEvent_Hub(next_gobj);
		}else{
			// リロード時、通常時の浮上ボタンOK
			IsAutoSelectEnd = true;
			// Without auto-select the screen fades in, and a pending raid boss appearance is then
			// played with all buttons disabled.
			AppManager.FadeIn( () => {
				if(SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial) {
					SydeRel.SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.HOME;
				}
				// レイドボス出現演出
				if(
					SydeRel.SingletonTemplate<RaidManager>.Instance.raid_boss_appear != null &&
					SydeRel.SingletonTemplate<RaidManager>.Instance.raid_boss_appear.Length != 0
				)
				{
					// Buttons stay disabled during the raid appearance; CRaidAppear returns to
					// HUB_SELECT when it ends.
					UIButtonOnClick.SetAllActive(false);
					SetQuestState(QUEST_STATE.RAID_APPEAR);
				}
			});
		}
	}


	/// <summary>
	/// ハブのクリックで呼び出されるコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	public void ClickEvent_Hub(GameObject clickObj)
	{
		// Ignored outside HUB_SELECT, so taps during focus or other screens are dropped.
		if (GetQuestState() != QUEST_STATE.HUB_SELECT)
		{
			return;
		}

		// ボタンを非アクティブにしておく
		UIButtonOnClick.SetAllActive(false);

		if (TutorialManager.Instance.IsTutorial) {
			TutorialButtonCancel(new string[] { "BTN_QUEST_HUB_SELECT" });
		}

		// 選択されたボタンのHub名を取得
		GameObject _hub_page_gobj = clickObj.transform.parent.gameObject;
		// The hub's parent object holds the QuestHubObject state and has the "Hub_" plus ID name.
		QuestHubObject _page_cont = _hub_page_gobj.GetComponent<QuestHubObject>();
		// A locked hub plays its unlock animation on tap instead of opening.
		if (_page_cont.GetState() == QuestHubObject.STATE.LOCK)
		{
			// 未開放コントローラーならアニメ演出へ
			_page_cont.SetState(QuestHubObject.STATE.UNLOCK_ANIM);
		}
		else
		{
			// 選択したハブのIDを保存
			mHubID = uint.Parse(_hub_page_gobj.name.Substring(HUB_PREFIX.Length));

			// イベントハブの場合はイベント選択へ以降させる
			if (QuestHubManager.Instance.IsEventHub(mHubID))
			{
				// Event hubs go to the event list, skipping HUB_FOCUS and section select.
				SetQuestState(QUEST_STATE.EVENT_SELECT);
			}
			else
			{
				// バトル背景対応でハブゲームオブジェクトの参照を保存しておく
				mHubGobj = _hub_page_gobj;

				// The tapped sprite name is copied so the section screen and CHubFocus show the
				// same hub image.
				HubSpName = clickObj.GetComponent<UISprite>().spriteName;

				// mHubGobj and HubSpName are set before this switch, because CHubFocus.begin reads
				// both.
				SetQuestState(QUEST_STATE.HUB_FOCUS);
			}
		}
	}


	public void PressEvent_Hub(GameObject clickObj)
	{
		if (GetQuestState() != QUEST_STATE.HUB_SELECT)
		{
			return;
		}

		// A press on a hub in HUB_SELECT calls OffAnyPress on UIButtonOnClick.
		UIButtonOnClick.OffAnyPress();
	}


	/// <summary>
	/// 章の選択へ遷移プロセス
	/// </summary>
	public GameObject SectionSelectUI {
		// Lazy creation: the first get builds the prefab under the UI root, and later gets
		// reactivate it. Every read of this property sets the object active, including reads in
		// CHubFocus and the close callbacks.
		get{
			if( _SectionSelectUI == null) {
				_SectionSelectUI = FTBSUtility.createUIGameObject (mUIRootObject, "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_SectionSelect.prefab");
			} else {
				_SectionSelectUI.SetActive (true);
			}
			return _SectionSelectUI;
		}
		// Setter is empty, so the cached object can only be set by the getter.
		private set {
		}
	}
	public void Init_SectionSelect()
	{
		GameObject _tmp = null;

		// 遷移中にも呼び出されるので呼び出し前に非アクティブにしている場合はここでアクティブ化
		if (SectionSelectUI != null)
		{
			// CHubFocus hides the title and button list while the camera moves, so they are turned
			// back on below.
			SectionSelectUI.SetActive(true);
		}

		GameObject _page_obj = FTBSUtility.FindObject(SectionSelectUI, "PageTitle");
		_page_obj.SetActive(true);

		GameObject _sectin_lst_obj = FTBSUtility.FindObject(SectionSelectUI, "SectionBtnList");
		_sectin_lst_obj.SetActive(true);

		// The back button on the title goes to ClickEvent_SectionListBack, which returns to
		// HUB_SELECT.
		FTBSUtility.SetUIPageTitle(SectionSelectUI, QuestHubManager.Instance.GetName(mHubID), ClickEvent_SectionListBack);

		GameObject _hub_img_obj = FTBSUtility.FindObject(SectionSelectUI, "Hub");
		UISprite compo = _hub_img_obj.GetComponent<UISprite>();
		compo.spriteName = HubSpName;
		compo.MakePixelPerfect();

		// ハブの表示ボタン初期化
		mSectionIds = QuestHubManager.Instance.GetSectionIds(mHubID);

		// Holds the button of the section marked is_next, the target for auto-select.
		GameObject next_section_obj = null;
		IsAutoSelect = true;
		// The layout has five fixed buttons. Hubs with fewer sections hide the rest, and sections
		// past the fifth have no button.
		for (int i = 0; i < 5; i++)
		{
			// 章ボタンの取得
			GameObject btn_gobj = _sectin_lst_obj.transform.FindChild(SECTION_PREFIX + (i + 1)).gameObject;
			if (i >= mSectionIds.Length)
			{
				// 章のデータがない場合は非表示にしておく
				btn_gobj.SetActive(false);
				continue;
			}
			btn_gobj.SetActive(true);

			// A new section clears IsAutoSelect, so auto-select stops at this screen.
			QuestSectionManager.SectionInfo info = QuestSectionManager.Instance.section_info[mSectionIds[i]];

			if( info.IsNew() ) {
				IsAutoSelect = false;
			}

			// コールバック設定
			UIButtonOnClick btn_cont = btn_gobj.GetComponent<UIButtonOnClick>();
			// Locked sections keep the handler but are disabled through SetEnabled, and their
			// label is drawn gray.
			btn_cont.onClickEvent = ClickEvent_SectionDecide;

			// 開放状態初期化
			btn_cont.SetEnabled(info.is_unlock, true);

			// 章の見出し
			GameObject _sect_lbl_gobj = btn_gobj.transform.FindChild("LabelCustom").gameObject;
			UILabelCustom _h1 = _sect_lbl_gobj.GetComponent<UILabelCustom>();
			_h1.text = QuestSectionManager.Instance.GetName(mSectionIds[i]);
			_sect_lbl_gobj.SafeGetComponent<UIWidget>().color = (info.is_unlock) ? Color.white : Color.gray;

			// 次のマークの表示
			_tmp = btn_gobj.transform.FindChild("Next").gameObject;
			_tmp.SetActive(info.is_next);
			// The is_next button is registered for the tutorial area step; later registrations
			// under the same key are ignored by TutorialBtnAdd.
			if (info.is_next)
			{
				next_section_obj = btn_gobj;
				TutorialBtnAdd ("BTN_QUEST_AREA_SELECT",next_section_obj);
			}
			if (TutorialManager.Instance.IsTutorial) {
				_tmp.SetActive (false);
			}

			// 新着の通知
			_tmp = btn_gobj.transform.FindChild("NotifyNumber").gameObject;
			// The badge shows the section's new-item count and is hidden at zero.
			_tmp.SetActive(info.exclamation_count > 0);
			_tmp.GetComponent<NotifyNumber>().SetValue(info.exclamation_count);

			// 演出時間を初期化
			float move_time    = 0.4f;
			// Buttons start one after another: button i starts at i * 0.15 + 0.01 seconds, so
			// button 3 starts at 0.46 s. During auto-select all times drop to about zero so the
			// step passes at once.
			float _start_time = 0.01f;
			float _add_time = 0.15f;
			if (!IsAutoSelectEnd && IsAutoSelect)
			{
				move_time    = 0.01f;
				_start_time = 0.0f;
				_add_time = 0.0f;
			}

			float _start_moving_time = i * _add_time + _start_time;

			// 移動演出
			MoveObject mv_obj = btn_gobj.SafeGetComponent<MoveObject>();
			// Each button flies from the hub image to its own layout position, read before the
			// move starts, so the prefab layout is the end point.
			mv_obj.StartChange(_hub_img_obj.GetLocalPosition(), btn_gobj.GetLocalPosition(), move_time,
				() =>
				{
					btn_gobj.SetLocalPosition(mv_obj.Now());
				},
				() =>
				{
				},
				_start_moving_time,
				Easing.TYPE.EXPONENTIAL_OUT
			);

			// スケール演出
			ScaleObject scl_obj = btn_gobj.SafeGetComponent<ScaleObject>();
			Action on_end_moving = null;
			
			// Only the first button has an end action; when its scale animation ends, the is_next
			// section is opened if auto-select is still on.
			if (i == 0)	// 最初のボタン演出が終わったら自動選択する
			{
				on_end_moving = () =>
				{
					if (!IsAutoSelectEnd && IsAutoSelect)
					{
						if (next_section_obj != null)
						{
							ClickEvent_SectionDecide(next_section_obj);
						}
					}
				};
			}

			scl_obj.StartChange(Vector3.zero, Vector3.one, move_time,
				() =>
				{
					btn_gobj.SetLocalScale(scl_obj.Now());
				},
				on_end_moving,
				_start_moving_time,
				Easing.TYPE.EXPONENTIAL_OUT
			);
		}

		// 自動フォーカスビューじゃないのは演出ないので、ここでリセットをかけておく
		if (!IsAutoSelectEnd && !IsAutoSelect) {
			// リロード時、通常時の浮上ボタンOK
			IsAutoSelectEnd = true;
			// Without auto-select the screen fades in here, since no auto step will continue the
			// flow.
			AppManager.FadeIn( () => {
				
			});
		}
		// The main root slides in over 0.01 seconds while the title uses the normal time, since
		// the buttons have their own move animations.
		UIFrameIn(SectionSelectUI,
			delegate
			{
				if(SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial) {
					SydeRel.SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.AREA_SELECT;
				}
			},
			0.01f
		);
	}

	/// <summary>
	/// 章リストを閉じるときのコールバック
	/// </summary>
	/// <param name="is_decide">If set to <c>true</c> is decide.</param>
	private void ClickEvent_CloseSectionList(bool is_decide)
	{
		// The list slides out first; its end callback picks QUEST_SELECT after a section was
		// chosen, or HUB_SELECT on back.
		UIFrameOut(SectionSelectUI, () => {
			SectionSelectUI.SetActive(false);
			if(is_decide){
				SetQuestState(QUEST_STATE.QUEST_SELECT);
			}else{
				SetQuestState(QUEST_STATE.HUB_SELECT);
			}
		});
	}

	/// <summary>
	/// 各章選択肢クリック時のコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	public void ClickEvent_SectionDecide(GameObject clickObj)
	{
		if (TutorialManager.Instance.IsTutorial) {
			TutorialButtonCancel(new string[] { "BTN_QUEST_AREA_SELECT" });
		}
		// Closing starts before mSectionID is set below; the QUEST_SELECT switch is made in the
		// slide-out end callback, and Init_QuestSelect reads mSectionID.
		ClickEvent_CloseSectionList(true);

		// 選択されたボタンの章のインデックス取得
		int _sect_idx = int.Parse(clickObj.name.Substring(SECTION_PREFIX.Length)) - 1;
		// A button named QuestUI_SectionBtn_3 gives 3 - 1 = 2, the third ID of the hub.
		mSectionID    = mSectionIds[_sect_idx];
	}


	/// <summary>
	/// 章選択を戻るときのコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	public void ClickEvent_SectionListBack(GameObject clickObj)
	{
		ClickEvent_CloseSectionList(false);
	}


	/// <summary>
	/// イベント選択へ遷移プロセス
	/// </summary>
	public List<uint> EventIds
	{
		// Filled by CEventSelect.begin with events that still have active quests; row indexes in
		// the event list index into this list.
		get { return _EventIds; }
		private set { }
	}
	public GameObject EventSelectUI {
		get {
			// Same lazy pattern as SectionSelectUI: built on first get and reactivated on each
			// later get.
			if (_EventSelectUI == null) {
				_EventSelectUI = FTBSUtility.createUIGameObject (mUIRootObject, "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_EventSelect.prefab");
			} else {
				_EventSelectUI.SetActive (true);
			}
			return _EventSelectUI;
		}
		private set {
		}
	}
	public void Init_EventSelect()
	{
		GameObject _tmp = null;

		// The title text here is a string key, unlike the section screen, which passes the hub
		// name.
		FTBSUtility.SetUIPageTitle(EventSelectUI, "QUEST_EVENT_TITLE", ClickEvent_EventBack);

		_tmp = FTBSUtility.FindObject(EventSelectUI, "ScrollView");
		ScrollView list_view = _tmp.GetComponent<ScrollView>();
		list_view.SetPrefab((GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_EventSelect_ScrlItem.prefab", typeof(GameObject)));
		list_view.SetScrollView(EventIds.Count);

		// The scroll view pools a fixed number of rows. Rows beyond ItemNum stay unbound, and each
		// bound row reuses ChangeAct when it is moved to another data index.
		for (int i = 0; i < list_view.GetPoolSize(); i++)
		{
			if(i >= list_view.ItemNum)
			{
				continue;
			}
			ScrollItem item = list_view.GetScrollItemObject (i);
			// The closure captures item, so each pooled row fills itself from the data index it is
			// given.
			item.ChangeAct = (int dataIndex)=>{
				GameObject item_obj = item.gameObject;

				// 表示情報を取得
				uint eid = EventIds[dataIndex];						// イベントId取得
				QuestManager.EventInfo einf = QuestManager.Instance.mEventInfo[eid];

				// ボタンのコールバック初期化
				UIButtonOnClick btn_cont = item_obj.GetComponent<UIButtonOnClick>();
				// The row object's name is its data index, which ClickEvent_EventDecide parses
				// back.
				btn_cont.onClickEvent = ClickEvent_EventDecide;

				// イベント画像の設定
				UITexture cma_contents = item_obj.GetComponent<UITexture>();
				cma_contents.mainTexture = (Texture) FTBSUtility.getResource(("AssetBundleData/Common/OnMemory/Textures/QuestUI/Event/" + einf.img_name), typeof(Texture));
				cma_contents.MakePixelPerfect();

				//残り時間表記
				UILabelCustom time_text = FTBSUtility.FindObject(item.gameObject, "TimeLabel").GetComponent<UILabelCustom>();
				// The first quest's type decides: FULL_TIME events have no countdown label.
				if(QuestManager.Instance.GetMasterInfo(einf.qids[0]).type == QUEST_TYPE.FULL_TIME)
				{
					//常時解放は表示しない
					btn_cont.onUpdate = null;
					time_text.text  = string.Empty;
				}else{
					// The countdown is recomputed on each button update. Negative time shows
					// 00:00:00, a day or more shows the day count plus a suffix, and anything less
					// uses TimeSpan's default format, for example 05:02:09.
					btn_cont.onUpdate = delegate (GameObject obj){
						System.TimeSpan rest_time = QuestManager.Instance.GetEventRestTime (eid);
						if(rest_time.TotalSeconds < 0)
						{
							time_text.text = "00:00:00";
						}else{
							time_text.text = StringManager.Instance.GetString ("QUEST_EVENT_REST");
							if (rest_time.Days >= 1) {
								time_text.text += rest_time.Days + StringManager.Instance.GetString ("QUEST_EVENT_REST_DAY");
							} else {
								time_text.text += rest_time.ToString ();
							}
						}
					};
				}

				GameObject url_btn = FTBSUtility.FindObject(item.gameObject, "Btn");
				// The link button appears only when the event URL is longer than one character;
				// tapping it opens the WebView on the resource URL plus that path.
				url_btn.SetActive(einf.url.Length > 1);
				if (url_btn.activeSelf)
				{
					btn_cont = url_btn.GetComponent<UIButtonOnClick>();
					btn_cont.onClickEvent = (GameObject obj) => {
						WebView wv = mWebViewObject.GetComponent<WebView>();
						wv.SetCaption(einf.event_name);
						wv.SetUrl(Config.mResUrl + "/" + einf.url);
						wv.Open();
					};
				}

				// 新着通知の設定
				_tmp = FTBSUtility.FindObject(item.gameObject, "NotifyNumber");
				_tmp.SetActive(einf.exclamation_count > 0);
				_tmp.GetComponent<NotifyNumber>().SetValue(einf.exclamation_count);
			};
			item.ChangeItem(item.itemDataIndex);
		}
		UIFrameIn(EventSelectUI);
	}


	/// <summary>
	/// 閉じるときのコールバック
	/// </summary>
	/// <param name="is_decide">If set to <c>true</c> is decide.</param>
	public void ClickEvent_CloseEvent(bool is_decide)
	{
		UIFrameOut(EventSelectUI, () => {
			EventSelectUI.SetActive(false);
			// Defaults to QUEST_SELECT; a decided collection event changes it, and back goes to
			// HUB_SELECT.
			QUEST_STATE next_state = QUEST_STATE.QUEST_SELECT;
			if(is_decide){
				// コレクション系かどうかで遷移先を変える処理
				QuestManager.EventInfo _einfo = QuestManager.Instance.mEventInfo[mEventID];
				// The type and event ID come from the event's first quest ID.
				QuestManager.MasterInfo _minfo = QuestManager.Instance.GetMasterInfo(_einfo.qids[0]);
				mIsCollectonQuest = false;
				// Set for every decided event, not only collection ones; the ranking popups and
				// the collection shop request read it.
				ColectionEventId = _minfo.event_id;
				if( _minfo.type == QUEST_TYPE.COLLECTION) {
					mIsCollectonQuest = true;
					next_state = QUEST_STATE.COLLECTION_EVENT_SELECT;
				}
			}else{
				next_state = QUEST_STATE.HUB_SELECT;
			}

			SetQuestState(next_state);
		});
	}


	/// <summary>
	/// 選択クリック時のコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	public void ClickEvent_EventDecide(GameObject clickObj)
	{
		// The row name is its data index; a row named "2" picks EventIds[2].
		int index = int.Parse(clickObj.name);
		mEventID = EventIds[index];
		// A zero section ID marks the event path, so Init_QuestSelect and
		// ClickEvent_CloseQuestSelect use the event's data.
		mSectionID = 0;

		ClickEvent_CloseEvent(true);
	}


	/// <summary>
	/// 戻るクリック時のコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	public void ClickEvent_EventBack(GameObject clickObj)
	{
		ClickEvent_CloseEvent(false);
	}


	/// <summary>
	/// コレクション系ホーム画面へ遷移プロセス
	/// </summary>
	public GameObject CollectionEventSelectUI {
		get {
			if (_CollectionEventSelectUI == null) {
				_CollectionEventSelectUI = FTBSUtility.createUIGameObject (mUIRootObject, "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_CollectionTop.prefab");
				// Ensures the collection screen has a QuestCollectionTop component when first
				// built.
				_CollectionEventSelectUI.SafeGetComponent<QuestCollectionTop> ();
			} else {
				_CollectionEventSelectUI.SetActive (true);
			}
			return _CollectionEventSelectUI;
		}
		private set {
		}
	}

	/// <summary>
	/// コレクション系ホーム画面へ遷移プロセス
	/// </summary>
	public void Init_CollectionEventSelect()
	{
		List<GameEventInfo> ginfo = GameEventManager.Instance.GetGameEventInfo( GAME_EVENT_TYPE.COLLECTION );

		// コレクション交換ショップ一覧を取得
		if (AppManager.IsNetOffline) {
			// Offline, the exchange-info handler is called with null instead of sending a request.
			this.recv_collection_shop_exchange_info_r(null);
		} else {
			// Online, the shop exchange info for ColectionEventId is requested.
			CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_collection_shop_get_exchange_info(ColectionEventId);
		}
	}

	public bool recv_collection_shop_get_exchange_info_r(CJsonRecvParamCollectionShopGetExchangeInfoR param){
		// The screen is built or reactivated through the property, then its top menu opens with
		// two exits: back to EVENT_SELECT or on to QUEST_SELECT.
		QuestCollectionTop ctop = CollectionEventSelectUI.SafeGetComponent<QuestCollectionTop> ();

		// メニューを開く
		ctop.OpenTopMenu (
			()=>{
				SetQuestState(QUEST_STATE.EVENT_SELECT);
			},
			()=>{
				SetQuestState(QUEST_STATE.QUEST_SELECT);
			}
		);

		// Returns true after opening the menu; the param is not read here.
		return true;
	}

	public bool recv_collection_shop_exchange_info_r(CJsonRecvParamCollectionShopExchangeInfoR param){
		QuestCollectionTop ctop = CollectionEventSelectUI.SafeGetComponent<QuestCollectionTop> ();
		// The reply is handed on to the collection top screen.
		ctop.recv_collection_shop_exchange_info_r ( param);
		return true;
	}


	/// <summary>
	/// Item exchange replies also go to the collection top screen.
	/// </summary>
	public bool recv_collection_shop_exchange_item_r(CJsonRecvParamCollectionShopExchangeItemR param){
		QuestCollectionTop ctop = CollectionEventSelectUI.SafeGetComponent<QuestCollectionTop> ();
		ctop.recv_collection_shop_exchange_item_r ( param);
		return true;
	}

	/// <summary>
	/// クエスト選択画面への遷移プロセス
	/// </summary>
	public GameObject QuestSelectUI {
		get {
			// On first build the reward root's local position is read from the quest row prefab
			// and kept in _QuestSelectUI_GridBasePos.
			if (_QuestSelectUI == null) {
				_QuestSelectUI = FTBSUtility.createUIGameObject (mUIRootObject, "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_QuestSelect.prefab");
				// 座標取得
				GameObject tmp = (GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_QuestSelect_ScrlItem.prefab", typeof(GameObject));
				GameObject _qs_rwd_parent = FTBSUtility.FindObject (tmp, "RewardRoot");
				_QuestSelectUI_GridBasePos = _qs_rwd_parent.GetLocalPosition ();

			} else {
				_QuestSelectUI.SetActive (true);
			}
			return _QuestSelectUI;
		}
		private set {
		}
	}


	/// <summary>
	/// クエスト選択へ遷移プロセス
	/// </summary>
	public void Init_QuestSelect()
	{
		// Shared scratch reference; row closures below assign it too, as they run.
		GameObject _tmp = null;

		// 状態初期化
		mHelperID = null;

		// ページに名前を設定
		string page_title = string.Empty;
		// Title source: section name on the section path, event name when mSectionID is 0.
		if (mSectionID != 0)
		{
			page_title = QuestSectionManager.Instance.GetName(mSectionID);
		}
		else
		{
			page_title = QuestManager.Instance.mEventInfo[mEventID].event_name;
		}

		FTBSUtility.SetUIPageTitle(QuestSelectUI, page_title, ClickEvent_QuestBack);

		_tmp = FTBSUtility.FindObject(QuestSelectUI, "ScrollView");
		ScrollView scrl_view = _tmp.GetComponent<ScrollView>();
		scrl_view.SetPrefab(FTBSUtility.getResource(PrefabPathName.QuestUI_QuestSelect_ScrlItem, typeof(GameObject)) as GameObject);

		// Scroll index to jump to after the slide-in; it stays -1 only if no rows exist.
		int next_index = -1;
		// The list is rebuilt on each entry. The section path keeps quests that pass
		// IsActiveQuest; the event path copies qids_active, which CEventSelect already pruned.
		mQuestIds.Clear ();
		if (mSectionID != 0) {
			foreach (uint id in QuestSectionManager.Instance.GetQuestIds (mSectionID)) {
				if (QuestManager.Instance.IsActiveQuest (id)) {
					mQuestIds.Add (id);
				}
			}
		} else {
			mQuestIds.AddRange (QuestManager.Instance.mEventInfo [mEventID].qids_active);
		}

		scrl_view.SetScrollView(mQuestIds.Count);
		// The scroll view stays hidden until the slide-in ends, then it is shown and jumped to
		// next_index.
		scrl_view.SetActive(false);

		// 次のクエストの位置
		next_index = mQuestIds.Count - 1;
		// Rows are bound in order here. next_index starts at Count - 1 and is replaced when a
		// bound row shows the Next marker.
		for (int i = 0; i < scrl_view.GetPoolSize(); i++)
		{
			if(i >= scrl_view.ItemNum)
			{
				continue;
			}
			ScrollItem item = scrl_view.GetScrollItemObject (i);

			// The row closure reads mQuestIds at call time, so it follows list changes on later
			// entries.
			item.ChangeAct = (int dataIndex)=>{
				GameObject item_obj = item.gameObject;

				// 選択ボタンの設定
				GameObject btn = FTBSUtility.FindObject(item_obj, "Btn");

				// 表示情報を取得
				uint qid = mQuestIds[dataIndex];						// クエストId取得
				QuestManager.MasterInfo minfo = QuestManager.Instance.GetMasterInfo(qid);	// Master情報取得
				// quest_info holds clear data kept apart from master data; when it is null the
				// rows use placeholder markers by index.
				LordaNia.CGameClientProtocol.QuestInfo qinfo = null; // 別で管理されているクリア状態データを取得
				if (QuestManager.Instance.quest_info != null)
				{
					qinfo = QuestManager.Instance.quest_info[qid];
				}

				// ボタンのコールバック初期化
				UIButtonOnClick btn_cont = btn.GetComponent<UIButtonOnClick>();
				// The select button's parent is the row, whose name is the data index that
				// ClickEvent_QuestDecide parses.
				btn_cont.onClickEvent = ClickEvent_QuestDecide;


				// クエスト情報の区分け
				UISprite _qt_tp_bg	= FTBSUtility.FindObject (item_obj, "QuestTypeBg").GetComponent<UISprite> ();
				UISprite _qt_tp_ctr = FTBSUtility.FindObject (item_obj, "Category").GetComponent<UISprite> ();
				// Event styling is the default; MAIN gets story sprites and SUB or FREE get free
				// sprites.
				string _qtr_tp_bg = "Questitle_event";
				string _qtr_tp_ctr = "Category_event";
				if( minfo.type == QUEST_TYPE.MAIN) {
					_qtr_tp_bg = "Questitle_story";
					_qtr_tp_ctr = "Category_story";
				} else if (minfo.type == QUEST_TYPE.SUB || minfo.type == QUEST_TYPE.FREE) {
					_qtr_tp_bg = "Questitle_free";
					_qtr_tp_ctr = "Category_free";
				}
				_qt_tp_bg.spriteName = _qtr_tp_bg;
				_qt_tp_ctr.spriteName= _qtr_tp_ctr;

				// 次情報がある場合は出す
				_tmp = FTBSUtility.FindObject(item_obj, "Next");
				if(qinfo != null)
				{
					// Next shows on uncleared MAIN quests, which are also registered for the
					// tutorial quest step.
					_tmp.SetActive(minfo.type == QUEST_TYPE.MAIN && qinfo.is_cleared == 0);
					// チュートリアル用
					if (minfo.type == QUEST_TYPE.MAIN && qinfo.is_cleared == 0)
					{
						TutorialBtnAdd("BTN_QUEST_QUEST_SELECT", btn);	// チュートリアル用のボタン追加
					}
				}else
				{
					// Without clear data, row 0 shows Next, row 1 shows cleared and row 2 shows
					// the badge.
					_tmp.SetActive(dataIndex == 0);
				}
				if (TutorialManager.Instance.IsTutorial)
				{
					_tmp.SetActive(false);
				}
				if (_tmp.activeSelf)
				{
					// The jump index counts from the end of the list: with 5 quests and Next on
					// row 1 the result is 4 - 1 = 3. The Count - 1 default is the same formula for
					// row 0.
					next_index = (mQuestIds.Count - 1) - dataIndex;
				}

				// クリア情報の表記
				_tmp = FTBSUtility.FindObject(item_obj, "clear");
				if(qinfo != null)
				{
					_tmp.SetActive(qinfo.is_cleared != 0);
				}else
				{
					_tmp.SetActive(dataIndex == 1);
				}

				// 新着通知
				_tmp = FTBSUtility.FindObject(item_obj, "NotifyNumber");
				if (qinfo != null)
				{
					// The badge marks uncleared quests that are not MAIN, as an exclamation
					// instead of a number.
					_tmp.SetActive(minfo.type != QUEST_TYPE.MAIN && qinfo.is_cleared == 0);
					_tmp.GetComponent<NotifyNumber>().SetExclamation();
				}else
				{
					_tmp.SetActive(dataIndex == 2);
				}

				// テキストの情報初期化(タイトル
				GameObject title_text = FTBSUtility.FindObject(item_obj, "Quest_title_Label");
				UILabelCustom qts_title = title_text.GetComponent<UILabelCustom>();
				qts_title.text = minfo.name;


				// クエストの難易度表記
				int _lv = 0;
				// The level is the whole-number average of monster levels over all battles;
				// missing battle or monster data is skipped.
				int _qst_cnt = 0;
				foreach (uint bt_id in minfo.battle_id)
				{
					MasterBattleData battle_data = BattleDataManager.Instance.GetBattleData(bt_id);
					if (battle_data == null)
					{
						continue;
					}

					foreach (string mb_id in battle_data.mMonsterId)
					{
						MasterMonsterData monster_data = BattleDataManager.Instance.GetMonsterData(mb_id);
						if (monster_data == null)
						{
							continue;
						}

						_lv += (int)monster_data.mLv;
						_qst_cnt++;
					}
				}
				if ( _qst_cnt > 0 )
				{
					// Integer division truncates: levels 10, 20 and 25 give 55 / 3 = 18. With no
					// monsters the level stays 0.
					_lv /= _qst_cnt;
				}

				// 表記
				GameObject level_text = FTBSUtility.FindObject(item_obj, "Quest_lv_Label");
				UILabelCustom qts_level = level_text.GetComponent<UILabelCustom>();
				qts_level.text = StringManager.Instance.GetString("QUEST_LEVEL")+ _lv;


				// ボスがいる場合はボスの画像を表示する
				_tmp = FTBSUtility.FindObject(item_obj, "BossSprite");
				// The boss is the last battle in the quest; its image shows only when that
				// battle's type is BOSS.
				uint boss_battle_id = minfo.battle_id[minfo.battle_id.Length - 1];
				MasterBattleData boss_battle_data = BattleDataManager.Instance.GetBattleData(boss_battle_id);
				_tmp.SetActive(boss_battle_data.mBattleType == BATTLE_TYPE.BOSS);
				if (_tmp.activeSelf)
				{
					UITexture uitex = _tmp.GetComponent<UITexture>();
					// The texture is cleared first, because the row is pooled and could still show
					// a previous quest's boss while the new image loads.
					uitex.mainTexture = null;
					MasterMonsterData boss_monster_data = BattleDataManager.Instance.GetMonsterData(boss_battle_data.mMonsterId[0]);
					MasterEnemyData boss_emy_data = EnemyDataManager.Instance.GetEnemyData(boss_monster_data.mEnemyId);
					string boss_img_path = "AssetBundleData/Common/Async/Home/Textures/CutIn/" + boss_emy_data.mBossImgName + ".png";
					// The image loads from the asset bundle, and the callback assigns it to the
					// texture captured for this row.
					AssetLoadManager.Instance.GetResourceFromAssetbundle(boss_img_path, typeof(Texture),
						delegate(UnityEngine.Object obj)
						{
							uitex.mainTexture = (Texture) obj;
						}
					);

					_tmp = FTBSUtility.FindObject(_tmp, "BossElement");
					UISprite compo = _tmp.GetComponent<UISprite>();

					string spr_name = string.Empty;
					// The boss element picks an icon sprite; other element values leave the sprite
					// name empty.
					switch (boss_emy_data.mElementType)
					{
						case ELEMENT_TYPE.MOON:
							spr_name = "States_icon_2";
							break;
						case ELEMENT_TYPE.SUN:
							spr_name = "States_icon_1";
							break;
						case ELEMENT_TYPE.STAR:
							spr_name = "States_icon_3";
							break;
						case ELEMENT_TYPE.EARTH:
							spr_name = "States_icon_4";
							break;	
					}
					compo.spriteName = spr_name;
				}


				// テキスト情報初期化(概要)
				GameObject desc_text = FTBSUtility.FindObject(item_obj, "Quest_desc_Label");
				UILabelCustom qts_desc		= desc_text.GetComponent<UILabelCustom>();
				qts_desc.text = minfo.desc;


				// テキスト情報初期化(バトル数)
				GameObject btl_num_text = FTBSUtility.FindObject(item_obj, "Quest_battle_number_Label");
				UILabelCustom qts_battle_num		= btl_num_text.GetComponent<UILabelCustom>();
				// Battle count is the number of battle IDs in the quest.
				qts_battle_num.text = string.Empty + minfo.battle_id.Length;


				// テキスト情報初期化(消費スタミナ)
				GameObject stm_num_text = FTBSUtility.FindObject(item_obj, "Quest_stamina_number_Label");
				UILabelCustom qts_stamina_num		= stm_num_text.GetComponent<UILabelCustom>();
				qts_stamina_num.text = string.Empty + minfo.stamina;

				// 星
				if(qinfo != null)
				{
					// Stars 1 to 3 show when their number is at most clear_rank; clear_rank 2
					// shows two stars. Without clear data the stars are left as they are.
					for ( int star_num = 1; star_num <= 3; star_num++ )
					{
						// クエスト情報の星
						_tmp = FTBSUtility.FindObject(item_obj, QuestUI_QuestSelect_ScrlItemObjName.Get_StarX(star_num));
						// 星ごとのクエストクリアフラグを判断して出す
						_tmp.SetActive( (uint)star_num <= qinfo.clear_rank);
					}
				}

				// 報酬ドロップ率
				_tmp = FTBSUtility.FindObject(item_obj, "DropRate");
				// The drop-rate label shows only above 1.0 and formats the master value into a
				// localized string.
				bool isQuestDropPlus = minfo.drop_rate.ToFloat () > 1.0f;
				_tmp.SetActive(isQuestDropPlus);
				if(isQuestDropPlus){
					UILabelCustom ui = _tmp.GetComponent<UILabelCustom>();
					string format = StringManager.Instance.GetString ("QUEST_SELECT_DROP_RATE");
					ui.text = string.Format (format, minfo.drop_rate);
				}

				// 獲得ジュエルアップキャンペーン中
				bool isAddJewel = false;
				// Both campaign labels are optional in the row prefab, so each is checked for
				// existence first.
				GameObject jewel_text = FTBSUtility.FindObject(item_obj, "JewelRate");
				if (jewel_text) {
					if(QuestJewelRate == 1) {
						jewel_text.SetActive (false);
					}else{
						jewel_text.SetActive (true);
						UILabelCustom jewel_display = jewel_text.GetComponent<UILabelCustom> ();
						string jwl_format = StringManager.Instance.GetString("QUEST_SELECT_JEWEL_RATE");
						jewel_display.text = string.Format (jwl_format, QuestJewelRate);
						isAddJewel = true;
					}
				}
				// 獲得経験値アップキャンペーン中
				_tmp = FTBSUtility.FindObject (item_obj, "ExpRate");
				if (_tmp) {
					// The EXP label hides at a multiplier of exactly 1, as the jewel label does.
					if (QuestExpRate == 1) {
						_tmp.SetActive (false);
					} else {
						_tmp.SetActive (true);
						UILabelCustom exp_display = _tmp.GetComponent<UILabelCustom> ();
						string exp_format = StringManager.Instance.GetString ("QUEST_SELECT_EXP_RATE");
						exp_display.text = string.Format (exp_format, QuestExpRate);

						// 一定倍数もらえる情報が映ったときは、獲得経験値アップキャンペーン中の文字の位置を移動する
						if (isAddJewel) {
							// When both campaign labels show, the EXP label is placed 140 units
							// left of the jewel label so they do not overlap.
							var pos = jewel_text.gameObject.transform.localPosition;
							pos.x -= 140;
							_tmp.gameObject.transform.localPosition = pos;
						}
					}
				}

				// 報酬リストの表示
				var reward_list = QuestManager.Instance.GetRewardListAll(qid);
				// All six slots are hidden first, since pooled rows could still show a previous
				// quest's rewards.
				UnityEngine.GameObject[] reward_item_icon_list = new UnityEngine.GameObject[QUEST_SELECT_REWARD_MAX];
				for( int i2 = 0; i2 < reward_item_icon_list.Length; ++i2)
				{
					reward_item_icon_list[i2] = FTBSUtility.FindObject(item_obj, QuestUI_QuestSelect_ScrlItemObjName.Get_Reward_X(i2 + 1));
					reward_item_icon_list[i2].SetActive(false);
				}
				int r_count = 0;
				foreach(MasterEnemyDrop md in reward_list)
				{
					_tmp = reward_item_icon_list[r_count];
					_tmp.SetActive(true);
					var char_icon = FTBSUtility.FindObject(_tmp, "CharaIconSmall");
					var item_icon = FTBSUtility.FindObject(_tmp, "ItemIconSmall");
					// Unit drops show the character icon and item drops the item icon; other drop
					// types use up a slot with neither icon changed.
					if(md.mDropType == ENEMY_DROP_TYPE.UNIT)
					{

						char_icon.SetActive(true);
						item_icon.SetActive(false);
						UnitDataManager.SetupIcon(md.mDropId, char_icon, null);
					}
					else if (md.mDropType == ENEMY_DROP_TYPE.ITEM)
					{
						char_icon.SetActive(false);
						item_icon.SetActive(true);
						ItemDataManager.SetupIcon(md.mDropId, item_icon);
					}
					r_count++;
					// Stops after QUEST_SELECT_REWARD_MAX slots, so a seventh reward is not shown.
					if(r_count >= QUEST_SELECT_REWARD_MAX) 
					{
						break;
					}
				}
			};

			item.ChangeItem(item.itemDataIndex);
		}
		// This is where the auto-select walk ends: it is marked done and the screen fades in.
		if (!IsAutoSelectEnd) {
			// リロード時、通常時の浮上ボタンOK
			IsAutoSelectEnd = true;
			AppManager.FadeIn( () => {

			});
		}
		// The list is shown and jumped to the next quest after the title slide ends, then the
		// tutorial is told the quest step was reached.
		UIFrameIn(QuestSelectUI, () => {
			scrl_view.SetActive(true);
			if (next_index >= 0) {
				scrl_view.JumpIndex(next_index);
			}
			// チュートリアル中のクエスト選択にきたフラグ
			if (TutorialManager.Instance.IsTutorial) {
				TutorialManager.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.QUEST_SELECT;
			}
		});
	}


	/// <summary>
	/// クエスト選択を閉じるときのコールバック
	/// </summary>
	/// <param name="is_decide">If set to <c>true</c> is decide.</param>
	public void ClickEvent_CloseQuestSelect(bool is_decide)
	{
		UIFrameOut(QuestSelectUI, () => {
			QuestSelectUI.SetActive(false);

			// Back goes to section select on the section path and event select on the event path,
			// or to the collection top for collection events.
			QUEST_STATE next_state = mSectionID != 0 ? QUEST_STATE.SECTION_SELECT : QUEST_STATE.EVENT_SELECT;
			if (next_state == QUEST_STATE.EVENT_SELECT && mIsCollectonQuest == true )
			{
				next_state = QUEST_STATE.COLLECTION_EVENT_SELECT;
			}

			// Deciding goes on to HELPER_LIST_GET.
			SetQuestState(is_decide ? QUEST_STATE.HELPER_LIST_GET : next_state);
		});
	}


	/// <summary>
	/// クエスト選択肢クリック時のコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	public void ClickEvent_QuestDecide(GameObject clickObj)
	{
		if (TutorialManager.Instance.IsTutorial)
		{
			TutorialButtonCancel(new string[]{ "BTN_QUEST_QUEST_SELECT" });
		}

		// 選択されたクエストIDを取得
		int __idx = int.Parse(clickObj.transform.parent.gameObject.name);
		// The tapped button's parent row name is the index into mQuestIds.
		mQuestID = mQuestIds[__idx];

		QuestManager.MasterInfo info = QuestManager.Instance.GetMasterInfo(mQuestID);

		// ユニット所持数の上限確認
		int cost_num = UnitDataManager.Instance.GetHaveNum() - (int)PlayerData.Instance.MaxUnit;
		// Over the unit limit, a dialog offers the shop, merge or sell; for example 105 units with
		// MaxUnit 100 puts 5 into the message.
		if( cost_num > 0)
		{
			string cost_msg = StringManager.Instance.GetString("QUEST_UNIT_LIMIT");
			string cost_ex	= StringManager.Instance.GetString("QUEST_UNIT_LIMIT_EX");
			string cost_mix = StringManager.Instance.GetString("QUEST_UNIT_LIMIT_MIX");
			string cost_sell = StringManager.Instance.GetString("QUEST_UNIT_LIMIT_SELL");

			// The excess count replaces the <unit_num> token in the localized message.
			cost_msg = cost_msg.Replace("<unit_num>", string.Empty + cost_num);

			mSysWin.Open("", cost_msg, cost_ex, ()=>{
				AppManager.LoadLevel("ShopScene");
				return true;
			}, 
				cost_mix, () => 
				{
					//合成選択画面へ
					UnitScene.StartState = UnitScene.UNIT_STATE.STRENGTH_SELECT_BASE;
					AppManager.LoadLevel("UnitScene");
					return true;
				}, 
				cost_sell, () => 
				{
					//売却選択画面へ
					UnitScene.StartState = UnitScene.UNIT_STATE.SELL;
					AppManager.LoadLevel("UnitScene");
					return true;
				});

		}
		else
		{
			// Owned equipment is counted next; a null list counts as zero items.
			List<ItemDataManager.HaveInfo> equip_lst = ItemDataManager.Instance.GetHaveInfo (ITEM_KIND.EQUIP);
			int inv_num = 0;
			if (equip_lst != null) {
				inv_num = equip_lst.Count;
			}
			int num = inv_num - (int)PlayerData.Instance.MaxItem;
			// Over the equipment limit, a dialog offers the shop or the item sell screen, with
			// <equip_num> replaced by the excess.
			if (num > 0) {
				string msg = StringManager.Instance.GetString ("QUEST_EQUIP_LIMIT");
				string ex  = StringManager.Instance.GetString ("QUEST_EQUIP_LIMIT_EX");
				string sell = StringManager.Instance.GetString ("QUEST_EQUIP_LIMIT_SELL");

				msg = msg.Replace("<equip_num>", string.Empty + num);

				mSysWin.Open("", msg, ex, ()=>{
					AppManager.LoadLevel("ShopScene");
					return true;
				},
					sell, () => {
					//売却選択画面へ
					ItemScene.StartState = ItemScene.STATE.MENU_SELL;
					AppManager.LoadLevel("ItemScene");
					return true;
				});

			} else {
				bool shop = true;
				// スタミナが足りなかったら別画面へ
				if (PlayerData.Instance.NowStamina < info.stamina) {
					// スタミナ不足のエラー
					string msg = StringManager.Instance.GetString ("QUEST_STAMINA_CURE_ERROR");
					string btn2 = StringManager.Instance.GetString ("COMMON_SHOP");
					string btn3 = StringManager.Instance.GetString ("COMMON_ITEM");
					string btn4 = StringManager.Instance.GetString ("LOCAL_STARTUP_DIALOG_NO");
					if (PlayerData.Instance.MoneyType3 >= 100) {
						msg = string.Format(StringManager.Instance.GetString("QUEST_STAMINA_CURE"), (int)HUB_ID_INTERVAL);
						btn2 = StringManager.Instance.GetString ("COMMON_SHOP");
						shop = false;
					} else {
						shop = true;
					}
					shop = true;
					// Low-stamina dialog: the first button opens the shop when shop is true, the
					// second opens the item scene, the third just closes.
					mSysWin.Open("", msg,
						btn2, () => {
							if(shop) {
								AppManager.LoadLevel("ShopScene");
							}else{
								// 回復アイテム購入
								CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_shop_buy(1, 1);
								ClickEvent_CloseQuestSelect(true);
							}
							return true;
						},
						btn3, () => {
							AppManager.LoadLevel("ItemScene");
							return true;
						},
						btn4, () => {
							return true;
						}
					);
				}else{
					// Unit, equipment and stamina checks all passed, so quest select closes toward
					// HELPER_LIST_GET.
					ClickEvent_CloseQuestSelect(true);
				}
			}
		}

	}

	/// <summary>
	/// 戻るクエスト選択肢クリック時のコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	public void ClickEvent_QuestBack(GameObject clickObj)
	{
		ClickEvent_CloseQuestSelect(false);
	}

	/// <summary>
	/// ヘルパー選択へ遷移プロセス
	/// </summary>
	public void Init_HelperListGet()
	{
		// Once the helper screen exists, its list is reused and no new request is sent.
		if (_HelperSelectUI != null)
		{
			SetQuestState(QUEST_STATE.HELPER_SELECT);
		}
		else
		{
			// Offline, the helper list is set to null and the reply handlers are called directly,
			// so the helper screen shows dummy rows.
			if (AppManager.IsNetOffline)
			{
				// オフライン
				if (TutorialManager.Instance.IsTutorial && SydeRel.SingletonTemplate<TutorialManager>.Instance.GetState () == TutorialManager.TUTORIAL_STATE.TUTORIAL_QUEST_SELECT1 ) {
					// チュートリアル時
					rental_player_info = null;
					// During the quest-select tutorial step the tutorial reply is used; otherwise
					// the normal one.
					recv_tutorial_get_rental_player_r(null);
				} else {
					// チュートリアル終了後
					rental_player_info = null;
					recv_player_get_rental_r(null);
				}
			}
			else
			{
				// オンライン
				if (TutorialManager.Instance.IsTutorial && SydeRel.SingletonTemplate<TutorialManager>.Instance.GetState () == TutorialManager.TUTORIAL_STATE.TUTORIAL_QUEST_SELECT1) {
					// チュートリアル時
					CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_tutorial_get_rental_player();
				} else {
					// オンライン時
					CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_player_get_rental();
				}
			}
		}
	}

	/// <summary>
	/// ヘルパー一覧取得正常時のコールバック
	/// プレイヤー情報
	/// </summary>
	/// <param name="param">Parameter.</param>
	public void recv_player_get_rental_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerGetRentalInfoR param)
	{
		// 優先で表示したいヘルパーを上にあげる
		rental_player_info = new List<RentalPlayerInfo>();
		// Two passes: relation type 2 entries first, then the rest, each in server order. [A(1),
		// B(2), C(3)] becomes [B, A, C].
		foreach(RentalPlayerInfo n in param.rental_player_info)
		{
			if(n.player_relation_type == 2)
			{
				//Favoriteの時だけ
				rental_player_info.Add(n);
			}
		}
		foreach(RentalPlayerInfo n in param.rental_player_info){
			if(n.player_relation_type != 2)
			{
				//favorite以外の時だけ
				rental_player_info.Add(n);
			}
		}
	}

	/// <summary>
	/// ヘルパー一覧取得正常時のコールバック
	/// </summary>
	/// <param name="param">Parameter.</param>
	public void recv_player_get_rental_r(CJsonRecvParamPlayerGetRentalR param)
	{
		// This reply only changes state; the helper rows come from rental_player_info as last
		// filled.
		SetQuestState(QUEST_STATE.HELPER_SELECT);
	}

	/// <summary>
	/// ヘルパー一覧取得正常時のコールバック
	/// </summary>
	/// <param name="param">Parameter.</param>
	public bool recv_tutorial_get_rental_player_r(CJsonRecvParamTutorialGetRentalPlayerR param)
	{
		// The tutorial reply also goes straight to HELPER_SELECT.
		SetQuestState(QUEST_STATE.HELPER_SELECT);
		return true;
	}

	/// <summary>
	/// チュートリアル用ヘルパー情報取得時のコールバック
	/// </summary>
	/// <param name="param">Parameter.</param>
	public bool recv_tutorial_get_rental_player_info_r(CJsonRecvParamTutorialGetRentalPlayerInfoR param)
	{
		// チュートリアル時は固定とする
		RentalPlayerInfo[] tutorial_rental_player_info = new RentalPlayerInfo[param.player_summary_info.Length];
		// Tutorial helpers are built from the summaries with relation type 1, zero friend points
		// and not favourite.
		tutorial_rental_player_info.Length.Times (t => {
			tutorial_rental_player_info [t] = new RentalPlayerInfo ();
			tutorial_rental_player_info [t].friend_point = 0;
			tutorial_rental_player_info [t].is_favorite = 0;
			tutorial_rental_player_info [t].player_relation_type = 1;
			tutorial_rental_player_info [t].player_summary_info = param.player_summary_info [t];
		});
		// A new list replaces any earlier one, so helpers from a previous request are dropped.
		this.rental_player_info = new List<RentalPlayerInfo>();
		this.rental_player_info.AddRange (tutorial_rental_player_info);
		return true;
	}

	public GameObject HelperSelectUI {
		get {
			// Built on first get and reactivated later. Init_HelperListGet checks the backing
			// field, so a built screen skips the helper request.
			if( _HelperSelectUI == null) {
				_HelperSelectUI = FTBSUtility.createUIGameObject (mUIRootObject, "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_HelperSelect.prefab");
			} else {
				_HelperSelectUI.SetActive (true);
			}
			return _HelperSelectUI;
		}
		private set {
		}
	}

	/// <summary>
	/// ヘルパー選択へ遷移プロセス
	/// </summary>
	public void Init_HelperSelect()
	{
		// Buttons are disabled until UIFrameIn re-enables them at the end of its title slide.
		GameObject _tmp = null;

		//　ボタンを非アクティブにしておく
		UIButtonOnClick.SetAllActive(false);

		FTBSUtility.SetUIPageTitle(HelperSelectUI, "QUEST_BACKER_SELECT", ClickEvent_HelperBack);

		_tmp = FTBSUtility.FindObject(HelperSelectUI, "ScrollView");
		ScrollView list_view = _tmp.gameObject.GetComponent<ScrollView>();
		list_view.SetPrefab(FTBSUtility.getResource(PrefabPathName.QuestUI_HelperSelect_ScrlItem, typeof(GameObject)) as GameObject);
		// オフラインの場合はダミーの数だけ表示する
		list_view.SetScrollView(rental_player_info != null ? rental_player_info.Count : QuestSectionManager.Instance.GetQuestIds(1).Length);

		// The row count set just above is the helper list size, or, when the list is null, the
		// number of quest IDs in section 1 as a dummy count.
		for (int i = 0; i < list_view.GetPoolSize(); i++)
		{
			if(i >= list_view.ItemNum)
			{
				continue;
			}
			ScrollItem item = list_view.GetScrollItemObject (i);
			item.ChangeAct = (int dataIndex)=>{
				GameObject item_obj = item.gameObject;
				RentalPlayerInfo rent_info = null;
				if (rental_player_info != null)
				{
					// With a null list, rent_info stays null and the row shows dummy values.
					rent_info = rental_player_info[dataIndex];
				}

				// ボタンのコールバック初期化
				UIButtonOnClick btn_cont = item_obj.GetComponent<UIButtonOnClick>();
				btn_cont.onClickEvent = ClickEvent_HelperDecide;

				// 名前の設定
				GameObject _text_obj = item_obj.transform.FindChild("Quest_friendname_Label").gameObject;
				UILabelCustom ui = _text_obj.GetComponent<UILabelCustom>();
				// Dummy names count from 1: row 0 shows the prefix plus "1".
				if(
					rent_info != null
				) {
					ui.text = rent_info.player_summary_info.player_name;
				}else{
					// ダミーで名前設定
					ui.text = "ユーザー名" + ( dataIndex + 1 );
				}

				// アイコンの設定
				_tmp = item_obj.transform.FindChild("CharaIconSmall").gameObject;
				// The icon is set only for a real helper, from a UnitInfo built out of the rental
				// data, and shows the leader's level.
				if (rent_info != null)
				{
					UnitInfo helper_unit = UnitDataManager.GetInfo_HelperToUnit(rent_info);
					UnitIcon helper_icon = UnitDataManager.SetupIcon(helper_unit, _tmp, null);
					helper_icon.SetLv(rent_info.player_summary_info.leader_unit_level);
				}

				// ユーザー情報設定(プレイヤーレベル
				GameObject _b = item_obj.transform.FindChild ("Quest_lv_Label").gameObject;
				_b = _b.transform.FindChild ("Quest_guildlv_number_Label").gameObject;
				ui = _b.GetComponent<UILabelCustom> ();
				if (rent_info != null) {
					ui.text = string.Empty + rent_info.player_summary_info.player_level;
				} else {
					// Dummy level is 128 plus the row index.
					ui.text = string.Empty + (128 + dataIndex);
				}

				// ユーザー情報設定(友情ポイント)
				{
					GameObject f_par_obj = item_obj.transform.FindChild ("Quest_friendpoint1_Label").gameObject;
					// The first friend-point label shows for relation type 2 (and for dummy rows,
					// with 15); the second shows for other types (not for dummy rows).
					f_par_obj.SetActive (rent_info != null ? rent_info.player_relation_type == 2 : true);
					if (f_par_obj.activeSelf) {
						_b = f_par_obj.transform.FindChild ("point_Label").gameObject;
						ui = _b.GetComponent<UILabelCustom> ();
						string f_point = rent_info != null ? string.Empty + rent_info.friend_point : "15";
						string fr_str = StringManager.Instance.GetString ("QUEST_FRIEND_POINT");
						ui.text = fr_str.Replace ("<friend_point>", f_point);
					}

					f_par_obj = item_obj.transform.FindChild ("Quest_friendpoint2_Label").gameObject;
					f_par_obj.SetActive (rent_info != null ? rent_info.player_relation_type != 2 : false);
					if (f_par_obj.activeSelf) {
						_b = f_par_obj.transform.FindChild ("point_Label").gameObject;
						ui = _b.GetComponent<UILabelCustom> ();
						string f_point = rent_info != null ? string.Empty + rent_info.friend_point : "5";
						string fr_str = StringManager.Instance.GetString ("QUEST_FRIEND_POINT");
						ui.text = fr_str.Replace ("<friend_point>", f_point);
					}
				}
				// ユーザー情報設定(リーダー
				if (rent_info != null)
				{
					// The helper's leader unit is built from its ID and levels so its leader skill
					// can be shown; helper_info decides whether the description is visible.
					UnitData leader = UnitDataManager.CreateUnitData(rent_info.player_summary_info.leader_unit_id, rent_info.player_summary_info.leader_unit_level, rent_info.player_summary_info.leader_unit_special_level, 0, null);

					if (leader != null)
					{
						_b = item_obj.transform.FindChild("Quest_leader").gameObject;
						SetSkillNameAndDesc(_b, leader.SkillData, rent_info);
					}
				}
			};

			item.ChangeItem(item.itemDataIndex);

			// チュートリアル用のボタンリストの追加
			if (TutorialManager.Instance.IsTutorial)
			{
				// In the tutorial each bound row is added under one key, so all helper rows can be
				// unlocked or locked together.
				TutorialBtnListAdd("BTN_QUEST_HELPER_SELECT", item.gameObject);
			}
		}

		// チュートリアル中のヘルパー選択画面にフラグ
		UIFrameIn(HelperSelectUI, () => {
			if (TutorialManager.Instance.IsTutorial) {
				TutorialManager.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.HELPER_SELECT;
			}
		});
	}
	/// <summary>
	/// ヘルパー選択を閉じるときのコールバック
	/// </summary>
	/// <param name="is_decide">If set to <c>true</c> is decide.</param>
	public void ClickEvent_CloseHelperSelect(bool is_decide)
	{
		UIFrameOut(HelperSelectUI, () => {
			HelperSelectUI.SetActive(false);
			// Deciding goes on to TEAM_SELECT; back returns to QUEST_SELECT.
			SetQuestState(is_decide ? QUEST_STATE.TEAM_SELECT : QUEST_STATE.QUEST_SELECT);
		});
	}

	/// <summary>
	/// ヘルパー選択肢クリック時のコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	public void ClickEvent_HelperDecide(GameObject clickObj)
	{
		// チュートリアル中はボタンを押下不可にする
		if (TutorialManager.Instance.IsTutorial)
		{
			TutorialButtonCancel(new string[]{ "BTN_QUEST_HELPER_SELECT" });
		}

		// ヘルパー一覧がない場合はヘルパーなし
		if (rental_player_info != null) {
			// The row name is the index into rental_player_info.
			int index = int.Parse (clickObj.name);
			RentalPlayerInfo rnt_info = rental_player_info [index];
			mHelperID = new ulong[1];
			mHelperID[0] =rnt_info.player_summary_info.player_uniqid;
			// mHelperInfo is kept for the team screen and for QuestManager.HelperInfo in
			// Init_QuestReceive.
			mHelperInfo = rnt_info;
		} else {
			// With no helper list, no helper ID is sent with the quest.
			mHelperID = null;
		}

		ClickEvent_CloseHelperSelect(true);
	}

	/// <summary>
	/// 戻るヘルパー選択肢クリック時のコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	public void ClickEvent_HelperBack(GameObject clickObj)
	{
		ClickEvent_CloseHelperSelect(false);
	}

	public GameObject TeamSelectUI {
		get {
			// Built on first get and reactivated later.
			if( _TeamSelectUI == null) {
				_TeamSelectUI = FTBSUtility.createUIGameObject (mUIRootObject, "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_TeamSelect.prefab");
			} else {
				_TeamSelectUI.SetActive (true);
			}
			return _TeamSelectUI;
		}
		private set {
		}
	}
	/// <summary>
	/// チームセレクトへ遷移プロセス
	/// </summary>
	public void Init_TeamSelect()
	{
		GameObject _tmp = null;
	
		// ボタンを非アクティブにしておく
		UIButtonOnClick.SetAllActive(false);

		// Title is the chosen quest's name.
		FTBSUtility.SetUIPageTitle(TeamSelectUI, QuestManager.Instance.GetMasterInfo(mQuestID).name, ClickEvent_TeamBack);
	
		_tmp = FTBSUtility.FindObject(TeamSelectUI, "Btn");
		UIButtonOnClick btnOK = _tmp.gameObject.GetComponent<UIButtonOnClick>();
		// "=" replaces the handler on each visit, since Init_TeamSelect runs on every TEAM_SELECT
		// entry.
		btnOK.onClickEvent = ClickEvent_TeamDecide;
	
		// チーム表示
		{
			_tmp = FTBSUtility.FindObject(TeamSelectUI, "ScrollView");
			ScrollView scrl_view = _tmp.gameObject.GetComponent<ScrollView>();
			scrl_view.SetPrefab(FTBSUtility.getResource(PrefabPathName.QuestUI_TeamSelect_ScrlItem, typeof(GameObject)) as GameObject);

			// The team list has five pages.
			int team_count = 5;
			scrl_view.SetScrollView(team_count);

			// The page that settles in the centre becomes PlayerData.MainTeamId, so the chosen
			// team is stored as the player swipes.
			scrl_view.OnGridCenterStart = () => 
			{
				PlayerData.Instance.MainTeamId = (uint)scrl_view.CurrentIdx;
			};

			// Opens on the saved main team.
			scrl_view.JumpIndex((int)PlayerData.Instance.MainTeamId);

			for (int i = 0; i < scrl_view.GetPoolSize(); i++)
			{
				if(i >= scrl_view.ItemNum)
				{
					continue;
				}
				ScrollItem item = scrl_view.GetScrollItemObject (i);
				item.ChangeAct = (int dataIndex)=>{
					// The helper is passed to each page, so GetTeamUnitInfo can include the helper
					// in the team.
					SetTeamUI(dataIndex, item.gameObject, scrl_view.ItemNum, null, mHelperInfo);
				};
				item.ChangeItem(item.itemDataIndex);
			}

			// チュートリアル用
			if (TutorialManager.Instance.IsTutorial) {
				// Swiping is locked in the tutorial.
				scrl_view.SetScrollActive (false);
			}
		}
		
		// ボス情報の初期化
		{
			QuestManager.MasterInfo info = QuestManager.Instance.GetMasterInfo(mQuestID);
			// ボスセット設定
			_tmp = FTBSUtility.FindObject(TeamSelectUI, "BossSprite");
			// Boss display as in the quest list: last battle, BOSS type only, image loaded by
			// asset bundle.
			uint boss_battle_id = info.battle_id[info.battle_id.Length - 1];
			MasterBattleData boss_battle_data = BattleDataManager.Instance.GetBattleData(boss_battle_id);
			_tmp.SetActive(boss_battle_data.mBattleType == BATTLE_TYPE.BOSS);
			if (_tmp.activeSelf)
			{
				UITexture uitex = _tmp.GetComponent<UITexture>();
				uitex.mainTexture = null;
				MasterMonsterData boss_monster_data = BattleDataManager.Instance.GetMonsterData(boss_battle_data.mMonsterId[0]);
				MasterEnemyData boss_emy_data = EnemyDataManager.Instance.GetEnemyData(boss_monster_data.mEnemyId);
				string boss_img_path = "AssetBundleData/Common/Async/Home/Textures/CutIn/" + boss_emy_data.mBossImgName + ".png";
				AssetLoadManager.Instance.GetResourceFromAssetbundle(boss_img_path, typeof(Texture),
					delegate(UnityEngine.Object obj)
					{
						uitex.mainTexture = (Texture) obj;
					}
				);

				_tmp = FTBSUtility.FindObject(_tmp, "BossElement");
				UISprite compo = _tmp.GetComponent<UISprite>();

				string spr_name = string.Empty;
				switch (boss_emy_data.mElementType)
				{
					case ELEMENT_TYPE.MOON:
						spr_name = "States_icon_2";
						break;
					case ELEMENT_TYPE.SUN:
						spr_name = "States_icon_1";
						break;
					case ELEMENT_TYPE.STAR:
						spr_name = "States_icon_3";
						break;
					case ELEMENT_TYPE.EARTH:
						spr_name = "States_icon_4";
						break;	
				}
				compo.spriteName = spr_name;
			}
		}

		// After the slide-in the start button is registered for the tutorial start step.
		UIFrameIn(TeamSelectUI,
			delegate {
				TutorialBtnAdd("BTN_QUEST_QUEST_START", btnOK.gameObject);	// チュートリアル用のボタン追加
				// チュートリアル中のスタート画面に来た判定処理
				if(SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial) {
					SydeRel.SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.QUEST_START;
				}
			}
		);
	}

	/// <summary>
	/// チームUIをセットするところ
	/// </summary>
	public static void SetTeamUI(int i, GameObject item_obj, int item_num, Action<GameObject> click_unit_icon = null, RentalPlayerInfo helper_info = null)
	{
		// Fills one team page. i is the zero-based team number, item_num is the page count, and
		// click_unit_icon is attached to unit and empty slots when given.
		GameObject _tmp = null;

		// The slot array comes from the team data plus the helper; a null entry is an empty slot.
		UnitInfo[] _info = UnitDataManager.Instance.GetTeamUnitInfo((uint)i, helper_info);

		UnitData[] _ud = new UnitData[_info.Length];

		// チーム番号部分表示
		_tmp = item_obj.transform.FindChild("Quest_team_pagenow_Label").gameObject;
		UILabelCustom tname = _tmp.GetComponent<UILabelCustom>();
		// Page label, for example i 1 of 5 shows "2/5".
		tname.text = string.Empty + (i + 1) + "/" + item_num;

		// ユニットデータ作成
		for (int j = 0; j < _info.Length; j++)
		{
			// UnitData is built for each slot for the totals below; null slots can give null
			// UnitData, which the loops skip.
			_ud[j] = UnitDataManager.CreateUnitData(_info[j]);
		}

		for(int j = 0; j < _info.Length; j++)
		{
			Transform icon_tr = item_obj.transform.FindChild("CharaIcon_" + (j + 1));
			// Slots without a matching CharaIcon child are skipped.
			if(icon_tr == null)
			{
				continue;
			}
			var char_icon = icon_tr.gameObject;
			char_icon.SetActive(true);

			// チームユーザー状態の適用
			if(
				PlayerData.Instance.team_info == null
			)
			{
				// With no team info the icon is left active without data.
				continue;
			}

			if( _info[j] == null )
			{
				char_icon.SetActive(false);
			}
			else
			{
				UnitIcon ui = UnitDataManager.SetupIcon (_info [j], char_icon);

				// リーダー
				if (j == 0) {
					// Slot 0 is marked leader and slot 4 support.
					ui.SetLeader ();
				}
				// サポート
				if (j == 4) {
					ui.SetSupport ();
				}

				// Icon taps go to the caller's handler when one is given; the quest team screen
				// passes none.
				if (click_unit_icon != null) {
					UIButtonOnClick btn = char_icon.GetComponent<UIButtonOnClick> ();
					btn.onClickEvent = click_unit_icon;
				}
			}
		}

		// チーム情報 空表示
		if (helper_info == null) {
			// Without a helper, each empty-slot button forwards taps to click_unit_icon.
			for (int j2 = 0; j2 < _info.Length; j2++) 
			{
				Transform none_tr = item_obj.transform.FindChild (UnitUI_Top_ScrlItemObjName.Get_CharaNone_X (j2 + 1));
				if (none_tr == null) {
					continue;
				}

				var chara_none = none_tr.gameObject;
				UIButtonOnClick btn = chara_none.GetComponent<UIButtonOnClick> ();

				// The delegate reads click_unit_icon when tapped and calls it through the Call
				// extension.
				btn.onClickEvent = delegate(GameObject clickObj) {
					click_unit_icon.Call(clickObj);
				};

				// チュートリアル中ユニットグリットの空追加
				if (TutorialManager.Instance.IsTutorial && UnityEngine.Application.loadedLevelName == "UnitScene" && j2 == 1) {
					UnitScene.Instance.TutorialBtnListAdd ("BTN_UNIT_TEAM_SELECT_LIST", chara_none); // チュートリアル用リストに登録
				}
			}
		}

		// Skill and stat labels need team info, so the rest is skipped without it.
		if (PlayerData.Instance.team_info == null)
		{
			return;
		}

		// リーダースキル
		if (_ud[0] != null)
		{
			// Leader skill comes from slot 0 and has no helper restriction.
			_tmp = item_obj.transform.FindChild("Quest_leader").gameObject;
			SetSkillNameAndDesc(_tmp, _ud[0].SkillData, null);
		}

		// フレンドリーダースキル
		if (_ud[_ud.Length - 1] != null)
		{
			// The friend leader skill comes from the last slot, with helper_info deciding whether
			// its description shows.
			_tmp = FTBSUtility.FindObject(item_obj, "Quest_Friendleader");
			SetSkillNameAndDesc(_tmp, _ud[_ud.Length - 1].SkillData, helper_info);
		}

		// HP合計
		_tmp = item_obj.transform.FindChild("States_name_Label_1").gameObject;
		_tmp = _tmp.transform.FindChild("Number_Label").gameObject;
		UILabelCustom hp_label = _tmp.GetComponent<UILabelCustom>();
		// HP is summed over slots that have UnitData; skill bonuses are added apart, for example
		// units of 1000, 1200 and 800 HP with a 100 bonus show "3000(+100)".
		int hp_total = 0;
		int hp_plus = 0;
		for (int k = 0; k < _ud.Length; k++)
		{
			if (_ud[k] == null)
			{
				continue;
			}
			hp_total += _ud[k].HpValue;
			hp_plus += _ud[k].HpSkillPlus;
		}
		hp_label.text = string.Empty + hp_total;
		if (hp_plus > 0)
		{
			hp_label.text = hp_label.text + "(+" + hp_plus + ")";
		}

		// 属性ごとの攻撃力合計
		ELEMENT_TYPE[] elements = new ELEMENT_TYPE[] { ELEMENT_TYPE.SUN, ELEMENT_TYPE.EARTH, ELEMENT_TYPE.MOON, ELEMENT_TYPE.STAR };
		// Attack is summed per element, in the order SUN, EARTH, MOON, STAR, into labels 2 to 5.
		for (int e = 0; e < elements.Length; e++)
		{
			_tmp = item_obj.transform.FindChild("States_name_Label_" + (2 + e)).gameObject;
			_tmp = _tmp.transform.FindChild("Number_Label").gameObject;
			UILabelCustom atk_label = _tmp.GetComponent<UILabelCustom>();
			int atk_total = 0;
			int atk_plus = 0;
			for (int k = 0; k < _ud.Length; k++)
			{
				if (_ud[k] == null)
				{
					continue;
				}
				// Only units of the current element count toward that label.
				if (_ud[k].ElementType != elements[e])
				{
					continue;
				}
				atk_total += _ud[k].AtkValue;
				atk_plus += _ud[k].AtkSkillPlus;
			}
			// The bonus in brackets is added only when above zero.
			atk_label.text = string.Empty + atk_total;
			if (atk_plus > 0)
			{
				atk_label.text = atk_label.text + "(+" + atk_plus + ")";
			}
		}
	}

	/// <summary>
	/// スキル名と説明文をフォーマットして入力する
	/// </summary>
	/// <param name="parent_gobj">Parent object.</param>
	/// <param name="skl_dats">Skill datas.</param>
	public static void SetSkillNameAndDesc(UnityEngine.GameObject parent_gobj, SkillData[] skl_dats, RentalPlayerInfo helper_info = null)
	{
		// Both labels default to "-"; for a helper the description defaults to the "skill
		// disabled" string.
		string skl_name = "-";
		string skl_desc = "-";

		if (helper_info != null) {
			skl_desc = StringManager.Instance.GetString ("QUEST_FRIEND_SKILL_DISABLE");
		} 

		if (skl_dats != null) 
		{
			foreach (var skl in skl_dats) 
			{
				// Skills without a trigger are skipped.
				if(skl.Trigger == null)
				{
					continue;
				}
				// The first skill with a leader trigger is used, and the loop stops there.
				if(skl.IsLeaderTrigger())
				{
					skl_name = skl.Name;
					// ヘルパーは共闘以上のみスキルを表示させる
					if(helper_info == null || helper_info.player_relation_type == 2 || helper_info.player_relation_type == 3){
						// A helper's description shows only for relation types 2 and 3; other
						// types keep the disabled text.
						skl_desc = skl.Info;
					}
					break;
				}
			}
		}

		// The parent must have the two skill label children.
		GameObject _tmp = parent_gobj.transform.FindChild("Quest_leader_skillname_Label").gameObject;
		UILabelCustom skill_name = _tmp.GetComponent<UILabelCustom>();
		skill_name.text = skl_name;
		
		_tmp = parent_gobj.transform.FindChild("Quest_leader_skill_Label").gameObject;
		UILabelCustom skill_desc = _tmp.GetComponent<UILabelCustom>();
		skill_desc.text = skl_desc;
	}

	/// <summary>
	/// チームを閉じるときのコールバック
	/// </summary>
	/// <param name="is_decide">If set to <c>true</c> is decide.</param>
	public void ClickEvent_CloseTeamSelect(bool is_decide)
	{
		UIFrameOut(TeamSelectUI, () => {
			// Deciding keeps buttons disabled, plays the start voice and moves to
			// START_VOICE_WAIT.
			if(is_decide){
				UIButtonOnClick.SetAllActive(false);
				// チュートリアル中のバトル待機画面へのフラグ
				if (TutorialManager.Instance.IsTutorial) {
					TutorialManager.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.QUEST_WAIT;
				}
				PlayQuestStartVoice ();
				SetQuestState(QUEST_STATE.START_VOICE_WAIT);
			}else{
				// Back returns to HELPER_SELECT, which rebuilds the helper screen.
				TeamSelectUI.SetActive(false);
				SetQuestState(QUEST_STATE.HELPER_SELECT);
			}
		});
	}

	/// <summary>
	/// チーム決定クリック時のコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	public void ClickEvent_TeamDecide(GameObject clickObj)
	{
		// チュートリアル中のスタートボタンが押されたフラグ
		if (TutorialManager.Instance.IsTutorial) {
			TutorialButtonCancel (new string[]{ "BTN_QUEST_QUEST_START" });
		}

		// The tutorial start button is locked first, then the team screen closes toward the voice
		// wait.
		ClickEvent_CloseTeamSelect(true);
	}

	/// <summary>
	/// チーム選択の戻るクリック時のコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	public void ClickEvent_TeamBack(GameObject clickObj)
	{
		ClickEvent_CloseTeamSelect(false);
	}

	/// <summary>
	/// クエスト受信へ遷移プロセス
	/// </summary>
	public void Init_QuestReceive()
	{
		// オフライン時は、受信状態が無いので、スキップ
		if (AppManager.IsNetOffline) {
			// Offline, the reply handler is called with null, which skips the error checks.
			recv_quest_receive_r (null);
		} else {
			// サーバに送信
			CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_quest_receive (mQuestID, PlayerData.Instance.MainTeamId, mHelperID);

			// The quest ID and helper are stored in QuestManager alongside the request.
			QuestManager.Instance.RcvQuestID = mQuestID;
			QuestManager.Instance.HelperInfo = mHelperInfo;
		}
	}

	/// <summary>
	/// クエスト受信時のコールバック
	/// </summary>
	/// <param name="param">Parameter.</param>
	public void recv_quest_receive_r(CJsonRecvParamQuestReceiveR param)
	{
		// Team cost over: the dialog leads to UnitScene or back to TEAM_SELECT. The BGM is
		// restarted in both cases, because CStartVoiceWait.end stopped it.
		if(param != null && param.getResult() == RESULT_CODE.ERROR_TEAM_COST_OVER)
		{
			string msg = StringManager.Instance.GetString("QUEST_COST_OVER_ERROR");
			mSysWin.Open("", msg, ()=>{
				CSoundManager.PlayBgm(GetBgmName());
				AppManager.LoadLevel("UnitScene");
				return true;
			}, ()=>{
				CSoundManager.PlayBgm(GetBgmName());
				SetQuestState(QUEST_STATE.TEAM_SELECT);
				return true;
			});
			return;
		}
		
		// A generic error reloads QuestScene.
		if(param != null && param.getResult() == RESULT_CODE.ERROR_GENERIC)
		{
			string msg = StringManager.Instance.GetString("QUEST_GENERIC_ERROR");
			mSysWin.Open("", msg, ()=>{
				AppManager.LoadLevel("QuestScene");
				return true;
			});
			return;
		}

		// A normal quest start is marked as not a raid boss battle.
		RaidManager.Instance.IsRaidBoss = false;

		// ストーリー演出フラグの初期化
		StorySceneManager.Instance.BeforStoryFlg = true;
		// Story flags: the before-story is on and the after-story off for this run.
		StorySceneManager.Instance.AfterStoryFlg = false;

		// Offline, the quest counts as uncleared, so the first quest gets its story.
		bool isQuestClear = false;
		// オフライン時は、初回のクエストがストーリー演出付きになるように未クリア扱いにしておく
		if (!AppManager.IsNetOffline)
		{
			QuestInfo qinfo = QuestManager.Instance.quest_info[mQuestID];
			// is_cleared is numeric; any nonzero value counts as cleared. An uncleared quest with
			// a before-story ID other than "0" goes to StoryScene first.
			isQuestClear = Convert.ToBoolean(qinfo.is_cleared);
		}

		// 未クリアで事前ストーリーがある場合
		if (!isQuestClear && !QuestManager.Instance.GetMasterInfo (mQuestID).befor_storyId.Equals("0")) {
			// 事前をストーリー表示
			AppManager.LoadLevel ("StoryScene");
		} else {
			// それ以外はストーリーシーンをスキップしてバトルへ
			LoadingScene.mNextSceneName = "BattleScene";
			// Otherwise LoadingScene is loaded with BattleScene as its target.
			AppManager.LoadLevel("LoadingScene");
		}

	}

	/// <summary>
	/// Sets the present badge on the present button.
	/// </summary>
	public void RecvPresentAmount(uint presentNum)
	{
		// 通知数設定
		mNotifyNumber.GetComponent<NotifyNumber>().SetValue((int)presentNum);
	}

	/// <summary>
	/// End of the present step, moving to FRIEND_CHECK.
	/// </summary>
	public void RecvPresentGetAmount()
	{
		SetQuestState(QUEST_STATE.FRIEND_CHECK);
	}

	/// <summary>
	/// プレゼント削除
	/// </summary>
	/// <param name="param">Parameter.</param>
	public void RemovePresent(CJsonRecvParamPresentListR param)
	{
		// An empty list sends no delete request.
		if (param.present_info.Length == 0)
		{
			return;
		}
		// Every present's unique ID is collected and deleted in one request.
		ulong[] delIds = new ulong[param.present_info.Length];
		for (int i = 0 ; i < param.present_info.Length ; i++)
		{
			delIds[i] = param.present_info[i].present_uniqid;
		}
		CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_present_delete(delIds);
	}

	public void recv_friend_receive_count_r(CJsonRecvParamFriendReceiveCountR param)
	{
		// Friend request count goes to the badge held by AppManager.
		AppManager.FriendBtnNN.SetValue((int)param.receive_count);
	}

	public void recv_friend_get_receive_count_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendGetReceiveCountR param)
	{
		// Friend count reply moves to BANNER_RECEIVE.
		SetQuestState(QUEST_STATE.BANNER_RECEIVE);
	}

	/// <summary>
	/// ハブ画面で使用するイベントバナーを初期化しておく
	/// </summary>
	public void Init_EventBanner()
	{
		// The banner root under the base UI loads its banners.
		mUIQuestObject.FindGameObject("QuestBannerRoot").GetComponent<QuestBannerRoot>().Init();
	}

	/// <summary>
	/// バナー取得時のイベント状態移行
	/// </summary>
	public void End_Init_EventBanner()
	{
		// Sets the flag polled by CEventBannerReceive.
		isEventBannerLoaded = true;
	}

	/// <summary>
	///  レイドイベント開催中情報のチェック
	/// </summary>
	public void Init_RaidCheck()
	{
		// Queries the raid boss list for the event at mRaidCheckCount; the callback sets up the
		// single raid button and advances.
		SydeRel.SingletonTemplate <RaidManager>.Instance.send_raid_boss_get_list
		(
			SydeRel.SingletonTemplate<RaidManager>.Instance.raid_advance_event_id[mRaidCheckCount], 
			(raid_boss_info) =>
			{
				//ボタンの画像を設定する
				mRaidBossBtn[0].SetActive(true);
				// The button sprite is set by name from the raid boss master data once its atlas
				// loads.
				UISprite buttonSpr = FTBSUtility.FindObject (mUIRootObject, "RaidEvent_0").GetComponent<UISprite>();
				uint raid_boss_id = SydeRel.SingletonTemplate<RaidManager>.Instance.raid_advance_event_id[mRaidCheckCount];
				string spriteName = SydeRel.SingletonTemplate<RaidManager>.Instance.GetRaidBossMasterData(raid_boss_id).mButtonID;
				uint raid_boss_atlas_id = SydeRel.SingletonTemplate<RaidManager>.Instance.GetRaidBossMasterData(raid_boss_id).mButtonAtlasID;
				// The atlas path uses the atlas ID padded to four digits, twice.
				string aloadString = string.Format("AssetBundleData/Common/OnMemory/Textures/QuestUI/RaidIcon_Atlas_{0:D4}/RaidIcon_Atlas_{0:D4}.prefab", raid_boss_atlas_id);
				SydeRel.CSingletonMonoBehaviour<AssetLoadManager>.Instance.GetResourceFromAssetbundle(aloadString, typeof(GameObject),
				        delegate(UnityEngine.Object obj)
				        {
							buttonSpr.atlas = ((GameObject)obj).GetComponent<UIAtlas>();
							buttonSpr.spriteName = spriteName;
						}
				);

				//コールバックの登録
				UIButtonOnClick btn_cont = mRaidBossBtn[0].GetComponent<UIButtonOnClick>();
				// Tapping stores the event at the current mRaidCheckCount as select_event_id and
				// opens RaidScene.
				btn_cont.onClickEvent = (GameObject obj) => {
					//イベントIDを取って来てレイド一覧へ
					SydeRel.SingletonTemplate<RaidManager>.Instance.select_event_id = 
						SydeRel.SingletonTemplate<RaidManager>.Instance.raid_advance_event_id[mRaidCheckCount];
					AppManager.LoadLevel("RaidScene");
				};

				//通知数の設定
				NotifyNumber notifyNumber = FTBSUtility.FindObject(mRaidBossBtn[0], "NotifyNumber").GetComponent<NotifyNumber>();
				// The badge counts bosses not defeated whose end time is still after the server
				// time.
				notifyNumber.SetValue(0);	//初期化
				if(raid_boss_info.Length > 0) {
					int cnt = 0;
					for(int i = 0; i < raid_boss_info.Length; i++ )
					{
						//ボスが倒されていないのかつ制限時間内かどうか
						if(!Convert.ToBoolean(raid_boss_info[i].is_defeat)){
							// end_time and NowTime are both Unix times; a positive difference
							// means the boss is still open.
							System.DateTime st = UnixTime.FromUnixTime(TimeManager.NowTime);
							System.DateTime is_event = UnixTime.FromUnixTime(raid_boss_info[i].end_time);
							System.TimeSpan time = is_event - st;
							if(time.TotalSeconds > 0){
								cnt++; // 加算
							}
						}
					}
					notifyNumber.SetValue(cnt);
				}

				// After the last event the index resets to 0 and MPF_CHECK follows; otherwise
				// RAID_CHECK is set again for the next index. With two events: 0 → RAID_CHECK, 1 →
				// reset → MPF_CHECK.
				mRaidCheckCount++;
				if(mRaidCheckCount >= SydeRel.SingletonTemplate<RaidManager>.Instance.raid_advance_event_id.Count){
					mRaidCheckCount = 0;
					SetQuestState(QUEST_STATE.MPF_CHECK);
				}else{
					SetQuestState(QUEST_STATE.RAID_CHECK);
				}
			}
		);
	}

	public void recv_mpf_check_r(LordaNia.CGameClientProtocol.CJsonRecvParamMpfCheckR param)
	{
		// Shows the MPF button, which opens MPFScene on tap.
		mMPFBtn.SetActive(true);
		UIButtonOnClick btn_cont = mMPFBtn.GetComponent<UIButtonOnClick>();
		btn_cont.onClickEvent = (GameObject obj) => {
			AppManager.LoadLevel("MPFScene");
		};

		// 通知数の設定
		GameObject mpfBttonObj = FTBSUtility.FindObject (mUIQuestObject, "Button_MPF");
		NotifyNumber notifyNumber = FTBSUtility.FindObject (mpfBttonObj, "NotifyNumber").GetComponent<NotifyNumber>();
		// The badge shows magic_point when MPF info exists.
		if (SydeRel.SingletonTemplate<MPFManager>.Instance.MPFInfo != null) {
			notifyNumber.SetValue ((int)SydeRel.SingletonTemplate<MPFManager>.Instance.MPFInfo.magic_point);
		}
		// MPF check done, moving to QUEST_CHECK.
		SetQuestState(QUEST_STATE.QUEST_CHECK);
	}

	/// <summary>
	/// ボタン初期化
	/// </summary>
	/// <param name="BaseUI">Base U.</param>
	private void ButtonInit(GameObject BaseUI)
	{
		// Wires the five top buttons by name and then hides them; Init_QuestCheck shows them
		// later.
		Transform buttonMenu = null;
		
		// 各ボタンにコールバック設定を初期化
		buttonMenu = FTBSUtility.FindTransform(BaseUI.transform, "Button_menu");
		buttonMenu.GetComponent<UIButtonOnClick>().onClickEvent = ClickSubmenuButton;
		
		buttonMenu = FTBSUtility.FindTransform(BaseUI.transform, "Button_mission");
		buttonMenu.GetComponent<UIButtonOnClick>().onClickEvent = ClickMissionButton;
		
		buttonMenu = FTBSUtility.FindTransform(BaseUI.transform, "Button_present");
		buttonMenu.GetComponent<UIButtonOnClick>().onClickEvent = ClickPresentButton;
		
		buttonMenu = FTBSUtility.FindTransform(BaseUI.transform, "Button_information");
		buttonMenu.GetComponent<UIButtonOnClick>().onClickEvent = ClickInformationButton;
		
		buttonMenu = FTBSUtility.FindTransform(BaseUI.transform, "Button_achievement");
		buttonMenu.GetComponent<UIButtonOnClick>().onClickEvent = ClickAchievementButton;
		
		// 初期状態は無効にしておく
		ButtonActive(false);
	}


	/// <summary>
	/// ボタン有効・無効設定
	/// </summary>
	/// <param name="flg">If set to <c>true</c> flg.</param>
	private void ButtonActive(bool flg)
	{
		// Each of the five buttons is found by name under this scene object.
		GameObject buttonObj = null;

		buttonObj = FTBSUtility.FindObject(this.gameObject, "Button_menu");
		buttonObj.SetActive(flg);

		buttonObj = FTBSUtility.FindObject(this.gameObject, "Button_mission");
		buttonObj.SetActive(flg);

		buttonObj = FTBSUtility.FindObject(this.gameObject, "Button_present");
		buttonObj.SetActive(flg);

		buttonObj = FTBSUtility.FindObject(this.gameObject, "Button_information");
		buttonObj.SetActive(flg);

		buttonObj = FTBSUtility.FindObject(this.gameObject, "Button_achievement");
		buttonObj.SetActive(flg);
	}


	/// <summary>
	/// サブメニュー ボタンが押された際のコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	private void ClickSubmenuButton(GameObject clickObj)
	{
		// The scene loads get the tapped button too, passed to AppManager.LoadLevel with true.
		AppManager.LoadLevel("SubMenuScene", clickObj, true);
	}


	/// <summary>
	/// ミッションボタンが押された際のコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	private void ClickMissionButton(GameObject clickObj)
	{
		AppManager.LoadLevel("MissionScene", clickObj, true);
	}


	/// <summary>
	/// プレゼントボタンが押された際のコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	private void ClickPresentButton(GameObject clickObj)
	{
		AppManager.LoadLevel("PresentScene", clickObj, true);
	}

	/// <summary>
	/// 公式情報ボタンが押された際のコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	private void ClickInformationButton(GameObject clickObj)
	{
		// The tap opens the information list page.
		OpenInformationWindow (true);
	}

	/// <summary>
	/// 実績ボタンが押された際のコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	private void ClickAchievementButton(GameObject clickObj)
	{
		AppManager.LoadLevel("AchievementScene", clickObj, true);
	}

	/// <summary>
	/// MPFボタンが押された際のコールバック
	/// </summary>
	/// <param name="clickObj">Click object.</param>
	private void ClickMPFButton(GameObject clickObj)
	{
		// The MPF button handler set in recv_mpf_check_r loads MPFScene directly instead.
		AppManager.LoadLevel("MPFScene", clickObj, true);
	}


	/// <summary>
	/// 公式情報ウィンドウを開く関数
	/// </summary>
	private void OpenInformationWindow(bool is_view_list = true)
	{
		// The list URL key is used when is_view_list is true, otherwise the single information URL
		// key.
		var text = "WEBVIEW_INFOMATION_URL";
		if (is_view_list) {
			text = "LOCAL_WEBVIEW_INFOMATION_LIST_URL";
		}
		System.Text.Encoding enc = System.Text.Encoding.GetEncoding("UTF-8");
		// The user ID is turned into UTF-8 bytes and Base64; ID 12345 becomes "MTIzNDU=".
		string encStr = Convert.ToBase64String (enc.GetBytes (SydeRel.SingletonTemplate<PlayerData>.Instance.NaticeUserId.ToString ()) );
		WebView wv = mWebViewObject.GetComponent<WebView>();
		string url = SydeRel.SingletonTemplate<StringManager>.Instance.GetString (text);
		url = url + "?userId=" + encStr;
		wv.SetCaption (StringManager.Instance.GetString ("LOCAL_WEBVIEW_CAPTION_INFOMATION"));
		// The final URL is the resource root, "/", the localized path and the userId query.
		wv.SetUrl(Config.mResUrl + "/" + url);
		wv.Open();
	}

	// ホーム画面に入ってくる開始ヴォイスを再生する
	private void PlayHomeStartVoice(){
		
		// A slot of the main team is picked at random. The loop moves forward past empty slots,
		// wrapping with the modulo, until a unit is found.
		UnitInfo[] unit_info_lst = UnitDataManager.Instance.GetTeamUnitInfo(PlayerData.Instance.MainTeamId);
		int unit_length     = unit_info_lst.Length - 1;
		int unit_idx        = RandomUtils.Range(0, unit_length);
		// 空きの時は次のユニットにする
		while (unit_info_lst[unit_idx] == null)
		{
			unit_idx++;
			unit_idx %= unit_length;
		}
		// The unit is built at level 1 to read its voice path.
		UnitData mtg_udat = UnitDataManager.CreateUnitData(unit_info_lst[unit_idx].unit_id, 1, 1, 0, null);
		
		if (mtg_udat != null)
		{
			// Plays the unit's home start voice.
			string _voicePath = mtg_udat.VoiceHomeStart;			
			CSoundManager.PlayVoice(_voicePath);
		}
	}

	// クエストスタートボタンを押した時のスタートヴォイスを再生する
	private void PlayQuestStartVoice()
	{
		// Same slot choice as the home voice, but it plays the quest start voice that
		// CStartVoiceWait waits on.
		UnitInfo[] unit_info_lst = UnitDataManager.Instance.GetTeamUnitInfo(PlayerData.Instance.MainTeamId);
		int unit_length     = unit_info_lst.Length - 1;
		int unit_idx        = RandomUtils.Range(0, unit_length);
		// 空きの時は次のユニットにする
		while (unit_info_lst[unit_idx] == null)
		{
			unit_idx++;
			unit_idx %= unit_length;
		}
		UnitData mtg_udat = UnitDataManager.CreateUnitData(unit_info_lst[unit_idx].unit_id, 1, 1, 0, null);
		
		if (mtg_udat != null)
		{
			string _voicePath = mtg_udat.VoiceQuestStart;			
			CSoundManager.PlayVoice(_voicePath);
		}
	}


	/// <summary>
	/// Slides a screen's PageTitle in from the right and MainRoot from the left. The screen must
	/// have both children; SlideFadeObject is added when missing.
	/// </summary>
	public void UIFrameIn(GameObject ui_gobj, Action OnEnd = null, float menu_sfade_time = 0)
	{
		// Normal slide time is 0.4 s; during auto-select it is 0.01 s.
		float move_time    = 0.4f;
		if (!IsAutoSelectEnd && IsAutoSelect)
		{
			move_time = 0.01f;
		}

		mTopSlideObj = FTBSUtility.FindObject(ui_gobj, "PageTitle").SafeGetComponent<SlideFadeObject>();
		mMenuSlideObj = FTBSUtility.FindObject(ui_gobj, "MainRoot").SafeGetComponent<SlideFadeObject>();
		// Buttons are enabled again only when the title slide ends, then OnEnd runs.
		mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, move_time,0,
			() =>
			{
				UIButtonOnClick.SetAllActive(true);
				OnEnd.Call();
			}
		);
		// A positive menu_sfade_time overrides the MainRoot slide time.
		mMenuSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, (menu_sfade_time > 0) ? menu_sfade_time : move_time, 0, null);

		// Buttons are disabled after the slides start and stay disabled until the title slide
		// ends.
		UIButtonOnClick.SetAllActive(false);
	}
	/// <summary>
	/// Reverse of UIFrameIn: the title slides out left, the main root right, then the screen is
	/// hidden and OnEnd runs.
	/// </summary>
	public void UIFrameOut(GameObject ui_gobj, Action OnEnd)
	{
		float move_time    = 0.4f;
		if (!IsAutoSelectEnd && IsAutoSelect)
		{
			move_time = 0.01f;
		}

		mTopSlideObj = FTBSUtility.FindObject(ui_gobj, "PageTitle").SafeGetComponent<SlideFadeObject>();
		mMenuSlideObj = FTBSUtility.FindObject(ui_gobj, "MainRoot").SafeGetComponent<SlideFadeObject>();

		// Buttons are disabled for the slide-out so no second tap starts another transition.
		UIButtonOnClick.SetAllActive(false);
		mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, move_time, 0,
			() =>
			{
				// Hiding happens before OnEnd; OnEnd handlers that read the screen's property
				// reactivate it through the getter.
				ui_gobj.SetActive(false);

				UIButtonOnClick.SetAllActive(true);

				OnEnd.Call();
			}
		);
		mMenuSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, move_time, 0, null);
	}
	

	/// <summary>
	/// One button per tutorial key; TutorialBtnAdd keeps the first registration.
	/// </summary>
	private Dictionary<string,GameObject> mTutorialBtn;

	// チュートリアルの押下制御
	public void TutorialButtonSetings(string[] name){
		//　チュートリアル中？
		if (!SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial)
		{
			return;
		}

		// All registered buttons are blocked first, then only the named keys are unblocked, so one
		// call sets the full allowed set.
		if (mTutorialBtn != null) {
			//　ボタンを押下できないように初期化しておきます
			mTutorialBtn.ForEach (n => {
				if (n.Value != null) {
					UIButtonOnClick btn = n.Value.GetComponent<UIButtonOnClick> ();
					btn.SetAllActivePass (false);
				}
			});

			//　ボタンの登録があれば初期化し直します
			if (name != null) {
				name.ForEach (n => {
					if (mTutorialBtn.ContainsKey (n)) {
						UIButtonOnClick btn = mTutorialBtn [n].GetComponent<UIButtonOnClick> ();
						btn.SetAllActivePass (true);
					}
				});
			}
		}

		// Multi-button keys from TutorialBtnListAdd are handled the same way.
		if (mTutorialBtnList != null) {
			//　ボタンを押下できないように初期化しておきます
			mTutorialBtnList.ForEach (n => {
				var ts1 = n.Value;
				ts1.ForEach(o=>{
					if (o != null) {
						UIButtonOnClick uibc = o.GetComponent<UIButtonOnClick> ();
						uibc.SetAllActivePass (false);
					}
				});

			});

			//　ボタンの登録があれば初期化し直します
			if (name != null) {
				name.ForEach (n => {
					if (mTutorialBtnList.ContainsKey (n)) {
						mTutorialBtnList[n].ForEach(o=>{
							UIButtonOnClick uibc = o.GetComponent<UIButtonOnClick> ();
							uibc.SetAllActivePass (true);
						});
					}
				});
			}
		}
	}

	// チュートリアルボタンを登録後、押下できるようにする
	public void TutorialBtnAdd(string key,GameObject obj){	
		//　チュートリアル中？
		if (!SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial)
		{
			return;
		}

		// Made on first use; nothing is registered outside the tutorial.
		if ( mTutorialBtn == null ){
			mTutorialBtn = new Dictionary<string,GameObject>();
		}

		// 登録されてないボタンのみ登録OK
		if (!mTutorialBtn.ContainsKey (key)) {
			// A repeated key is ignored, so a button registered earlier is kept.
			mTutorialBtn.Add (key, obj);
		}
	}

	/// <summary>
	/// Keys that cover several buttons, such as the helper rows.
	/// </summary>
	private Dictionary<string, List<GameObject>> mTutorialBtnList;
	
	public void TutorialBtnListAdd(string key, GameObject obj){	
		// チュートリアル中？
		if (!SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial) {
			return;
		}
		
		if (mTutorialBtnList == null) {
			mTutorialBtnList = new Dictionary<string, List<GameObject>> ();
		}
		
		// 登録済みのキーならリストに追加
		if (mTutorialBtnList.ContainsKey (key)) {
			mTutorialBtnList[key].Add(obj);
		} else {
			List<GameObject> btn_lst = new List<GameObject>();
			btn_lst.Add(obj);
			mTutorialBtnList.Add(key, btn_lst);
		}
	}
	
	// チュートリアルボタンの押下不可能にする
	public void TutorialButtonCancel(params string[] name){	
		//　チュートリアル中？
		if (!SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial)
		{
			return;
		}

		// Blocks only the named keys; other buttons keep their state.
		if (mTutorialBtn != null) {
			if (name != null) {
				name.ForEach (n => {
					if (mTutorialBtn.ContainsKey (n)) {
						UIButtonOnClick btn = mTutorialBtn [n].GetComponent<UIButtonOnClick> ();
						btn.SetAllActivePass (false);
					}
				});
			}
		}
		
		if (mTutorialBtnList != null) {
			if (name != null) {
				name.ForEach (n => {
					if (mTutorialBtnList.ContainsKey (n)) {
						mTutorialBtnList[n].ForEach(o=>{
							UIButtonOnClick btn = o.GetComponent<UIButtonOnClick> ();
							btn.SetAllActivePass (false);
						});
					}
				});
			}
		}
	}

	// チュートリアルボタンのアロー指定有効化
	public void TutorialButtonArrowSetings(string name, TutorialArrowBtn.ARROW_TYPE type){
		//　チュートリアル中？
		if (!SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial)
		{
			return;
		}

		// ボタンのアロー有効化
		if (mTutorialBtn != null) {
			// Arrows are set on single and list buttons under the key; TutorialArrowBtn is added
			// when missing.
			if (mTutorialBtn.ContainsKey (name)) {
				TutorialArrowBtn ab = mTutorialBtn [name].SafeGetComponent<TutorialArrowBtn> ();
				ab.SetArrow (type);
			}
		}

		if (mTutorialBtnList != null) {
			if (mTutorialBtnList.ContainsKey (name)) {
				mTutorialBtnList[name].ForEach(o=>{
					TutorialArrowBtn ab = o.SafeGetComponent<TutorialArrowBtn> ();
					ab.SetArrow (type);
				});
			}
		}
	}

	// チュートリアルボタンのアロー指定の無効化
	public void TutorialButtonArrowHide(string name){
		//　チュートリアル中？
		if (!SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial)
		{
			return;
		}
		// ボタンのアロー無効化
		if (mTutorialBtn != null) {
			// Hides the arrows under the key, in both maps.
			if (mTutorialBtn.ContainsKey (name)) {
				TutorialArrowBtn ab = mTutorialBtn [name].SafeGetComponent<TutorialArrowBtn> ();
				ab.SetArrowActive (false);
			}
		}
		
		if (mTutorialBtnList != null) {
			if (mTutorialBtnList.ContainsKey (name)) {
				mTutorialBtnList[name].ForEach(o=>{
					TutorialArrowBtn ab = o.SafeGetComponent<TutorialArrowBtn> ();
					ab.SetArrowActive (false);
				});
			}
		}
	}

	public void recv_shop_buy_r(LordaNia.CGameClientProtocol.CJsonRecvParamShopBuyR param){
		// スタミナ回復結果
		int result = param.result;
		
		// Result code 28 shows the "stamina full" message; any other result shows the success
		// message.
		if( result == 28 )				// スタミナ満タン
		{
			SystemWindow winS = new SystemWindow();	
			winS.Open("", StringManager.Instance.GetString ("SHOP_STAMINA_FULL"), () => {
				return true;
			});
			return;
		}

		SystemWindow winOk = new SystemWindow();	
		winOk.Open("", StringManager.Instance.GetString ("SHOP_STAMINA_SUCCESS"),  () => {
			return true;
		});
	}

	// 何もしない状態
	private class CNone : IState<QuestScene>
	{
		/// <summary>
		/// Empty state used at start and before the atlas callback enters PRESENT_RECEIVE.
		/// </summary>
		public void begin(QuestScene that)
		{
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
		}
	}

	// クエストチェック
	private class CQuestCheck : IState<QuestScene>
	{
		/// <summary>
		/// Runs Init_QuestCheck on entry; its reply moves on to LOGIN_CHECK.
		/// </summary>
		public void begin(QuestScene that)
		{
			that.Init_QuestCheck();
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
		}
	}

	// ログインチェック
	private class CLoginCheck : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			LoginInfo login = new LoginInfo();
			// The UUID is read from the application cache; the login check is sent in the callback
			// with it and device_type 2.
			ApplicationCache.Load("UUID", (string value) => {
				login.uuid = value;
				login.device_type = 2;
				CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_login_check_once(login);
			});
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
		}
	}

	// 実績チェック
	private class CCommissionCheck : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			// The achievement badge is reset before the list request; recv_commission_list_r sets
			// the new count.
			that.mCommissionNotifyNumber.GetComponent<NotifyNumber>().SetValue(0);
			CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_commission_get_list();
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
		}
	}

	// レイドボス出現演出
	private class CRaidAppear : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			// RaidBossAppear is added to RaidObject on first use and reused after that.
			if (that.mRaidBossApper == null)
			{
				that.mRaidBossApper = FTBSUtility.FindObject(that.mUIRootObject, "RaidObject").AddComponent<RaidBossAppear>();
			}
			// When the appearance ends, the scene returns to HUB_SELECT.
			that.mRaidBossApper.StartRaidBossAppear(SydeRel.SingletonTemplate<RaidManager>.Instance.raid_boss_appear, () => {
				that.SetQuestState(QUEST_STATE.HUB_SELECT);
			});
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
		}
	}

	// ハブ選択
	private class CHubSelect : IState<QuestScene>
	{
		/// <summary>
		/// One instance is registered, so mIsInitDone keeps its value across entries: the first
		/// entry builds the hubs, later ones only move the camera back.
		/// </summary>
		private const float CAMERA_MV_TIME = 0.5f;
		private bool mIsInitDone;
		private bool mWebViewWait;

		public void begin(QuestScene that)
		{
			// Multi-touch is on while on the map and off again in end.
			Input.multiTouchEnabled = true;

			// 初回のみ公式情報を自動で開く
			if (!TutorialManager.Instance.IsTutorial && QuestScene.mIsAutoOpenInformationWindow)
			{
				// The information window opens on the first HUB_SELECT outside the tutorial.
				QuestScene.mIsAutoOpenInformationWindow = false;
				that.OpenInformationWindow(false);
			}
			AppManager.ResetMoveLavel();
			AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_HOME"));
			// Update waits for the WebView to close before doing anything.
			mWebViewWait = true;
		}
		public void update(QuestScene that)
		{
			// WebViewが閉じるまで待つ
			if (mWebViewWait && !that.mWebView.IsActive())
			{
				// The wait is cleared once, so this block runs once for each entry.
				mWebViewWait = false;
				if (!mIsInitDone)
				{
					// If the map is not loaded yet, setup waits for it.
					if (that.mMapRootObject == null)
					{
						return;
					}
					mIsInitDone = true;
					that.Init_HubSelect();
					// First entry: the camera jumps to the next hub at zoom 1.25 without
					// animation.
					MapCamera.getScrl().setScrlTgtPos(that.HubSelectCamPos);
					MapCamera.getScrl().setScrlPos(that.HubSelectCamPos);
					that.HubSelectCamZoom = 1.25f;
					MapCamera.getZoom().setVal(that.HubSelectCamZoom, true);
				}
				else
				{
					// Later entries fade out the background. Returning from EVENT_SELECT skips the
					// camera animation; other sources pan and zoom back over 0.5 s.
					AppManager.FadeBgOff(that.GetFadeBg(), () => {
						if (that.mPrevQuestState != QUEST_STATE.EVENT_SELECT)
						{
							MapCamera.getScrl().startAutoMove((Vector3)that.HubSelectCamPos, CAMERA_MV_TIME, () => { });
							MapCamera.getZoom().startAutoZoom(that.HubSelectCamZoom, CAMERA_MV_TIME, () => { });
						}
					});
				}
			}
		}
		public void end(QuestScene that)
		{
			AppManager.ResetMoveLavel();
			// Multi-touch is turned off when leaving the map.
			Input.multiTouchEnabled = false;
		}
	}

	// ハブへのフォーカス
	private class CHubFocus : IState<QuestScene>
	{
		/// <summary>
		/// Pans the camera to the tapped hub and zooms from 1.25 to 1 while the section screen's
		/// hub image follows the map hub.
		/// </summary>
		private const float FOCUS_TIME = 0.5f;
		private bool mIsEnd_Move;
		private bool mIsEnd_Zoom;
		private GameObject HubObj;

		public void begin(QuestScene that)
		{
			GameObject _hub_img_obj = null;
			// Reading SectionSelectUI builds or shows the section screen; its title and list are
			// hidden below until Init_SectionSelect shows them.
			GameObject _sectin_lst_obj = FTBSUtility.FindObject(that.SectionSelectUI, "SectionBtnList");
			_hub_img_obj = FTBSUtility.FindObject(that.SectionSelectUI, "Hub");
			UISprite compo = _hub_img_obj.GetComponent<UISprite>();
			compo.spriteName = that.HubSpName;
			compo.MakePixelPerfect();
			HubObj = _hub_img_obj;

			// カメラの移動先
			Vector3 tgt_pos = new Vector3(that.HubGobj.GetPositionX(), that.HubGobj.GetPositionY(), 0f);
			// Target is the hub's position minus the hub image position, so the map hub lands
			// under the image when the camera arrives.
			tgt_pos.x -= _hub_img_obj.GetPositionX();
			tgt_pos.y -= _hub_img_obj.GetPositionY();

			mIsEnd_Move = false;
			mIsEnd_Zoom = false;

			// The camera is reset to the hub-select view first, so the pan starts from a known
			// point.
			MapCamera.getScrl().setScrlTgtPos(that.HubSelectCamPos);
			MapCamera.getScrl().setScrlPos(that.HubSelectCamPos);
			MapCamera.getZoom().setVal(1.25f, true);

			GameObject _page_obj = FTBSUtility.FindObject(that.SectionSelectUI, "PageTitle");
			_page_obj.SetActive(false);
			_sectin_lst_obj.SetActive(false);

			// Focus takes 0.5 s, or 0.01 s during auto-select.
			float focus_time = FOCUS_TIME;
			if (!that.IsAutoSelectEnd && that.IsAutoSelect)
			{
				focus_time = 0.01f;
			}

			// The background fades in over the UI first; the pan and zoom start in its callback.
			AppManager.FadeBgOn(that.GetFadeBg(), that.UIRootObject, AppManager.FadeBgDepthType.MAX, () => {
				MapCamera.getScrl().startAutoMove(tgt_pos, focus_time, () => {
					mIsEnd_Move = true;
				});
				MapCamera.getZoom().startAutoZoom(1f, focus_time, () => {
					mIsEnd_Zoom = true;
				});
			});
		}
		public void update(QuestScene that)
		{
			// ハブ画像をマップ上のハブに追従させる
			Vector3 cam_pos = MapCamera.getScrl().getScrlPosVec3();
			// The image follows the hub: position is hub minus camera, scaled by 1 / zoom, so zoom
			// 1.25 gives scale 0.8.
			Vector3 hub_pos = that.HubGobj.GetPosition();
			float scale = 1f / MapCamera.getZoom().getZoomSize();
			Vector3 pos = hub_pos - cam_pos;
			pos *= scale;
			HubObj.SetPosition(pos);
			HubObj.SetLocalScaleX(scale);
			HubObj.SetLocalScaleY(scale);

			if (mIsEnd_Move && mIsEnd_Zoom)
			{
				// Both the pan and the zoom callbacks must have fired before section select opens.
				that.SetQuestState(QUEST_STATE.SECTION_SELECT);
			}
		}
		public void end(QuestScene that)
		{
		}
	}

	// 章選択
	private class CSectionSelect : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			// Section screen setup runs here, then the help text is set.
			that.Init_SectionSelect();
			AppManager.ResetMoveLavel();
			AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_QUEST_AREA_SELECT"));
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
			AppManager.ResetMoveLavel();
		}
	}

	// イベント選択
	private class CEventSelect : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			// 開催中のクエストがあるイベントだけを集める
			that.EventIds.Clear();
			// Each event's active quest list is pruned in place, walking backwards so RemoveAt
			// does not skip items.
			foreach (KeyValuePair<uint, QuestManager.EventInfo> pair in QuestManager.Instance.mEventInfo)
			{
				for (int i = pair.Value.qids_active.Count - 1; i >= 0; i--)
				{
					uint qid = pair.Value.qids_active[i];
					if (!QuestManager.Instance.IsActiveQuest(qid))
					{
						pair.Value.qids_active.RemoveAt(i);
					}
				}
				// Only events with active quests left are listed.
				if (pair.Value.qids_active.Count > 0)
				{
					that.EventIds.Add(pair.Value.event_id);
				}
			}

			if (that.EventIds.Count <= 0)
			{
				// With no events the scene goes back to the state it came from.
				that.SetQuestState(that.mPrevQuestState);
				return;
			}

			// Returning from quest select or the collection top skips the fade, since the
			// background is already faded.
			if (that.mPrevQuestState == QUEST_STATE.QUEST_SELECT || that.mPrevQuestState == QUEST_STATE.COLLECTION_EVENT_SELECT)
			{
				that.Init_EventSelect();
			}
			else
			{
				AppManager.FadeBgOn(that.GetFadeBg(), that.UIRootObject, AppManager.FadeBgDepthType.MAX, () => {
					that.Init_EventSelect();
				});
			}
			AppManager.ResetMoveLavel();
			AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_QUEST_SELECT"));
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
			AppManager.ResetMoveLavel();
		}
	}

	// コレクションイベント選択
	private class CCollectionEventSelect : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			// The collection top is opened through the exchange info request.
			that.Init_CollectionEventSelect();
			AppManager.ResetMoveLavel();
			AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_QUEST_COLLECTION_TOP"));
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
			AppManager.ResetMoveLavel();
		}
	}

	// クエスト選択
	private class CQuestSelect : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			// Quest list setup, then its help text.
			that.Init_QuestSelect();
			AppManager.ResetMoveLavel();
			AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_QUEST_SELECT"));
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
			AppManager.ResetMoveLavel();
		}
	}

	// ヘルパー一覧取得
	private class CHelperListGet : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			// Helper list request or reuse.
			that.Init_HelperListGet();
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
		}
	}

	// ヘルパー選択
	private class CHelperSelect : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			// Helper screen setup, then its help text.
			that.Init_HelperSelect();
			AppManager.ResetMoveLavel();
			AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_QUEST_HELP_USER_SELECT"));
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
			AppManager.ResetMoveLavel();
		}
	}

	// チーム選択
	private class CTeamSelect : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			// Team screen setup, then its help text.
			that.Init_TeamSelect();
			AppManager.ResetMoveLavel();
			AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_QUEST_CONFIRMATION"));
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
			AppManager.ResetMoveLavel();
		}
	}

	// スタートヴォイスの再生終了待ち
	private class CStartVoiceWait : IState<QuestScene>
	{
		/// <summary>
		/// Frame counter for this wait, reset on entry.
		/// </summary>
		private int mCount;

		public void begin(QuestScene that)
		{
			mCount = 0;
		}
		public void update(QuestScene that)
		{
			// Waits at least ten frames and until the voice has stopped before sending the quest
			// request.
			if (mCount >= 10 && !CSoundManager.IsPlayingVoice())
			{
				that.SetQuestState(QUEST_STATE.QUEST_RECEIVE);
			}
			mCount++;
		}
		public void end(QuestScene that)
		{
			// The BGM stops when leaving, before the story or battle scene loads.
			CSoundManager.StopBgm();
		}
	}

	// クエスト受信
	private class CQuestReceive : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			// Sends the quest request.
			that.Init_QuestReceive();
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
		}
	}

	// プレゼント数受信
	private class CPresentReceive : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			// The present badge is reset before the request.
			that.mNotifyNumber.GetComponent<NotifyNumber>().SetValue(0);
			if (!AppManager.IsNetOffline)
			{
				CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_present_get_amount();
			}
			else
			{
				// Offline, zero presents are reported and the next step follows at once.
				that.RecvPresentAmount(0);
				that.RecvPresentGetAmount();
			}
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
		}
	}

	// フレンド申請数チェック
	private class CFriendCheck : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			// Friend request count, answered by recv_friend_get_receive_count_r.
			CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_friend_get_receive_count();
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
		}
	}

	// イベントバナー受信
	private class CEventBannerReceive : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			// Offline, the banner step is marked done at once.
			if (AppManager.IsNetOffline)
			{
				that.End_Init_EventBanner();
			}
			else
			{
				CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_event_banner_get_list();
			}
		}
		public void update(QuestScene that)
		{
			// When the flag is set, the scene moves to MISSION_CHECK and clears the flag for later
			// entries.
			if (that.isEventBannerLoaded)
			{
				that.SetQuestState(QUEST_STATE.MISSION_CHECK);
				that.isEventBannerLoaded = false;
			}
		}
		public void end(QuestScene that)
		{
		}
	}

	// ミッションチェック
	private class CMissionCheck : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			// Mission status is fetched; in the callback, missions with status 1 are counted into
			// the mission badge.
			SydeRel.SingletonTemplate<MissionManager>.Instance.send_mission_check(() => {
				GameObject mission_btn = FTBSUtility.FindObject(that.mUIQuestObject, "Button_mission");
				NotifyNumber notifyNumber = FTBSUtility.FindObject(mission_btn, "NotifyNumber").GetComponent<NotifyNumber>();
				int cnt = 0;
				foreach (KeyValuePair<uint, MissionInfo> pair in SydeRel.SingletonTemplate<MissionManager>.Instance.mission_info)
				{
					if (pair.Value.status == 1)
					{
						cnt++;
					}
				}
				notifyNumber.SetValue(cnt);
				// Mission check done, moving to RAID_CHECK.
				that.SetQuestState(QUEST_STATE.RAID_CHECK);
			});
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
		}
	}

	// レイドイベントチェック
	private class CRaidCheck : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			// The raid event list is refreshed first; an empty list skips to MPF_CHECK.
			SydeRel.SingletonTemplate<RaidManager>.Instance.RaidEventCheck();
			if (SydeRel.SingletonTemplate<RaidManager>.Instance.raid_advance_event_id.Count == 0)
			{
				that.SetQuestState(QUEST_STATE.MPF_CHECK);
			}
			else
			{
				// Otherwise the event at mRaidCheckCount is queried.
				that.Init_RaidCheck();
			}
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
		}
	}

	// MPFイベントチェック
	private class CMPFCheck : IState<QuestScene>
	{
		public void begin(QuestScene that)
		{
			// The MPF event list is refreshed; an empty list skips to QUEST_CHECK.
			SydeRel.SingletonTemplate<MPFManager>.Instance.MPFEventCheck();
			if (SydeRel.SingletonTemplate<MPFManager>.Instance.mpf_advance_event_id.Count == 0)
			{
				that.SetQuestState(QUEST_STATE.QUEST_CHECK);
			}
			else
			{
				// Only the first MPF event is checked; recv_mpf_check_r moves on.
				SydeRel.SingletonTemplate<MPFManager>.Instance.select_event_id = SydeRel.SingletonTemplate<MPFManager>.Instance.mpf_advance_event_id[0];
				CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_mpf_check(SydeRel.SingletonTemplate<MPFManager>.Instance.select_event_id);
			}
		}
		public void update(QuestScene that)
		{
		}
		public void end(QuestScene that)
		{
		}
	}

	/// <summary>
	/// The numbers are the state machine's slot indexes, and SIZEOF is the slot count. The numeric
	/// order differs from the startup order, which runs PRESENT_RECEIVE, FRIEND_CHECK,
	/// BANNER_RECEIVE and so on.
	/// </summary>
	public enum QUEST_STATE : int
	{
		NONE = 0,
		PRESENT_RECEIVE = 1,
		BANNER_RECEIVE = 2,
		MISSION_CHECK = 3,
		RAID_CHECK = 4,
		MPF_CHECK = 5,
		FRIEND_CHECK = 6,
		QUEST_CHECK = 7,
		LOGIN_CHECK = 8,
		COMMISSION_CHECK = 9,
		RAID_APPEAR = 10,
		HUB_SELECT = 11,
		HUB_FOCUS = 12,
		SECTION_SELECT = 13,
		EVENT_SELECT = 14,
		COLLECTION_EVENT_SELECT = 15,
		RANKING_LIST = 16,
		RANKING_REWARD = 17,
		QUEST_SELECT = 18,
		HELPER_LIST_GET = 19,
		HELPER_SELECT = 20,
		TEAM_SELECT = 21,
		START_VOICE_WAIT = 22,
		QUEST_RECEIVE = 23,
		SIZEOF = 24,
	}
}
