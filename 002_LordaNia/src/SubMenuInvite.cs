/*
 * Runs the invite screen as a state machine. It fetches the player's invite code and invite count,
 * shows the code, count and current invite reward, and shares the invite text through LINE,
 * Twitter or Facebook. mFSM holds one state object per STATE value and advances only through
 * onUpdate; each state gets this component as that and works through its public members. CODE and
 * COUNT wait for server replies, leaving COUNT slides the menu in, MAIN fills the labels, and the
 * two Facebook states log in and post before returning to MAIN.
 */
using UnityEngine;
using SydeRel;
using SnsLibrary.Line;
using SnsLibrary.Facebook;

public class SubMenuInvite : MonoBehaviour
{
    /// <summary>
    /// CODE, COUNT, MAIN, FB_LOGIN and FB_SEND each get a state object; SIZEOF is only the slot
    /// count handed to the state manager, not a state.
    /// </summary>
    public enum STATE {
        CODE,
        COUNT,

        MAIN,
        FB_LOGIN,
        FB_SEND,

        SIZEOF,
    }
    CStateManager<SubMenuInvite> mFSM;

    SlideFadeObject mTopSlideObj = null; 
    SlideFadeObject mMenuSlideObj = null;
    WebView mWebView = null;

    /// <summary>
    /// Invite text built when CODE is left, with the code inserted into the localized template; all
    /// three share buttons send it.
    /// </summary>
    public string mSendStr { get; set; }
    public SystemWindow mSysWin { get; private set; }
    public FadeBg mFadeBg { get; private set; }
    public UILabelCustom mLimitLabel { get; private set; }


    void Awake()
    {
        // The manager gets one slot per value below SIZEOF, and each slot is filled with its state
        // object just below.
        mFSM = new CStateManager<SubMenuInvite>(this, (int)STATE.SIZEOF);
        mFSM.add((int)STATE.CODE, new StateCode());
        mFSM.add((int)STATE.COUNT, new StateCount());
        mFSM.add((int)STATE.MAIN, new StateMain());
        mFSM.add((int)STATE.FB_LOGIN, new StateFbLogin());
        mFSM.add((int)STATE.FB_SEND, new StateFbSend());

        mSysWin = new SystemWindow();
        mFadeBg = new FadeBg();
        mTopSlideObj = FTBSUtility.FindObject(this.gameObject, "PageTitle").SafeGetComponent<SlideFadeObject>();         
        mMenuSlideObj = FTBSUtility.FindObject(this.gameObject, "MainRoot").SafeGetComponent<SlideFadeObject>();
        
        // The back handler is given to the title helper here, instead of being subscribed on a
        // button in OnEnable.
        FTBSUtility.SetUIPageTitle(this.gameObject, "SUBMENU_INVITE", ClickBackBtn);

        // Line
        UIButtonOnClick obj = FTBSUtility.FindObject(this.gameObject, "BtnLine").GetComponent<UIButtonOnClick>();
        obj.onClickEvent = this.ClickLine;
        // Facebook
        obj = FTBSUtility.FindObject(this.gameObject, "BtnFacebook").GetComponent<UIButtonOnClick>();
        obj.onClickEvent = this.ClickFacebook;
        // Twitter
        obj = FTBSUtility.FindObject(this.gameObject, "BtnTwitter").GetComponent<UIButtonOnClick>();
        obj.onClickEvent = this.ClickTwitter;

        // L
        obj = FTBSUtility.FindObject(this.gameObject, "CharaL").GetComponent<UIButtonOnClick>();
        // R
        obj = FTBSUtility.FindObject(this.gameObject, "CharaR").GetComponent<UIButtonOnClick>();

        // The object is hidden here, yet Awake carries on, so the label lookup, web view creation
        // and Facebook setup below still run.
        this.gameObject.SetActive(false);

        mLimitLabel = FTBSUtility.FindObject(this.gameObject, "LimitLabel").GetComponent<UILabelCustom>();
        mLimitLabel.SetActive(false);

        // WebView
        var web = FTBSUtility.createUIGameObject(this.gameObject, "LocalData/Prefab/UI/WebView.prefab");
        mWebView = web.GetComponent<WebView>();

        FacebookManager.Init(null);

        // Awake leaves the machine in MAIN, the only state in which the share buttons respond.
        SetState(STATE.MAIN);
    }

