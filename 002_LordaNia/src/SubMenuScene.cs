/*
 * Runs the sub-menu scene as a state machine whose nested IState classes, one per STATE value, are
 * stepped from Update. Awake creates the base and top-menu UI, registers every state and enters
 * MENU_RECV_WAIT, which requests billing-point details. The reply handler stores them and moves to
 * MENU_START, which either jumps to a pending mFarstState or opens the top menu. Panels switch
 * screens through SetState, for instance the player-info back button going to MENU_TOP. Most menu
 * states' begin opens the matching panel through mSubMenuTop and sets a help text, which end
 * resets. The static Instance lets those panels and the reply handlers reach the scene.
 */
using UnityEngine;
using SydeRel;

/// <summary>
// サブメニューのメインシーン処理
/// </summary>
public class SubMenuScene : MonoBehaviour
{
    #region メンバ変数

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null whenever no scene object is alive.
    /// </summary>
    static SubMenuScene mInstance = null;
    public static SubMenuScene Instance { get { return mInstance; } }

    /// <summary>
    //--ステートマネージャー
    /// </summary>
    CStateManager<SubMenuScene> mFSM;

    /// <summary>
    //--ステート
    /// </summary>
    public enum STATE : int
    {
        /// <summary>
        /// Also the "nothing pending" value of mFarstState.
        /// </summary>
        NONE,

        /// <summary>
        //--メニューデータ受信待ち
        /// </summary>
        MENU_RECV_WAIT,
        /// <summary>
        //--メニュー開始
        /// </summary>
        MENU_START,
        /// <summary>
        //--メニュー表示
        /// </summary>
        MENU_TOP,
        /// <summary>
        //--プレイヤー情報
        /// </summary>
        MENU_PLAYERINFO,
        /// <summary>
        //--オプション
        /// </summary>
        MENU_OPTION,
        /// <summary>
        //--データ引継ぎ
        /// </summary>
        MENU_DATA,
        /// <summary>
        //--ガイド
        /// </summary>
        MENU_HELP,
        /// <summary>
        //--招待
        /// </summary>
        MENU_INVITE,
        /// <summary>
        //--連動コード
        /// </summary>
        MENU_SERIALCODE,
        /// <summary>
        //--ストーリー履歴
        /// </summary>
        MENU_STORYLOG,
        /// <summary>
        //--ユニット図鑑
        /// </summary>
        MENU_UNIT,
        /// <summary>
        //--終了
        /// </summary>
        MENU_END,

        /// <summary>
        /// Not a real state: its value, 13, is the table size given to CStateManager, one slot per
        /// state above.
        /// </summary>
        SIZEOF
    };

    /// <summary>
    //--UIルートオブジェクト
    /// </summary>
    GameObject mUIRootObj;
    /// <summary>
    /// Other panels use this root for the fade background and for finding the current highest
    /// widget depth.
    /// </summary>
    public GameObject UIRootObj { get { return mUIRootObj; } }

    /// <summary>
    //--UI基本部分
    /// </summary>
    GameObject mUIBaseObj;

    /// <summary>
    //--TOPメニュー部分
    /// </summary>
    public SubMenuTop mSubMenuTop { get; private set; }

    /// <summary>
    //--課金ポイント情報
    /// </summary>
    public LordaNia.CGameClientProtocol.PointDetailsInfo point_details_info { get; private set; }

    /// <summary>
    /// Static, so it outlives this scene object; when it is not NONE, MENU_START jumps straight to
    /// this state once and resets it to NONE.
    /// </summary>
    public static STATE mFarstState = STATE.NONE;

    #endregion

    #region クラス処理

