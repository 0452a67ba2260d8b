/*
 * Drives the login bonus flow as a state machine and ends by loading QuestScene. It fetches the
 * game event list, then walks the active daily bonus events and the login bonus events one at a
 * time, checks for a comeback bonus, lets the player pick login bonus boxes and shows the rewards.
 * Each state's begin either sends a request or moves to another state, and the recv_*_r handlers
 * store the reply and choose the next state. The nested state classes hold no data of their own;
 * they read and write the scene's shared fields through that, chiefly event_id, mEventIdIndex and
 * mIsLoginBonus. When AppManager.IsNetOffline is set, the states call the handlers directly with
 * null, and the handlers build fixed local data instead of reading the parameter.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;
using static LordaNia.CGameClientProtocol;

public class LoginBonusScene : MonoBehaviour
{
    /// <summary>
    /// States of the flow. SIZEOF is not a state: it sizes the state manager in Awake, so it must
    /// stay last.
    /// </summary>
    public enum STATE
    {
        NONE = 0,
        START,
        LOGIN_DAILY_BONUS_CHECK_RECV_WAIT,
        LOGIN_BONUS_CHECK_RECV_WAIT,
        COMEBACK_BONUS_CHECK_RECV_WAIT,
        COMEBACK_BONUS,
        LOGIN_BONUS_BOX,
        LOGIN_BONUS_BOX_RECV_WAIT,
        LOGIN_BONUS_BOX_EFFECT,
        LOGIN_BONUS,
        END,

        SIZEOF,
    }

    class LoginBonusScene_None : IState<LoginBonusScene>
    {
        public void begin(LoginBonusScene that)
        {
        }
        public void update(LoginBonusScene that)
        {
        }
        public void end(LoginBonusScene that)
        {
        }
    }

    class LoginBonusScene_Start : IState<LoginBonusScene>
    {
        public void begin(LoginBonusScene that)
        {
            // The next state is entered only from the callback, after the event list request has
            // answered, because the following states read that list.
            SingletonTemplate<GameEventManager>.Instance.send_game_event_get_list(() =>
            {
                that.SetState(STATE.LOGIN_DAILY_BONUS_CHECK_RECV_WAIT);
            });
        }
        public void update(LoginBonusScene that)
        {
        }
        public void end(LoginBonusScene that)
        {
        }
    }

    class LoginBonusScene_DailyCheckRecvWait : IState<LoginBonusScene>
    {

        public void begin(LoginBonusScene that)
        {
            // Replaced on every entry, so the list always matches the current event data.
            that.event_id_list = SingletonTemplate<GameEventManager>.Instance.GetGameEventInfo(GAME_EVENT_TYPE.DAILY_BONUS);
            if (AppManager.IsNetOffline)
            {
                // Offline, the handler resets the index and moves straight on to the login bonus
                // check.
                that.recv_daily_bonus_check_r(null);
            }
            else
            {
                // mEventIdIndex is where the previous pass stopped, so when
                // recv_daily_bonus_check_r selects this state again the scan resumes there.
                // Example: three events with only the second active: the first pass finds i = 1,
                // sends its check and stores 2; the next pass scans only index 2, finds nothing
                // and falls through to the login bonus check.
                if ((that.event_id_list.Count != 0) && (that.mEventIdIndex < that.event_id_list.Count))
                {
                    that.event_id = 0;
                    for (int i = that.mEventIdIndex; i < that.event_id_list.Count; i++)
                    {
                        var b = SingletonTemplate<GameEventManager>.Instance.GetIsGameEvent(that.event_id_list[i]);
                        if (b)
                        {
                            that.event_id = that.event_id_list[i].event_id;
                            that.mEventIdIndex = i + 1;
                            break;
                        }
                    }
                    // An event_id of 0 means no active event was left in the list.
                    if (that.event_id != 0)
                    {
                        CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_daily_bonus_check(that.event_id);
                    }
                    else
                    {
                        // Reset so that the login bonus scan starts at the top of its own list.
                        that.mEventIdIndex = 0;
                        that.SetState(STATE.LOGIN_BONUS_CHECK_RECV_WAIT);
                    }
                }
                else
                {
                    that.mEventIdIndex = 0;
                    that.SetState(STATE.LOGIN_BONUS_CHECK_RECV_WAIT);
                }
            }
        }
        public void update(LoginBonusScene that)
        {
        }
        public void end(LoginBonusScene that)
        {
        }
    }

    class LoginBonusScene_CheckRecvWait : IState<LoginBonusScene>
    {
        public void begin(LoginBonusScene that)
        {
            that.event_id_list = SingletonTemplate<GameEventManager>.Instance.GetGameEventInfo(GAME_EVENT_TYPE.LOGIN_BONUS);
            if (AppManager.IsNetOffline)
            {
                // Offline there is no event list, so a fixed id is set for the Box and Bonus
                // states to look up.
                that.event_id = 1;
                that.recv_login_bonus_info_r(null);
            }
            else
            {
                // The same resumable scan as the daily check, run over the login bonus events.
                if ((that.event_id_list.Count != 0) && (that.mEventIdIndex < that.event_id_list.Count))
                {
                    that.event_id = 0;
                    for (int i = that.mEventIdIndex; i < that.event_id_list.Count; i++)
                    {
                        var b = SingletonTemplate<GameEventManager>.Instance.GetIsGameEvent(that.event_id_list[i]);
                        if (b)
                        {
                            that.event_id = that.event_id_list[i].event_id;
                            that.mEventIdIndex = i + 1;
                            break;
                        }
                    }
                    if (that.event_id != 0)
                    {
                        CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_login_bonus_check(that.event_id);
                    }
                    else
                    {
                        // Reaching the end with a nonzero index means at least one login bonus
                        // event was handled earlier. Example: two events with only the first
                        // active: the first pass stores index 1; on the next entry the scan from 1
                        // finds nothing, so mIsLoginBonus becomes true.
                        that.mIsLoginBonus = (that.mEventIdIndex == 0) ? false : true;
                        that.SetState(STATE.END);
                    }
                }
                else
                {
                    that.mIsLoginBonus = (that.mEventIdIndex == 0) ? false : true;
                    that.SetState(STATE.END);
                }
            }
        }
        public void update(LoginBonusScene that)
        {
        }
        public void end(LoginBonusScene that)
        {
        }
    }

    class LoginBonusScene_CamebacCheckRecvWait : IState<LoginBonusScene>
    {
        public void begin(LoginBonusScene that)
        {
            var gameEventList = SingletonTemplate<GameEventManager>.Instance.GetGameEventInfo(GAME_EVENT_TYPE.COMEBACK_BONUS);
            uint event_id = 1;
            if (AppManager.IsNetOffline)
            {
                that.recv_comeback_bonus_info_r(null);
            }
            else
            {
                if (gameEventList.Count != 0)
                {
                    event_id = 0;
                    // After the loop, event_id holds the id of the last listed comeback event.
                    // Earlier entries are overwritten and are not checked for being active.
                    for (int i = 0; i < gameEventList.Count; i++)
                    {
                        event_id = gameEventList[i].event_id;
                    }
                    if (event_id != 0)
                    {
                        CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_comeback_bonus_check(event_id);
                    }
                    else
                    {
                        // With no comeback event to check, the box selection runs only if a login
                        // bonus was found.
                        if (that.mIsLoginBonus)
                        {
                            that.SetState(STATE.LOGIN_BONUS_BOX);
                        }
                        else
                        {
                            that.SetState(STATE.END);
                        }
                    }
                }
                else
                {
                    if (that.mIsLoginBonus)
                    {
                        that.SetState(STATE.LOGIN_BONUS_BOX);
                    }
                    else
                    {
                        that.SetState(STATE.END);
                    }
                }
            }
        }
        public void update(LoginBonusScene that)
        {
        }
        public void end(LoginBonusScene that)
        {
        }
    }

    class LoginBonusScene_ComebackBonus : IState<LoginBonusScene>
    {
        public void begin(LoginBonusScene that)
        {
            // An is_exists of 0 means there is no comeback bonus, so the flow goes on to the box
            // selection or ends.
            if (that.mComebackBonusInfo.is_exists == 0)
            {
                if (that.mIsLoginBonus)
                {
                    that.SetState(STATE.LOGIN_BONUS_BOX);
                }
                else
                {
                    that.SetState(STATE.END);
                }
                return;
            }
            // Both recv_comeback_bonus_info_r and recv_comeback_bonus_content_info_r select this
            // state; this return keeps a second entry from building the UI twice.
            if (that.mComebackBonus != null) return;
            var obj = FTBSUtility.createUIGameObject(that.mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/LoginBonusUI/ComebackBonusUI.prefab");
            that.mComebackBonus = obj.AddComponent<ComebackBonus>();
            // The item set ids come from recv_comeback_bonus_content_info_r and stay 0 if that
            // handler has not run.
            var current = SingletonTemplate<ItemDataManager>.Instance.GetItemSetData(that.comeback_item_set_id1);
            var next = SingletonTemplate<ItemDataManager>.Instance.GetItemSetData(that.comeback_item_set_id2);
            if (that.mComebackBonus.SetData(that.mComebackBonusInfo, current, next))
            {
                AppManager.SetActive_PlayerTopUI(false);
                if (!CSoundManager.IsPlayingBgm())
                {
                    CSoundManager.PlayBgm("bgm02_Home");
                }
                that.SetComebackBonusMessage();
                that.mComebackBonus.OpenMenu(null);
                AppManager.FadeIn(null);
            }
            else
            {
                // If the comeback UI rejects its data, the comeback screen is skipped and the flow
                // continues as if there were no comeback bonus.
                if (that.mIsLoginBonus)
                {
                    that.SetState(STATE.LOGIN_BONUS_BOX);
                }
                else
                {
                    that.SetState(STATE.END);
                }
            }

        }
        public void update(LoginBonusScene that)
        {
        }
        public void end(LoginBonusScene that)
        {
        }
    }

    class LoginBonusScene_Box : IState<LoginBonusScene>
    {
        public void begin(LoginBonusScene that)
        {

            // event_id is the login bonus event chosen by the last scan, or 1 when offline.
            var event_data = SingletonTemplate<GameEventManager>.Instance.GetLoginBonusData(that.event_id);
            var setting_data = SingletonTemplate<GameEventManager>.Instance.GetLoginBonusSettingData(event_data.mSettingsId);

            uint select_max = 0;
            // select_max takes the select_count of the last entry, in list order, whose count the
            // consecutive login count has reached. Example: entries (count 1, select 1), (3, 2),
            // (7, 3) with consecutive_count 4 give 2; with consecutive_count 0 no entry matches
            // and it stays 0.
            setting_data.mData.ForEach((n) =>
            {
                if (n.count <= that.login_bonus_info.consecutive_count)
                {
                    select_max = n.select_count;
                }
            });
            // One slot per pick. SetSelectBoxIndex fills the slots and BoxRecvWait sends them.
            that.mSelectBoxIndexList = new uint[select_max];
            
            var obj = FTBSUtility.createUIGameObject(that.mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/LoginBonusUI/LoginBonusBoxUI.prefab");
            that.mLoginBonusBox = obj.AddComponent<LoginBonusBox>();

            
            // The message is built from the same setting data, so it lists the thresholds at which
            // the pick count rises.
            that.SetLoginBonusBoxMessage(setting_data);

            that.mLoginBonusBox.SetData(select_max);
            if (!CSoundManager.IsPlayingBgm())
            {
                CSoundManager.PlayBgm("bgm02_Home");
            }
            that.mLoginBonusBox.OpenMenu(null);
        }
        public void update(LoginBonusScene that)
        {
        }
        public void end(LoginBonusScene that)
        {
        }
    }

    class LoginBonusScene_BoxRecvWait : IState<LoginBonusScene>
    {
        public void begin(LoginBonusScene that)
        {
            if (AppManager.IsNetOffline)
            {
                that.recv_login_bonus_content_list_r(null);
            }
            else
            {
                // Sends the chosen indexes; the reply is handled by
                // recv_login_bonus_content_list_r.
                CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_login_bonus_select(that.event_id, that.mSelectBoxIndexList);
            }
        }
        public void update(LoginBonusScene that)
        {
        }
        public void end(LoginBonusScene that)
        {
        }
    }

    class LoginBonusScene_BoxEffect : IState<LoginBonusScene>
    {
        public void begin(LoginBonusScene that)
        {
            // Needs mLoginBonusBox, which the Box state created, so this state must follow it.
            that.mLoginBonusBox.OpenReward();
        }
        public void update(LoginBonusScene that)
        {
        }
        public void end(LoginBonusScene that)
        {
        }
    }

    class LoginBonusScene_Bonus : IState<LoginBonusScene>
    {
        public void begin(LoginBonusScene that)
        {
            var event_data = SingletonTemplate<GameEventManager>.Instance.GetLoginBonusData(that.event_id);
            var reward_data = SingletonTemplate<GameEventManager>.Instance.GetLoginBonusRewardData(event_data.mRewardId);
            var obj = FTBSUtility.createUIGameObject(that.mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/LoginBonusUI/LoginBonusUI.prefab");
            that.mLoginBonus = obj.AddComponent<LoginBonus>();
            if (that.mLoginBonus.SetData(reward_data))
            {
                that.SetLoginBonusMessage();
                that.mLoginBonus.OpenMenu(null);
            }
            else
            {
                // If the reward data cannot be shown, the login bonus scan resumes at the next
                // active event.
                that.SetState(STATE.LOGIN_BONUS_CHECK_RECV_WAIT);
            }
        }
        public void update(LoginBonusScene that)
        {
        }
        public void end(LoginBonusScene that)
        {
        }
    }
    
    class LoginBonusScene_End : IState<LoginBonusScene>
    {
        public void begin(LoginBonusScene that)
        {
            // Passes whether a login bonus was found along with the QuestScene load.
            AppManager.LoadLevel("QuestScene", null, that.mIsLoginBonus);
        }
        public void update(LoginBonusScene that)
        {
        }
        public void end(LoginBonusScene that)
        {
        }
    }


    /// <summary>
    /// Holds one state object per STATE value; Update advances it every frame.
    /// </summary>
    CStateManager<LoginBonusScene> mFSM;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null while no scene is alive.
    /// </summary>
    static LoginBonusScene mInstance = null;
    public static LoginBonusScene Instance
    {
        get { return mInstance; }
    }

    GameObject mUIRootObj;
    GameObject mUIBaseObj;
    public GameObject mUIBaseMessageObj;

    public LoginBonusInfo login_bonus_info { get; set; }

    public LoginBonusContentInfo[] content_list { get; set; }

    /// <summary>
    /// Resume position in event_id_list, shared by the daily and login scans: one past the last
    /// event sent, or 0 to start over.
    /// </summary>
    int mEventIdIndex;



    /// <summary>
    /// The list for whichever scan is running now; each daily or login check replaces it when it
    /// begins.
    /// </summary>
    public List<LordaNia.CGameClientProtocol.GameEventInfo> event_id_list { get; private set; }

    public uint event_id { get; private set; }

    ComebackBonus mComebackBonus;
    LoginBonus mLoginBonus;
    LoginBonusBox mLoginBonusBox;

    uint[] mSelectBoxIndexList;

    /// <summary>
    /// Stores the choice for pick index. Indexes at or beyond the array length are dropped, and the
    /// array exists only after the Box state has run.
    /// </summary>
    public void SetSelectBoxIndex(int index, int select_index)
    {
        if (index >= mSelectBoxIndexList.Length)
        {
            return;
        }
        mSelectBoxIndexList[index] = (uint)select_index;
    }

    UILabelCustom mMessageLabel;

    /// <summary>
    /// True once a login bonus has been found. It decides whether the box selection follows the
    /// comeback check, and it is handed to QuestScene.
    /// </summary>
    bool mIsLoginBonus;

    public bool IsLoginBonus()
    {
        return mIsLoginBonus;
    }

    /// <summary>
    /// Filled by recv_comeback_bonus_info_r and read by the ComebackBonus state.
    /// </summary>
    LordaNia.CGameClientProtocol.ComebackBonusInfo mComebackBonusInfo;

    /// <summary>
    /// Current and next item set ids taken from the comeback content reply.
    /// </summary>
    uint comeback_item_set_id1 = 0;
    uint comeback_item_set_id2 = 0;

    GameObject mLwfWidgetPrefab;
    public GameObject LwfWidgetPrefab
    {
        get
        {
            return mLwfWidgetPrefab;
        }
        set
        {
            mLwfWidgetPrefab = value;
        }
    }

    //---------------------------------------------------------------------
    void Awake()
    {
        mInstance = this;
        // Unit data is loaded before any UI is built.
        SingletonTemplate<UnitDataManager>.Instance.Load();
                
        mUIRootObj = FTBSUtility.FindObject(gameObject, "UIRoot");
        // The base UI holds the shared message label that the Set*Message methods write to.
        mUIBaseObj = FTBSUtility.createUIGameObject(mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/LoginBonusUI/LoginBonusBaseUI.prefab");

        mUIBaseMessageObj = FTBSUtility.FindObject(mUIBaseObj, "Message");
        mMessageLabel = FTBSUtility.FindObject(mUIBaseMessageObj, "MessageLabel").GetComponent<UILabelCustom>();
        mMessageLabel.text = string.Empty;

        UIButtonOnClick btn = FTBSUtility.FindObject(mUIBaseMessageObj, "MessageChara").GetComponent<UIButtonOnClick>();



        // Loaded once here and exposed through LwfWidgetPrefab.
        mLwfWidgetPrefab = (GameObject)FTBSUtility.getResource("AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab", typeof(GameObject));

        //--- ステートマシン設定
        mFSM = new CStateManager<LoginBonusScene>( this, (int)STATE.SIZEOF );
        // Every STATE below SIZEOF is given a state object, so SetState can select any of them.
        mFSM.add( (int)STATE.NONE,                           new LoginBonusScene_None() );
        mFSM.add( (int)STATE.START,                          new LoginBonusScene_Start() );
        mFSM.add( (int)STATE.LOGIN_DAILY_BONUS_CHECK_RECV_WAIT, new LoginBonusScene_DailyCheckRecvWait() );
        mFSM.add( (int)STATE.LOGIN_BONUS_CHECK_RECV_WAIT,    new LoginBonusScene_CheckRecvWait() );
        mFSM.add( (int)STATE.COMEBACK_BONUS_CHECK_RECV_WAIT, new LoginBonusScene_CamebacCheckRecvWait() );
        mFSM.add( (int)STATE.COMEBACK_BONUS,                 new LoginBonusScene_ComebackBonus() );
        mFSM.add( (int)STATE.LOGIN_BONUS_BOX,                new LoginBonusScene_Box() );
        mFSM.add( (int)STATE.LOGIN_BONUS_BOX_RECV_WAIT,      new LoginBonusScene_BoxRecvWait() );
        mFSM.add( (int)STATE.LOGIN_BONUS_BOX_EFFECT,         new LoginBonusScene_BoxEffect() );
        mFSM.add( (int)STATE.LOGIN_BONUS,                    new LoginBonusScene_Bonus() );
        mFSM.add( (int)STATE.END,                            new LoginBonusScene_End() );
        
        // The flags and the scan index are reset before START so the flow begins from a known
        // state.
        mIsLoginBonus = false;
        mComebackBonus = null;

        mEventIdIndex = 0;
        SetState(STATE.START);
    }
    //---------------------------------------------------------------------
    void Update()
    {
        mFSM.update();
    }
    //---------------------------------------------------------------------
    void OnDestroy()
    {
        mInstance = null;
    }

    //---------------------------------------------------------------------
    public void SetState(STATE state)
    {
        mFSM.setState((int)state);
    }
    //---------------------------------------------------------------------
    public bool recv_login_bonus_info_r(CJsonRecvParamLoginBonusInfoR param)
    {
        //offline
        if (AppManager.IsNetOffline)
        {
            // Offline, a fixed info marks a bonus as present, so the box and reward screens can be
            // shown without a server.
            login_bonus_info = new LoginBonusInfo();
            login_bonus_info.consecutive_count = 1;
            login_bonus_info.is_exists = Convert.ToByte(true);
            login_bonus_info.login_count = 2;
        }
        else
        {
            login_bonus_info = param.login_bonus_info;
        }

        // Both branches go on to the comeback check; only the flag and the UI setup differ. With a
        // bonus present, the top player UI is hidden and the screen fades in.
        if (Convert.ToBoolean(login_bonus_info.is_exists))
        {
            AppManager.SetActive_PlayerTopUI(false);
            mIsLoginBonus = true;
            AppManager.FadeIn(null);
            SetState(STATE.COMEBACK_BONUS_CHECK_RECV_WAIT);
        }
        else
        {
            mIsLoginBonus = false;
            SetState(STATE.COMEBACK_BONUS_CHECK_RECV_WAIT);
        }
        return true;
    }

    //---------------------------------------------------------------------
    public bool recv_login_bonus_check_r(CJsonRecvParamLoginBonusCheckR param)
    {
        // Acknowledges the reply without changing state.
        return true;
    }
    //---------------------------------------------------------------------
    public bool recv_login_bonus_content_list_r(CJsonRecvParamLoginBonusContentListR param)
    {
        if (AppManager.IsNetOffline)
        {
            // Offline, nine contents with consecutive item set ids are built locally.
            content_list = new LoginBonusContentInfo[9];
            for (int i = 0; i < content_list.Length; i++)
            {
                content_list[i] = new LoginBonusContentInfo();
                content_list[i].index = (uint)i;
                content_list[i].item_set_id = (uint)(300001 + i);
            }
        }
        else
        {
            content_list = param.content_list;

        }
        // The box effect state opens the reward display on the existing box UI.
        SetState(STATE.LOGIN_BONUS_BOX_EFFECT);
        return true;
    }
    //---------------------------------------------------------------------
    public bool recv_login_bonus_select_r(CJsonRecvParamLoginBonusSelectR param)
    {
        return true;
    }
    //---------------------------------------------------------------------
    public bool recv_daily_bonus_check_r(CJsonRecvParamDailyBonusCheckR param)
    {
        // Offline mode has no daily events to walk, so the flow goes straight to the login bonus check.
        if (AppManager.IsNetOffline)
        {
            // Resets the index so that the login bonus scan starts at its first event.
            mEventIdIndex = 0;
            SetState(STATE.LOGIN_BONUS_CHECK_RECV_WAIT);
            return true;
        }
        // Online, re-entering the daily check state resumes the scan at the next event.
        SetState(STATE.LOGIN_DAILY_BONUS_CHECK_RECV_WAIT);
        return true;
    }
    //---------------------------------------------------------------------
    public bool recv_comeback_bonus_check_r(CJsonRecvParamComebackBonusCheckR param)
    {
        return true;
    }

    //---------------------------------------------------------------------
    public bool recv_comeback_bonus_info_r(CJsonRecvParamComebackBonusInfoR param)
    {
        //offline
        if (AppManager.IsNetOffline)
        {
            // Offline, the comeback bonus is marked as absent.
            mComebackBonusInfo = new LordaNia.CGameClientProtocol.ComebackBonusInfo();
            mComebackBonusInfo.is_exists = 0;
        }
        else
        {
            mComebackBonusInfo = param.comeback_bonus_info;
        }
        // Any value other than 1 moves straight to the ComebackBonus state, which checks is_exists
        // itself. A value of 1 waits for recv_comeback_bonus_content_info_r to supply the item set
        // ids and select that state.
        if (mComebackBonusInfo.is_exists != ((byte)1))
        {
            SetState(STATE.COMEBACK_BONUS);
        }

        return true;
    }
    //---------------------------------------------------------------------
    public bool recv_comeback_bonus_content_info_r(CJsonRecvParamComebackBonusContentInfoR param)
    {
        // The ids are stored before the state change because the ComebackBonus state reads them in
        // begin.
        comeback_item_set_id1 = param.comeback_bonus_content_info.current_item_set_id;
        comeback_item_set_id2 = param.comeback_bonus_content_info.next_item_set_id;
        SetState(STATE.COMEBACK_BONUS);
        return true;
    }


    public void SetLoginBonusBoxMessage(MasterLoginBonusSettingData data)
    {
        // Collects the count at each point where select_count changes, in list order. Example:
        // (count 1, select 1), (3, 1), (5, 2), (7, 3) give [1, 5, 7]. Because selectCount starts
        // at 0, a leading entry with select_count 0 is not recorded.
        List<int> selectCountList = new List<int>();
        uint selectCount = 0;
        data.mData.ForEach((n) =>
        {
            if (n.select_count != selectCount)
            {
                selectCount = n.select_count;

                selectCountList.Add((int)n.count);
            }
        });

        // string.Format needs object[], and an int[] cannot be passed as one, so the values are
        // copied into an object array to make each one its own format argument.
        object[] arg = new object[selectCountList.Count];
        selectCountList.ToArray().CopyTo(arg, 0);

        mMessageLabel.text = string.Format(SingletonTemplate<StringManager>.Instance.GetString("LOGIN_BONUS_LABEL_BOX_MESSAGE"), arg);
    }
    public void SetLoginBonusMessage()
    {
        mMessageLabel.text = SingletonTemplate<StringManager>.Instance.GetString("LOGIN_BONUS_LABEL_REWARD_MESSAGE");
    }

    public void SetComebackBonusMessage()
    {
        // The comeback screen shows no message.
        mMessageLabel.text = String.Empty;
    }
}
