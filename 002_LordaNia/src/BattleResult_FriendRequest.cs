/*
 * Runs the FRIEND_REQUEST step of the result screen as a state of BattleResultScene, with its own
 * two-slot state machine. begin swaps in the friend-request UI and fills it with the helper
 * player's name, level and unit stats. It then slides the popup in and leaves the inner machine
 * idle in NONE. The request button moves the machine to FRIEND_REQUEST, which sends a request for
 * the helper. The decline button, and the request path when offline, slide the popup out and then
 * move the scene to RESULT_END.
 */
using UnityEngine;
using SydeRel;

/// <summary>
/// リザルトフレンドリクエスト
/// </summary>
public class BattleResult_FriendRequest : IState<BattleResultScene> {
    //==============================================================
    // 定数【フレンドリクエスト】
    //==============================================================
    public enum RESULT_FRIEND_REQUEST_STATE {
        /// <summary>
        /// These values double as slot indices in FSMSetting, and SIZEOF is the slot count.
        /// </summary>
        NONE            = 0,    // なし
        FRIEND_REQUEST  = 1,    // フレンドリクエスト
        SIZEOF          = 2,
    }

    //==============================================================
    // フレンドリクエストの変数
    //==============================================================
    /// <summary>
    /// フレンドリクエストのFSM
    /// </summary>
    CStateManager<BattleResult_FriendRequest>   mFSM        ;

    /// <summary>
    /// UIオブジェクト
    /// </summary>
    GameObject                                  mUIObject   ;

    /// <summary>
    /// バトルリザルトシーン
    /// </summary>
    BattleResultScene                           mBattleResultScene;

    /// <summary>
    /// リクエストボタン
    /// </summary>
    UIButtonOnClick                             mRequestBtn;

    /// <summary>
    /// フレンドにしないボタン
    /// </summary>
    UIButtonOnClick                             mNoRequestBtn;

    //==============================================================
    // フレンドリクエストステートのクラス
    //==============================================================
    /// <summary>
    /// 何もない
    /// </summary>
    private class BattleResult_FriendRequest_None : IState<BattleResult_FriendRequest> {
        public void begin(BattleResult_FriendRequest that) { }
        public void update(BattleResult_FriendRequest that) { }
        public void end(BattleResult_FriendRequest that) { }
    }

    /// <summary>
    /// フレンドリクエスト送信
    /// </summary>
    private class BattleResult_FriendRequest_Request : IState<BattleResult_FriendRequest> {
        public void begin(BattleResult_FriendRequest that) {
            // FriendManager.IsFriendMenu is cleared first. When offline, no request is sent and
            // End closes the popup, which leads to RESULT_END.
            FriendManager.Instance.IsFriendMenu = false;
            if (AppManager.IsNetOffline) {
                that.End();
                return;
            }
            //フレンドリクエストの送信
            CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_friend_request(BattleInfoManager.Instance.HelperInfo.player_summary_info.player_uniqid);
        }
        /// <summary>
        /// update does nothing, so after an online send this inner state stays put until
        /// BattleResultScene leaves FRIEND_REQUEST, for example through recv_friend_request_r.
        /// </summary>
        public void update(BattleResult_FriendRequest that) { }
        public void end(BattleResult_FriendRequest that) { }
    }

    //==============================================================
    // 関数【ステートセット】
    //==============================================================
    /// <summary>
    /// ステートをセットする
    /// </summary>
    public void SetState(RESULT_FRIEND_REQUEST_STATE state) {
        mFSM.setState((int)state);
    }