    /// <summary>
    //--初期化
    /// </summary>
    void Awake()
    {
        mInstance = this;

        // UIルート取得
        mUIRootObj = FTBSUtility.FindObject(gameObject, "UIRoot");

        // UI作成
        mUIBaseObj = FTBSUtility.createUIGameObject(mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuBaseUI.prefab");

        var topMenu = FTBSUtility.createUIGameObject(mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuTopUI.prefab");
        mSubMenuTop = topMenu.AddComponent<SubMenuTop>();
        // The top menu starts hidden; MENU_TOP shows it, and MENU_START keeps it hidden when
        // jumping to a pending state.
        mSubMenuTop.SetActive(false);

        // ステート作成
        mFSM = new CStateManager<SubMenuScene>(this, (int)STATE.SIZEOF);
        // Every STATE value below SIZEOF gets a handler here, and the call to
        // SetState(MENU_RECV_WAIT) comes after, since entering that state already sends the
        // billing-point request.
        mFSM.add((int)STATE.NONE, new SubMenuScene_None());
        mFSM.add((int)STATE.MENU_DATA, new SubMenuScene_Data());
        mFSM.add((int)STATE.MENU_HELP, new SubMenuScene_Help());
        mFSM.add((int)STATE.MENU_INVITE, new SubMenuScene_Invite());
        mFSM.add((int)STATE.MENU_OPTION, new SubMenuScene_Option());
        mFSM.add((int)STATE.MENU_PLAYERINFO, new SubMenuScene_PlayerInfo());
        mFSM.add((int)STATE.MENU_RECV_WAIT, new SubMenuScene_RecvWait());
        mFSM.add((int)STATE.MENU_SERIALCODE, new SubMenuScene_SerialCode());
        mFSM.add((int)STATE.MENU_START, new SubMenuScene_Start());
        mFSM.add((int)STATE.MENU_STORYLOG, new SubMenuScene_StoryLog());
        mFSM.add((int)STATE.MENU_TOP, new SubMenuScene_Top());
        mFSM.add((int)STATE.MENU_UNIT, new SubMenuScene_Unit());
        mFSM.add((int)STATE.MENU_END, new SubMenuScene_End());

        // ステート初期化
        SetState(STATE.MENU_RECV_WAIT);

        // The home BGM starts only when nothing is playing, so music still running from the
        // previous scene carries on.
        if(!CSoundManager.IsPlayingBgm())
        {
            CSoundManager.PlayBgm("bgm02_Home");
        }
    }
    /// <summary>
    //--更新
    /// </summary>
    void Update()
    {
        // Steps the current state each frame; among these states only the invite state does
        // per-frame work.
        mFSM.update();
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    /// <summary>
    //--ステートをセットする
    /// </summary>
    public void SetState(STATE state)
    {
        // Casts the enum to the integer index used when the states were registered in Awake.
        mFSM.setState((int)state);
    }

    /// <summary>
    /// トップメニューを開く
    /// </summary>
    public void OpenTopMenu()
    {
        mSubMenuTop.OpenMenu();
    }

    /// <summary>
    /// サブメニューインスタンスから「データ引継ぎ」ボタンを押した時の呼び出しイベント
    /// </summary>
    public void OpenDataMenu()
    {
        // Each of these Open…Menu methods forwards to a panel owned by mSubMenuTop and is called
        // from the begin of the matching state.
        mSubMenuTop.DataMenu.OpenMenu();
    }

    /// <summary>
    /// サブメニューインスタンスから「ガイド」ボタンを押した時の呼び出しイベント
    /// </summary>
    public void OpenHelpMenu()
    {
        mSubMenuTop.HelpMenu.OpenMenu();
    }

    /// <summary>
    /// サブメニューインスタンスから「オプション」ボタンを押した時の呼び出しイベント
    /// </summary>
    public void OpenOptionMenu()
    {
        mSubMenuTop.OptionMenu.OpenMenu();
    }

    /// <summary>
    /// サブメニューインスタンスから「プレイヤー情報」ボタンを押した時の呼び出しイベント
    /// </summary>
    public void OpenPlayerInfoMenu()
    {
        mSubMenuTop.PlayerInfoMenu.OpenMenu();
    }

    /// <summary>
    /// サブメニューインスタンスから「連動コード」ボタンを押した時の呼び出しイベント
    /// </summary>
    public void OpenSerialCodeMenu()
    {
        mSubMenuTop.SerialCodeMenu.OpenMenu();
    }

    /// <summary>
    /// サブメニューインスタンスから「ストーリー履歴」ボタンを押した時の呼び出しイベント
    /// </summary>
    public void OpenStoryLogMenu()
    {
        mSubMenuTop.StoryLogMenu.OpenMenu();
    }

    /// <summary>
    /// サブメニューインスタンスから「ユニット図鑑」ボタンを押した時の呼び出しイベント
    /// </summary>
    public void OpenUnitMenu()
    {
        mSubMenuTop.UnitMenu.OpenMenu();
    }

    public void CloseTopMenu()
    {
        // Leaves the sub-menu by loading QuestScene; reached through MENU_END.
        AppManager.LoadLevel("QuestScene", null, true);
    }

    /// <summary>
    ///--プレイヤーネームの変更に対しての結果を受け取る
    /// </summary>
    public bool recv_player_name_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerNameUpdateR param)
    {
        // Forwards the reply to the player-info panel, which commits or reverts the name; its
        // return value is ignored and true is always returned.
        mSubMenuTop.PlayerInfoMenu.recv_player_name_update_r(param);

        return true;
    }

    /// <summary>
    ///--課金ポイント詳細受信
    /// </summary>
    public bool recv_billing_point_details_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamBillingPointDetailsInfoR param)
    {
        // Offline, including the null param passed by the wait state, fixed values are stored: 100
        // total, 10 free, 90 paid. Online, the server's details replace any earlier ones.
        if (AppManager.IsNetOffline)
        {
            point_details_info = new LordaNia.CGameClientProtocol.PointDetailsInfo();
            point_details_info.has_coins = 100;
            point_details_info.has_free_coins = 10;
            point_details_info.has_paid_coins = 90;
        }else
        {
            point_details_info = param.point_details_info;
        }

        // The scene moves on only after point_details_info is set, so the billing-point window
        // opened later finds data to show.
        SetState(STATE.MENU_START);

        return true;
    }

    public void recv_serial_code_get_reward_r(LordaNia.CGameClientProtocol.CJsonRecvParamSerialCodeGetRewardR param)
    {
        // 結果
        string str = string.Empty;
        // Results 69 to 72 each select one error message; any other value gets the success
        // message. For example, 71 shows SERIALCODE_ERROR_EXPIRATION.
        if (param.result == 69)
        {
            str = StringManager.Instance.GetString("SERIALCODE_ERROR_ALREADY_USED");
        }
        else if (param.result == 70)
        {
            str = StringManager.Instance.GetString("SERIALCODE_ERROR_WRONG");
        }
        else if (param.result == 71)
        {
            str = StringManager.Instance.GetString("SERIALCODE_ERROR_EXPIRATION");
        }
        else if (param.result == 72)
        {
            str = StringManager.Instance.GetString("SERIALCODE_ERROR_GET_COUNT_OVER");
        }
        else
        {
            // 成功
            str = StringManager.Instance.GetString("SERIALCODE_SUCCESS");
        }

        SystemWindow window = new SystemWindow();
        window.Open(string.Empty, str, () =>
        {
            return true;
        });
    }
    public void recv_serial_code_reward_r(LordaNia.CGameClientProtocol.CJsonRecvParamSerialCodeRewardR param)
    {
    }

    /// <summary>
    /// Becomes true when the invite-code reply arrives; from then on send_invite_get_invite_code
    /// sends nothing, while each call before that reply sends a request.
    /// </summary>
    public bool isDone_recv_invite_get_invite_code_r = false;
    public void send_invite_get_invite_code()
    {
        if (isDone_recv_invite_get_invite_code_r == true)
        {
            return;
        }

        isDone_recv_invite_get_invite_code_r = false;
        NetworkManager.Instance.Protocol.send_invite_get_invite_code();
    }
    public void recv_invite_get_invite_code_r(LordaNia.CGameClientProtocol.CJsonRecvParamInviteGetInviteCodeR param)
    {
        isDone_recv_invite_get_invite_code_r = true;
    }

    /// <summary>
    /// Set only by the count reply; the count value itself arrives through the separate info reply
    /// handled by recv_invite_get_invite_count_info_r.
    /// </summary>
    public bool isDone_recv_invite_get_invite_count_r = false;
    /// <summary>
    /// Latest invite_count received; stays 0 until the info reply arrives.
    /// </summary>
    public uint count_recv_invite_get_invite_count_r = 0;
    public void send_invite_get_invite_count()
    {
        if (isDone_recv_invite_get_invite_count_r == true)
        {
            return;
        }

        isDone_recv_invite_get_invite_count_r = false;
        NetworkManager.Instance.Protocol.send_invite_get_invite_count();
    }
    public void recv_invite_get_invite_count_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamInviteGetInviteCountInfoR param)
    {
        count_recv_invite_get_invite_count_r = param.invite_count;
    }
    public void recv_invite_get_invite_count_r(LordaNia.CGameClientProtocol.CJsonRecvParamInviteGetInviteCountR param)
    {
        isDone_recv_invite_get_invite_count_r = true;
    }
    #endregion