    void OpenMenu( System.Action endAct=null )
    {
        gameObject.SetActive(true);

        UIButtonOnClick.SetAllActive( false );
        mTopSlideObj.StartSlideIn( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, ()=>{
            UIButtonOnClick.SetAllActive( true );
            endAct.Call();
        });

        mMenuSlideObj.StartSlideIn( SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, null);
    }
    
    void CloseMenu( System.Action endAct=null )
    {        
        UIButtonOnClick.SetAllActive( false );
        mTopSlideObj.StartSlideOut( SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, ()=>{
            gameObject.SetActive(false);
            UIButtonOnClick.SetAllActive( true );

            endAct.Call();
        });
        mMenuSlideObj.StartSlideOut( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, null);
    }

    /// <summary>
    /// The only place in this class that advances the state machine; CODE and COUNT poll their
    /// reply flags through it.
    /// </summary>
    public void onUpdate(){ mFSM.update(); }

    public STATE GetState(){ return (STATE)mFSM.getState(); }
    public void SetState(STATE state){ mFSM.setState((int)state); }

    public void ClickBackBtn( GameObject obj )
    {      
        CloseMenu(()=>{
            SubMenuScene.Instance.SetState( SubMenuScene.STATE.MENU_TOP );
        });
    }

    public void ClickLine( GameObject obj )
    {
        // Taps outside MAIN are dropped, for example while a Facebook login or post is running.
        if( GetState() != STATE.MAIN ){ return; }
        LineManager.SendMessage( mSendStr );
    }
    
    public void ClickTwitter( GameObject obj )
    {
        if( GetState() != STATE.MAIN ){ return; }
        // The hashtag text is appended to the invite text, and the combined string is put into the
        // share URL opened in the in-app web view.
        string str = mSendStr + StringManager.Instance.GetString("SUBMENU_INVITE_TW_HASHTAG");
        mWebView.SetCaption(StringManager.Instance.GetString("SUBMENU_INVITE_TW_TITLE"));
        mWebView.SetUrl(TwitterManager.GetURL(str));
        mWebView.Open();
    }

    public void ClickFacebook( GameObject obj )
    {
        if( GetState() != STATE.MAIN ){ return; }
        // Logged-in users go straight to posting; others log in first, and a successful login then
        // moves on to posting.
        if( FacebookManager.IsLoggedIn ){
            SetState(STATE.FB_SEND);
        }else{
            SetState(STATE.FB_LOGIN);
        }
        
        // The loading animation opened here is closed by whichever Facebook callback ends the
        // flow.
        SingletonTemplate<LoadingAnimation>.Instance.Open();
    }


    private class StateCode : IState<SubMenuInvite>
    {
        public void begin( SubMenuInvite that )
        {
            // A cached code or offline mode skips the request, and the reply handler is called
            // directly with null in place of a server reply.
            if (PlayerData.Instance.InviteCode != null || AppManager.IsNetOffline)
            {
                SubMenuScene.Instance.recv_invite_get_invite_code_r(null);
                return;
            }
            SubMenuScene.Instance.send_invite_get_invite_code();
        }
        public void update( SubMenuInvite that )
        {
            // The machine stays in CODE until the scene reports the code reply as done.
            if (!SubMenuScene.Instance.isDone_recv_invite_get_invite_code_r)
            {
                return;
            }
            that.SetState( STATE.COUNT );
        }
        public void end( SubMenuInvite that ) 
        {
            // This runs when CODE is left, so mSendStr is ready before MAIN; every "<code>" in the
            // template is replaced by the stored code.
            string str = StringManager.Instance.GetString("INVITE_SEND_CODE");
            str = str.Replace("<code>", PlayerData.Instance.InviteCode);

            that.mSendStr = str;
        }
    }

    private class StateCount : IState<SubMenuInvite>
    {
        public void begin( SubMenuInvite that )
        {
            // Offline, the count reply handler is called with null instead of sending a request.
            if (AppManager.IsNetOffline)
            {
                SubMenuScene.Instance.recv_invite_get_invite_count_r(null);
                return;
            }
            SubMenuScene.Instance.send_invite_get_invite_count();
        }
        public void update( SubMenuInvite that )
        {
            if (!SubMenuScene.Instance.isDone_recv_invite_get_invite_count_r)
            {
                return;
            }
            
            that.SetState( STATE.MAIN );
        }
        public void end( SubMenuInvite that )
        {
            // The menu slides in only when COUNT is left, after both the code and count replies
            // are done.
            that.OpenMenu(null);
        }
    }

