/*
 * Runs the MPF screens with a state machine. Awake builds the shared UI base and four hidden
 * sub-menus, registers one state object per STATE value and starts by requesting the week info.
 * Network replies arrive through the recv_* methods, which store their data in MPFManager before
 * changing state or opening a menu, so each menu reads data that is already in place. The flow
 * goes from the week-info request to its reply and then to DISP_TOP; from there SetState moves
 * between the top, ranking, reward and team-select screens, and END loads QuestScene. A static
 * instance lets the sub-menus switch state or send requests through the scene.
 */
using UnityEngine;
using System;
using System.Text;

using SydeRel;
using LordaNia;

public class MPFScene : MonoBehaviour {
    /// <summary>
    /// Each value is a slot in the state machine, and SIZEOF is the slot count passed in Awake. A
    /// new state goes before SIZEOF and needs a matching add call there.
    /// </summary>
    public enum STATE {
        NONE = 0,
        MPF_GET_WEEK_INFO,
        RECV_MPF_WEEK_INFO,
        DISP_TOP,
        RANKING_LIST,
        RANKING_REWARD,
        TEAM_SELECT,
        END,
        SIZEOF,
    };

    /// <summary>
    /// Owns one state object per STATE. Update ticks it once per frame.
    /// </summary>
    CStateManager<MPFScene> mFSM;
    GameObject mUIBaseObj;
    GameObject mUIRootObj;

    MPFTop mMPFTop;
    MPFTeamSelect mMPFTeamSelect;
    MPFRanking mMPFRanking;
    MPFReward mMPFReward;

	/// <summary>
	/// These are reassigned by UIFrameIn and UIFrameOut from the object passed in, so they point at
	/// whichever menu animated last.
	/// </summary>
	SlideFadeObject mTopSlideObj;
	SlideFadeObject mMenuSlideObj;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy. The sub-menus reach the scene through Instance, so it
    /// is null before Awake and after the scene is destroyed.
    /// </summary>
    static MPFScene mInstance = null;

    public static MPFScene Instance {
        get { return mInstance; }
    }

    /// <summary>
    /// The state that was current before the most recent SetState.
    /// </summary>
    public STATE mPrevState { get; private set; }
    public UInt32 event_id { get; set; }
    public UInt32 week_id { get; set; }