    #region ステート処理

    /// <summary>
    // 何もしない
    /// </summary>
    class SubMenuScene_None : IState<SubMenuScene>
    {
        /// <summary>
        //--開始
        /// </summary>
        /// <param name="that"></param>
        public void begin(SubMenuScene that)
        {
        }
        /// <summary>
        //--実行中
        /// </summary>
        /// <param name="that"></param>
        public void update(SubMenuScene that)
        {
        }
        /// <summary>
        //--終端
        /// </summary>
        /// <param name="that"></param>
        public void end(SubMenuScene that)
        {
        }
    }

    /// <summary>
    /// Requests billing-point details on entry and then waits; the scene leaves this state when
    /// recv_billing_point_details_info_r sets MENU_START. Offline it calls that handler directly
    /// with null, so the move to MENU_START happens inside this begin.
    /// </summary>
    class SubMenuScene_RecvWait : IState<SubMenuScene>
    {
        public void begin(SubMenuScene that)
        {
            if (AppManager.IsNetOffline)
            {
                that.recv_billing_point_details_info_r(null);
                return;
            }
            SydeRel.CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_billing_get_point_details();
        }
        public void update(SubMenuScene that)
        {
        }
        public void end(SubMenuScene that)
        {
        }
    }

    /// <summary>
    /// Chooses the first visible screen. A pending mFarstState is consumed and cleared here, so any
    /// later entry into MENU_START opens the top menu instead.
    /// </summary>
    class SubMenuScene_Start : IState<SubMenuScene>
    {
        public void begin(SubMenuScene that)
        {
            if (SubMenuScene.mFarstState != STATE.NONE)
            {
                that.mSubMenuTop.SetActive(false);
                that.SetState(SubMenuScene.mFarstState);
                SubMenuScene.mFarstState = STATE.NONE;
                return;
            }

            that.SetState(STATE.MENU_TOP);
        }
        public void update(SubMenuScene that)
        {
        }
        public void end(SubMenuScene that)
        {
        }
    }