    /// <summary>
    /// ステートのstart
    /// </summary>
    public void begin(BattleResultScene that) {
        // The scene is kept so that End can later move it to RESULT_END.
        mBattleResultScene = that;

        // The friend-request prefab replaces the previous state's UI. The button handlers are
        // attached here and detached again in end.
        mUIObject = that.SetCurrentStateUIObject((GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Battle/Prefab/UI/BattleResultUI/BattleResultUI_FrendRequest.prefab", typeof(GameObject)));
        mRequestBtn = FTBSUtility.FindObject(mUIObject, "RequestBtn").GetComponent<UIButtonOnClick>();
        mRequestBtn.onClickEvent += ClickRequestBtn;
        mNoRequestBtn = FTBSUtility.FindObject(mUIObject, "NoRequestBtn").GetComponent<UIButtonOnClick>();
        mNoRequestBtn.onClickEvent += ClickNoRequestBtn;

        // SetData looks up objects inside mUIObject, so it runs only after the prefab is in place.
        SetData();

        //ポップアップ
        var popupobj = FTBSUtility.FindObject(mUIObject, "PopupObject").AddComponent<SlideFadeObject>();
        // A UIWidget is added on PopupObject before sliding in, and End later finds the same
        // SlideFadeObject to slide out. In the tutorial, the tutorial flag is set only when the
        // slide-in callback runs.
        popupobj.AddComponent<UIWidget>();
        popupobj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, () => {
            //チュートリアルで使用
            if (TutorialManager.Instance.IsTutorial) {
                TutorialManager.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.RESULT_FRIEND_REQUEST;
            }
        });

        // mFSM is created anew on each begin and update depends on it, so begin must run before
        // update. The inner machine starts idle in NONE.
        FSMSetting();
        SetState(RESULT_FRIEND_REQUEST_STATE.NONE);
    }
    /// <summary>
    /// ステートのend
    /// </summary>
    public void end(BattleResultScene that) {
        // Buttons disabled by either click handler are re-enabled when the state is left. The
        // handlers are removed so that a later begin on this same instance, registered once in the
        // scene's Awake, does not attach them twice.
        UIButtonOnClick.SetAllActive(true);
        mRequestBtn.onClickEvent -= ClickRequestBtn;
        mNoRequestBtn.onClickEvent -= ClickNoRequestBtn;
    }

    /// <summary>
    /// 更新
    /// </summary>
    public void update(BattleResultScene that) {
        mFSM.update();
    }

    //==============================================================
    // 関数【セットアップ】
    //==============================================================
    /// <summary>
    /// ステートの設定
    /// </summary>
    private void FSMSetting() {
        // There are two slots, one for each RESULT_FRIEND_REQUEST_STATE value below SIZEOF.
        mFSM = new CStateManager<BattleResult_FriendRequest>(this, (int)RESULT_FRIEND_REQUEST_STATE.SIZEOF);

        mFSM.add((int)RESULT_FRIEND_REQUEST_STATE.NONE, new BattleResult_FriendRequest_None());
        mFSM.add((int)RESULT_FRIEND_REQUEST_STATE.FRIEND_REQUEST, new BattleResult_FriendRequest_Request());
    }


    /// <summary>
    /// データのセット
    /// </summary>
    public void SetData() {
        // The icon and player name come from HelperInfo, while the unit stats come from a UnitData
        // built from HelperUnitInfo.
        GameObject iconObj = FTBSUtility.FindObject(mUIObject, "CharaIcon");
        UnitIcon icon = UnitDataManager.SetupIcon(UnitDataManager.GetInfo_HelperToUnit(BattleInfoManager.Instance.HelperInfo), iconObj, null);

        UILabelCustom name = FTBSUtility.FindObject(mUIObject, "PlayerNameLabel").GetComponent<UILabelCustom>();
        name.text = BattleInfoManager.Instance.HelperInfo.player_summary_info.player_name;

        UILabelCustom lv = FTBSUtility.FindObject(mUIObject, "PlayerLv").GetComponent<UILabelCustom>();
        // The level is appended to whatever text the label already holds in the prefab.
        lv.text += BattleInfoManager.Instance.HelperInfo.player_summary_info.player_level;

        UnitData data = UnitDataManager.CreateUnitData(
            BattleInfoManager.Instance.HelperUnitInfo.unit_id,
            BattleInfoManager.Instance.HelperUnitInfo.level,
            BattleInfoManager.Instance.HelperUnitInfo.special_level,
            BattleInfoManager.Instance.HelperUnitInfo.exp, 
            null);

        UILabelCustom uname = FTBSUtility.FindObject(mUIObject, "UnitName").GetComponent<UILabelCustom>();
        uname.text = data.Name;

        UILabelCustom uatk = FTBSUtility.FindObject(mUIObject, "UnitAtk").GetComponent<UILabelCustom>();
        uatk.text = data.AtkValue.ToString();

        UILabelCustom uhp = FTBSUtility.FindObject(mUIObject, "UnitHp").GetComponent<UILabelCustom>();
        uhp.text = data.HpValue.ToString();

        UILabelCustom skill = FTBSUtility.FindObject(mUIObject, "UnitLeaderSkill").GetComponent<UILabelCustom>();
        skill.text = "";
        // If several skills are leader triggers, the last one's name stays. With no SkillData or
        // no match, the label stays empty.
        if (data.SkillData != null) {
            for (int cnt = 0; cnt < data.SkillData.Length; ++cnt) {
                if (data.SkillData[cnt].IsLeaderTrigger()) {
                    skill.text = data.SkillData[cnt].Name;
                }
            }
        }

        UILabelCustom sp = FTBSUtility.FindObject(mUIObject, "UnitSp").GetComponent<UILabelCustom>();
        sp.text = "";
        // Only the first SP entry is shown, and a null first entry leaves the label empty.
        if (data.SpData[0] != null) {
            sp.text = data.SpData[0].SpName;
        }
    }

    /// <summary>
    /// リクエストボタンを押した
    /// </summary>
    private void ClickRequestBtn(GameObject obj) {
        // All buttons are disabled before the state change, so further taps are not handled while
        // the request goes out; end turns them back on.
        UIButtonOnClick.SetAllActive(false);
        SetState(RESULT_FRIEND_REQUEST_STATE.FRIEND_REQUEST);
    }

    /// <summary>
    /// リクエストしないボタンを押した
    /// </summary>
    private void ClickNoRequestBtn(GameObject obj) {
        // Declining also disables all buttons, then closes the popup through End.
        UIButtonOnClick.SetAllActive(false);
        End();
    }

    /// <summary>
    /// 終了
    /// </summary>
    private void End() {
        // This uses the SlideFadeObject added in begin, and the scene moves to RESULT_END only
        // once the slide-out callback fires.
        var popupobj = FTBSUtility.FindObject(mUIObject, "PopupObject").GetComponent<SlideFadeObject>();
        popupobj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, () => {
            mBattleResultScene.SetState(BattleResultScene.RESULT_STATE.RESULT_END);
        });
    }
}