    // Use this for initialization
    void Awake () {
        mInstance = this;

        mUIRootObj = FTBSUtility.FindObject(gameObject, "UIRoot");
        mUIBaseObj = FTBSUtility.createUIGameObject(mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/MPFUI/MPFUI_Base.prefab");
        
        // Each sub-menu is created hidden. A state's begin opens the one it needs later.
        CreateMPFTopUI();
        CreateMPFRankingUI();
        CreateMPFRewardUI();
        CreateMPFTeamSelectUI();
                
        // Every state is added before the first SetState below, because that call starts the flow.
        this.mFSM = new CStateManager<MPFScene>(this, (int)STATE.SIZEOF);
        this.mFSM.add((int)STATE.NONE, new MPFScene_None());
        this.mFSM.add((int)STATE.MPF_GET_WEEK_INFO, new MPFScene_CMPFGetWeekInfo());
        this.mFSM.add((int)STATE.RECV_MPF_WEEK_INFO, new MPFScene_RecvMPF_GetWeekInfo());

        this.mFSM.add((int)STATE.DISP_TOP, new MPFScene_MPFTop());
        this.mFSM.add((int)STATE.RANKING_LIST, new MPFScene_MPFRanking());
        this.mFSM.add((int)STATE.RANKING_REWARD, new MPFScene_MPFReward());
        this.mFSM.add((int)STATE.TEAM_SELECT, new MPFScene_TeamSelect());
        
        this.mFSM.add((int)STATE.END, new MPFScene_End());

        // This state's begin sends the week-info request, and the flow waits there until
        // recv_mpf_week_info_r is called.
        SetState(STATE.MPF_GET_WEEK_INFO);
    }
    
	// Update is called once per frame
	void Update () {
        this.mFSM.update();
    }

    void OnDestroy() {
        mInstance = null;
    }

    public STATE GetState() {
        return (STATE)this.mFSM.getState();
    }

    public void SetState(STATE state) {
        // Read before setState so that mPrevState gets the outgoing state.
        this.mPrevState = GetState();
        this.mFSM.setState((int)state);
    }

    public bool recv_mpf_week_info_r(CGameClientProtocol.CJsonRecvParamMpfWeekInfoR param) {
        // Stored before the state change because DISP_TOP's begin passes MPFWeekInfo to the top
        // menu.
        SingletonTemplate<MPFManager>.Instance.MPFWeekInfo = param.mpf_week_info;

        SetState(STATE.RECV_MPF_WEEK_INFO);
        
        return true;
    }

    public bool recv_mpf_ranking_list_r(CGameClientProtocol.CJsonRecvParamMpfRankingListR param) {
        SingletonTemplate<MPFManager>.Instance.mpf_ranking_list = param.ranking_info;

        // The cache is indexed by the ranking menu's current mDispMode, so a reply fills only the
        // list for the mode that asked for it. OpenMenu then shows that list.
        mMPFRanking.ranking_infos[(int)mMPFRanking.mDispMode] = param.ranking_info;

        mMPFRanking.OpenMenu();

        return true;
    }

    public bool send_mpf_reward_info_get_list(UInt32 event_id, UInt32 week_id) {
        return CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_mpf_reward_info_get_list(event_id, week_id);
    }
    
    /// <summary>
    /// Reply to the request sent when RANKING_REWARD begins. The reward menu opens only after the
    /// data is stored.
    /// </summary>
    public bool recv_mpf_reward_info_list_r(CGameClientProtocol.CJsonRecvParamMpfRewardInfoListR param) {
        SingletonTemplate<MPFManager>.Instance.mpf_reward_info = param.mpf_reward_info;

        mMPFReward.OpenMenu();

        return true;
    }

    public bool send_mpf_battle_begin(UInt32 event_id, UInt32 team_idx) {
        return CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_mpf_battle_begin(event_id, team_idx);
    }

	public bool send_magic_point_recovery() {
		return CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_magic_point_recovery ();
	}

    public bool recv_mpf_battle_begin_r(CGameClientProtocol.CJsonRecvParamMpfBattleBeginR param) {
        // A nonzero result shows an error window and keeps the player on this screen. Only two
        // codes have their own text, and any other code shows the window with an empty message.
        if (param.result != 0) {
            string str = string.Empty;
            switch ((RESULT_CODE)param.result) {
				case RESULT_CODE.ERROR_MPF_WEEK_STATUS_IS_END:
					str = SingletonTemplate<StringManager>.Instance.GetString("MPF_STATUS_IS_END_ERROR");
					break;
                case RESULT_CODE.ERROR_MPF_WEEK_STATUS_IS_RESULT:
                    str = SingletonTemplate<StringManager>.Instance.GetString("MPF_STATUS_ID_RESULT_ERROR");
                    break;
            }
            SystemWindow window = new SystemWindow();
            window.Open(string.Empty, str, delegate { return true; });
            return true;
        }
        // The MPF flag is set before the scene changes. mNextSceneName has to be set before
        // LoadingScene loads so that it goes on to BattleScene.
        SingletonTemplate<MPFManager>.Instance.IsMPF = true;
        
        LoadingScene.mNextSceneName = "BattleScene";
        AppManager.LoadLevel("LoadingScene");
        return true;
    }

	public bool recv_magic_point_recovery_r(CGameClientProtocol.CJsonRecvParamMagicPointRecoveryR param) {
		// A result of 0 gives the success text. The shortage and MP-max codes each pick their own
		// error text.
		string str = string.Empty;
		if (param.result != 0) {
			switch ((RESULT_CODE)param.result) {
				case RESULT_CODE.ERROR_SHORTAGE_MAGIC_POINT:
					str = SingletonTemplate<StringManager>.Instance.GetString("SHOP_NO_HAVE_MONEYTYPE3_ERROR");
					break;
				case RESULT_CODE.ERROR_PLAYER_MAGIC_POINT_IS_MAX:
					str = SingletonTemplate<StringManager>.Instance.GetString("MPF_ERROR4_WINDOW");
					break;
			}
		} else {
			str = SingletonTemplate<StringManager>.Instance.GetString("MAGIC_POINT_RECOVERY_SUCCESS");
		}
		SystemWindow window = new SystemWindow();
		window.Open(string.Empty, str, 
		            delegate {
			// Only the shortage case sends the player to ShopScene when the window closes; every
			// other result just closes it.
			if (param.result == (uint)RESULT_CODE.ERROR_SHORTAGE_MAGIC_POINT) {
				AppManager.LoadLevel("ShopScene");
			}
			return true; 
		} );
		return true;
	}

    /// <summary>
    /// The prefab is instantiated only on the first call. Later calls just hide the existing menu.
    /// The three Create methods below follow the same pattern.
    /// </summary>
    public void CreateMPFTopUI() {
        if (mMPFTop == null)
            mMPFTop = FTBSUtility.createUIGameObject(mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/MPFUI/MPFUI_Top.prefab").AddComponent<MPFTop>();
        mMPFTop.SetActive(false);                
    }

	public void CreateMPFRankingUI() {
        if (mMPFRanking == null) 
            mMPFRanking = FTBSUtility.createUIGameObject(mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/MPFUI/MPFUI_RankingList.prefab").AddComponent<MPFRanking>();
        mMPFRanking.SetActive(false);
    }

    public void CreateMPFRewardUI() {
        if (mMPFReward == null) 
            mMPFReward = FTBSUtility.createUIGameObject(mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/MPFUI/MPFUI_Reward.prefab").AddComponent<MPFReward>();
        mMPFReward.SetActive(false);
    }

    public void CreateMPFTeamSelectUI() {
        if (mMPFTeamSelect == null) 
            mMPFTeamSelect = FTBSUtility.createUIGameObject(mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/MPFUI/MPFUI_Team.prefab").AddComponent<MPFTeamSelect>();
        mMPFTeamSelect.SetActive(false);
    }

    /// <summary>
    /// Finds the PageTitle and MainRoot slide components on the given UI and slides them in from
    /// opposite sides, both over 0.4 seconds.
    /// </summary>
    public void UIFrameIn(GameObject ui_gobj, Action OnEnd = null)
    {
        mTopSlideObj = FTBSUtility.FindObject(ui_gobj, "PageTitle").SafeGetComponent<SlideFadeObject>();
        mMenuSlideObj = FTBSUtility.FindObject(ui_gobj, "MainRoot").SafeGetComponent<SlideFadeObject>();

        mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f,
            delegate
            {
                UIButtonOnClick.SetAllActive(true);
                if (OnEnd != null) OnEnd();
            }
        );
        mMenuSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0f,
            null
        );

        // All buttons stay locked while the panels slide. Only the title slide's end callback
        // unlocks them and runs OnEnd, because the menu slide has no callback.
        UIButtonOnClick.SetAllActive(false);
    }

    /// <summary>
    /// Mirror of UIFrameIn: slides the title out to the left and the main panel out to the right.
    /// </summary>
    public void UIFrameOut(GameObject ui_gobj, Action OnEnd)
    {
        mTopSlideObj = FTBSUtility.FindObject(ui_gobj, "PageTitle").SafeGetComponent<SlideFadeObject>();
        mMenuSlideObj = FTBSUtility.FindObject(ui_gobj, "MainRoot").SafeGetComponent<SlideFadeObject>();

        // Buttons are locked before sliding. The title slide's end callback hides ui_gobj, unlocks
        // the buttons and then runs OnEnd.
        UIButtonOnClick.SetAllActive(false);
        mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0f,
            delegate
            {                
                ui_gobj.SetActive(false);
	            UIButtonOnClick.SetAllActive(true);
                if (OnEnd != null) OnEnd();
            }
        );
        mMenuSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f,
            null
        );
    }
    
    public void send_item_use(ulong id)
    {
        CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_item_use(id);
    }

    /// <summary>
    /// Reply to an item used from the team-select magic point dialog. The success text is the
    /// default, and only the MP-max result replaces it.
    /// </summary>
    public void recv_item_use_r(CGameClientProtocol.CJsonRecvParamItemUseR param)
    {
        string str = SingletonTemplate<StringManager>.Instance.GetString("MAGIC_POINT_RECOVERY_ITEM_SUCCESS");

        if((RESULT_CODE)param.getResult() == RESULT_CODE.ERROR_PLAYER_MAGIC_POINT_IS_MAX)
        {
            str = SingletonTemplate<StringManager>.Instance.GetString("ITEM_USE_ERROR_MAGIC_POINT_MAX");
        }

        SystemWindow window = new SystemWindow();
        window.Open(string.Empty, str, delegate { return true; });
    }

    /// <summary>
    /// Idle state with no actions.
    /// </summary>
    class MPFScene_None : IState<MPFScene> {
        public void begin(MPFScene that) {
        }
        public void update(MPFScene that) {
        }
        public void end(MPFScene that) {
        }
    }

    /// <summary>
    /// Requests week info for MPFInfo's event and current week. The state then waits for
    /// recv_mpf_week_info_r.
    /// </summary>
    class MPFScene_CMPFGetWeekInfo : IState<MPFScene> {
        public void begin(MPFScene that) {
            SingletonTemplate<MPFManager>.Instance.send_mpf_get_week_info(SingletonTemplate<MPFManager>.Instance.MPFInfo.event_id, SingletonTemplate<MPFManager>.Instance.MPFInfo.current_week_id);
        }
        public void update(MPFScene that) {
        }
        public void end(MPFScene that) {
        }
    }

    /// <summary>
    /// Pass-through state: its begin switches straight to DISP_TOP.
    /// </summary>
    class MPFScene_RecvMPF_GetWeekInfo : IState<MPFScene> {
        public void begin(MPFScene that) {
            that.SetState(STATE.DISP_TOP);
        }
        public void update(MPFScene that) {
        }
        public void end(MPFScene that) {
        }
    }

    /// <summary>
    /// Opens the top menu with the week info that recv_mpf_week_info_r stored.
    /// </summary>
    class MPFScene_MPFTop : IState<MPFScene> {
        public void begin(MPFScene that) {
            AppManager.ResetMoveLavel();
            AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_MPF_TOP"));

            that.mMPFTop.OpenMenu(SingletonTemplate<MPFManager>.Instance.MPFWeekInfo);
        }
        public void update(MPFScene that) {
        }
        public void end(MPFScene that) {
        }
    }

    /// <summary>
    /// Asks the ranking menu to fetch its list. The menu opens later, when recv_mpf_ranking_list_r
    /// runs.
    /// </summary>
    class MPFScene_MPFRanking : IState<MPFScene> {
        public void begin(MPFScene that) {
            AppManager.ResetMoveLavel();
            AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_MPF_RANKING"));
            that.mMPFRanking.GetRankingList();
        }
        public void update(MPFScene that) {
        }
        public void end(MPFScene that) {
        }
    }    

    /// <summary>
    /// Sends the reward list request through MPFManager. recv_mpf_reward_info_list_r opens the menu
    /// when the reply arrives.
    /// </summary>
    class MPFScene_MPFReward : IState<MPFScene> {
        public void begin(MPFScene that) {
            AppManager.ResetMoveLavel();
            AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_MPF_REWARD"));
            SingletonTemplate<MPFManager>.Instance.send_mpf_reward_info_get_list(SingletonTemplate<MPFManager>.Instance.MPFInfo.event_id, SingletonTemplate<MPFManager>.Instance.MPFInfo.current_week_id);
        }
        public void update(MPFScene that) {
        }
        public void end(MPFScene that) {
        }
    }   
        
    /// <summary>
    /// Opens the team-select menu directly, with no network request first.
    /// </summary>
    class MPFScene_TeamSelect : IState<MPFScene>
    {
        public void begin(MPFScene that)
        {
            AppManager.ResetMoveLavel();
            AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_MPF_TEAM_SELECT"));

            that.mMPFTeamSelect.OpenMenu();
        }
        public void update(MPFScene that)
        {
        }
        public void end(MPFScene that)
        {
        }
    }    

    /// <summary>
    /// Leaves the MPF screens for QuestScene.
    /// </summary>
    class MPFScene_End : IState<MPFScene> {
        public void begin(MPFScene that) {
            AppManager.LoadLevel("QuestScene");
        }
        public void update(MPFScene that) {
        }
        public void end(MPFScene that) {
        }
    }
}