    /// <summary>
    /// Shows and opens the top menu and sets its help text; end resets the text before the next
    /// state sets its own.
    /// </summary>
    class SubMenuScene_Top : IState<SubMenuScene>
    {
        public void begin(SubMenuScene that)
        {
            that.mSubMenuTop.SetActive(true);
            that.OpenTopMenu();
            AppManager.ResetMoveLavel();
            AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_SUB_MENU_TOP"));
        }
        public void update(SubMenuScene that)
        {
        }
        public void end(SubMenuScene that)
        {
            AppManager.ResetMoveLavel();
        }
    }

    /// <summary>
    /// The menu states from here on share one pattern: begin opens a panel through mSubMenuTop and
    /// sets a help text, and end resets it. The help state sets no text, and the invite state
    /// drives its panel instead of opening one.
    /// </summary>
    class SubMenuScene_Data : IState<SubMenuScene>
    {
        public void begin(SubMenuScene that)
        {
            that.OpenDataMenu();
            AppManager.ResetMoveLavel();
            AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_SUB_MENU_DATA_TRANSFER"));
        }
        public void update(SubMenuScene that)
        {
        }
        public void end(SubMenuScene that)
        {
            AppManager.ResetMoveLavel();
        }
    }

    class SubMenuScene_Help : IState<SubMenuScene>
    {
        public void begin(SubMenuScene that)
        {
            that.OpenHelpMenu();
        }
        public void update(SubMenuScene that)
        {
        }
        public void end(SubMenuScene that)
        {
        }
    }