    private class StateMain : IState<SubMenuInvite>
    {
        public void begin( SubMenuInvite that )
        {
            // カウント設定
            UILabelCustom label = FTBSUtility.FindObject(that.gameObject, "CountNum").GetComponent<UILabelCustom>();
            label.text = "" + SubMenuScene.Instance.count_recv_invite_get_invite_count_r;
            // コード設定
            label = FTBSUtility.FindObject(that.gameObject, "CodeStr_bmpfont").GetComponent<UILabelCustom>();
            label.text = PlayerData.Instance.InviteCode;
            // プレゼント設定
            string present = "-";
            uint limit = 0;

            var gameEventInfoList = GameEventManager.Instance.GetGameEventInfo(GAME_EVENT_TYPE.INVITE);
            // Each active invite event overwrites present and limit, so the last active one in the
            // list wins; with none active, the label shows "-" and limit stays 0.
            foreach( var evInfo in gameEventInfoList )
            {
                if( !GameEventManager.Instance.GetIsGameEvent(evInfo) ){ continue; }
                var data = GameEventManager.Instance.mInviteData.GetData(evInfo.event_id);
                var rewardFromData = GameEventManager.Instance.mInviteRewardFromData.GetData(data.mRewardId);
                var itemSetData = ItemDataManager.Instance.GetItemSetData(rewardFromData.mItemSetId);
                // Only the first item in the reward's item set is named.
                present = itemSetData.mData[0].mName;
                limit = rewardFromData.mLimitCount;
            }
            label = FTBSUtility.FindObject(that.gameObject, "PresentStr").GetComponent<UILabelCustom>();
            label.text = "「" + present + "」";


            // The limit label is shown only for a positive limit; a limit of 5 gives the limit
            // text, then "5", then the count suffix.
            if( limit > 0 ){
                that.mLimitLabel.SetActive(true);
                that.mLimitLabel.text = StringManager.Instance.GetString("SUBMENU_INVITE_LIMIT");
                that.mLimitLabel.text += limit;
                that.mLimitLabel.text += StringManager.Instance.GetString("INVITE_COUNT_R");
            }
        }
        public void update( SubMenuInvite that )
        {
        }
        public void end( SubMenuInvite that ) 
        {
        }
    }

    private class StateFbLogin : IState<SubMenuInvite>
    {
        public void begin( SubMenuInvite that )
        {
            // Success moves on to FB_SEND with the loading animation still open; failure shows an
            // error window that leads back to MAIN and closes the animation.
            FacebookManager.Login(null, (FBResult rslt)=>{
                that.SetState(STATE.FB_SEND);
            }, (FBResult rslt)=>{
                that.mSysWin.Open(string.Empty, StringManager.Instance.GetString("SUBMENU_INVITE_FB_LOGIN_ERR"), ()=>{
                    that.SetState(STATE.MAIN);
                    return true;
                });
                SingletonTemplate<LoadingAnimation>.Instance.Close();
            });
        }
        public void update( SubMenuInvite that )
        {
        }
        public void end( SubMenuInvite that ) 
        {
        }
    }

    private class StateFbSend : IState<SubMenuInvite>
    {
        public void begin( SubMenuInvite that )
        {
            // Either outcome shows a window that leads back to MAIN and closes the loading
            // animation; the failure text reuses the login error string.
            FacebookManager.Feed(that.mSendStr, ()=>{
                that.mSysWin.Open(string.Empty, StringManager.Instance.GetString("INVITE_SEND_END"), ()=>{
                    that.SetState(STATE.MAIN);
                    return true;
                });
                SingletonTemplate<LoadingAnimation>.Instance.Close();
            }, ()=>{
                that.mSysWin.Open(string.Empty, StringManager.Instance.GetString("SUBMENU_INVITE_FB_LOGIN_ERR"), ()=>{
                    that.SetState(STATE.MAIN);
                    return true;
                });
                SingletonTemplate<LoadingAnimation>.Instance.Close();
            });
        }
        public void update( SubMenuInvite that )
        {
        }
        public void end( SubMenuInvite that ) 
        {
        }
    }
}