    class SubMenuScene_Invite : IState<SubMenuScene>
    {
        public void begin(SubMenuScene that)
        {
            // Starts the invite panel in its CODE state, and update calls its onUpdate every frame
            // while this state is current.
            that.mSubMenuTop.InviteMenu.SetState(SubMenuInvite.STATE.CODE);

            AppManager.ResetMoveLavel();
            AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_SUB_MENU_INVITATION"));
        }
        public void update(SubMenuScene that)
        {
            that.mSubMenuTop.InviteMenu.onUpdate();
        }
        public void end(SubMenuScene that)
        {
            AppManager.ResetMoveLavel();
        }
    }

    class SubMenuScene_Option : IState<SubMenuScene>
    {
        public void begin(SubMenuScene that)
        {
            that.OpenOptionMenu();
            AppManager.ResetMoveLavel();
            AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_SUB_MENU_OPTION"));
        }
        public void update(SubMenuScene that)
        {
        }
        public void end(SubMenuScene that)
        {
            AppManager.ResetMoveLavel();
        }
    }

    class SubMenuScene_PlayerInfo : IState<SubMenuScene>
    {
        public void begin(SubMenuScene that)
        {
            that.OpenPlayerInfoMenu();
            AppManager.ResetMoveLavel();
            AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_SUB_MENU_PLAYER_INFO"));
        }
        public void update(SubMenuScene that)
        {
        }
        public void end(SubMenuScene that)
        {
            AppManager.ResetMoveLavel();
        }
    }

    class SubMenuScene_SerialCode : IState<SubMenuScene>
    {
        public void begin(SubMenuScene that)
        {
            that.OpenSerialCodeMenu();
            AppManager.ResetMoveLavel();
            AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_SUB_MENU_SERIAL"));
        }
        public void update(SubMenuScene that)
        {
        }
        public void end(SubMenuScene that)
        {
            AppManager.ResetMoveLavel();
        }
    }

    class SubMenuScene_StoryLog : IState<SubMenuScene>
    {
        public void begin(SubMenuScene that)
        {
            that.OpenStoryLogMenu();
            AppManager.ResetMoveLavel();
            AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_SUB_MENU_STORY_LOG"));
        }
        public void update(SubMenuScene that)
        {
        }
        public void end(SubMenuScene that)
        {
            AppManager.ResetMoveLavel();
        }
    }

    class SubMenuScene_Unit : IState<SubMenuScene>
    {
        public void begin(SubMenuScene that)
        {
            // Load runs each time this state is entered, before the unit book panel is opened.
            UnitDataManager.Instance.Load();
            that.OpenUnitMenu();
            AppManager.ResetMoveLavel();
            AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_SUB_MENU_UNIT_BOOK"));
        }
        public void update(SubMenuScene that)
        {
        }
        public void end(SubMenuScene that)
        {
            AppManager.ResetMoveLavel();
        }
    }

    /// <summary>
    /// Entering this state leaves the scene for QuestScene; update and end do nothing.
    /// </summary>
    class SubMenuScene_End : IState<SubMenuScene>
    {
        public void begin(SubMenuScene that)
        {
            that.CloseTopMenu();
        }
        public void update(SubMenuScene that)
        {
        }
        public void end(SubMenuScene that)
        {
        }
    }
    #endregion
}
