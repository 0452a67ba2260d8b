/*
 * Controls the achievement menu: a sliding title and menu, a back button, and two tabs that switch
 * between the unclaimed and claimed commission panels. Awake wires the buttons, selects the
 * unclaimed tab, fills both panels and shows the claimable count. OpenMenu and CloseMenu play the
 * slide animations and block every button while they run. Claim responses pass through to the
 * unclaimed panel, and AchievementUnclaimed calls SetNotReceiveNum back after each claim.
 */
using UnityEngine;
using static LordaNia.CGameClientProtocol;
using SydeRel;

//実績のトップ画面
public class AchievementTop : MonoBehaviour
{
    SlideFadeObject mTopSlideObj = null;     //画面をスライドさせる
    SlideFadeObject mMenuSlideObj = null;    //メニューをスライドさせる

    UIButtonOnClick mBackBtn = null;
    UIButtonOnClick mTabUnclaimedBtn = null;
    UIButtonOnClick mTabReceivedInFullBtn = null;

    GameObject mUnclaimedObj = null;
    GameObject mReceivedInFullObj = null;

    AchievementUnclaimed mUnclaimed = null;
    AchievementReceivedInFull mReceivedInFull = null;

    void Awake()
    {
        mTopSlideObj = FTBSUtility.FindObject(gameObject, "PageTitle").AddComponent<SlideFadeObject>();
        FTBSUtility.SetUIPageTitle(gameObject, "ACHIEVEMENT");

        mMenuSlideObj = FTBSUtility.FindObject(gameObject, "TopMenuItem").AddComponent<SlideFadeObject>();

        //戻るボタンの設定
        mBackBtn = FTBSUtility.FindObject(gameObject, "BackBtn").GetComponent<UIButtonOnClick>();
        mBackBtn.onClickEvent = CloseMenu;

        //未受け取りのタブ
        mTabUnclaimedBtn = FTBSUtility.FindObject(gameObject, "UnclaimedBtn").GetComponent<UIButtonOnClick>();
        // Both tabs share ChangeTab, which tells them apart by the clicked GameObject's name.
        mTabUnclaimedBtn.onClickEvent = ChangeTab;

        //受け取り済みのタブ
        mTabReceivedInFullBtn = FTBSUtility.FindObject(gameObject, "ReceivedInFullBtn").GetComponent<UIButtonOnClick>();
        mTabReceivedInFullBtn.onClickEvent = ChangeTab;

        //ボタンの設定を行う
        SetTabBtn(mTabUnclaimedBtn, true);
        // The menu starts on the unclaimed tab; the panel activation and help text below match
        // this choice.
        SetTabBtn(mTabReceivedInFullBtn, false);

        //未受け取りと受け取り済みのオブジェクトの取得を行う
        mUnclaimedObj = FTBSUtility.FindObject(gameObject, "AchievementUI_Unclaimed");
        mReceivedInFullObj = FTBSUtility.FindObject(gameObject, "AchievementUI_ReceivedInFull");

        mUnclaimedObj.SetActive(true);
        mReceivedInFullObj.SetActive(false);

        mUnclaimed = mUnclaimedObj.GetComponent<AchievementUnclaimed>();
        // The panel components are read here, before InitScrollItem uses them; GetComponent also
        // works on the inactive claimed panel.
        mReceivedInFull = mReceivedInFullObj.GetComponent<AchievementReceivedInFull>();

        //ScrollItemへデータの受け渡しを行う
        InitScrollItem();

        //受け取りできるコミッションの数を通知に通知する
        SetNotReceiveNum();
        //ヘルプバナーの設定を行う
        AppManager.ResetMoveLavel();
        AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_ACHIEVEMENT_INCOMPLETE"));
    }

    //受け取りできるコミッションの数を変更する
    public void SetNotReceiveNum()
    {
        GameObject obj = FTBSUtility.FindObject(this.gameObject, "NotifyNumber");
        // This is the number of unclaimed entries with status 1, which are ready to claim.
        int num = AchievementRecvData.Instance.GetCanRecvRewardValue();
        obj.GetComponent<NotifyNumber>().SetValue(num);
    }

    //実績一覧画面を開く
    public void OpenMenu(System.Action endAct = null)
    {

        this.gameObject.SetActive(true);
        //ボタンを押せなくする
        UIButtonOnClick.SetAllActive(false);
        //スライド
        mTopSlideObj.StartSlideIn(
                    SlideFadeObject.STYLE.RIGHT,
                    0.4f,
                    0.0f,
                    () =>
                    {
                        //ボタンを押せるようにする
                        UIButtonOnClick.SetAllActive(true);
                        // Buttons come back only when the title slide ends, because the menu
                        // slide's callback is empty and both slides last 0.4 seconds. endAct is
                        // the optional caller callback and is null by default.
                        endAct.Call();
                    });

        //メニューのスライド
        mMenuSlideObj.StartSlideIn(
            SlideFadeObject.STYLE.LEFT,
            0.4f,
            0.0f,
            () =>
            {
            }
            );
        
    }

    //実績一覧画面を閉じる
    void CloseMenu(GameObject obj)
    {
        //ボタンを押せなくする
        UIButtonOnClick.SetAllActive(false);
        // The title slides out to the left and the menu to the right, the reverse of OpenMenu.
        mTopSlideObj.StartSlideOut(
                            SlideFadeObject.STYLE.LEFT,
                            0.4f,
                            0.0f,
                            () =>
                            {
                                this.gameObject.SetActive(false);
                                UIButtonOnClick.SetAllActive(true);
                                // QuestScene loads only after the title slide ends, with buttons
                                // already re-enabled.
                                AppManager.LoadLevel("QuestScene", null);
                            }

                        );
        mMenuSlideObj.StartSlideOut(
                            SlideFadeObject.STYLE.RIGHT,
                            0.4f,
                            0.0f,
                            () =>
                            {
                            }

                        );
        
    }

    //Tabを変更させる
    void ChangeTab(GameObject obj)
    {
        //受け取り済みのタブなら
        if (obj.name == "ReceivedInFullBtn")
        {
            // Any other clicked name changes nothing. Each branch swaps the tab sprites, shows one
            // panel, hides the other and resets the help banner to match.
            SetTabBtn(mTabUnclaimedBtn, false);
            SetTabBtn(mTabReceivedInFullBtn, true);
            mUnclaimedObj.SetActive(false);
            mReceivedInFullObj.SetActive(true);
            //ヘルプバナーの設定を行う
            AppManager.ResetMoveLavel();
            AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_ACHIEVEMENT_COMPLETE"));
            
        }
        //未受け取りなら
        else if(obj.name == "UnclaimedBtn")
        {
            SetTabBtn(mTabUnclaimedBtn, true);
            SetTabBtn(mTabReceivedInFullBtn, false);
            mUnclaimedObj.SetActive(true);
            mReceivedInFullObj.SetActive(false);
            //ヘルプバナーの設定を行う
            AppManager.ResetMoveLavel();
            AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_ACHIEVEMENT_INCOMPLETE"));
            
        }
    }

    //Tabボタンの設定
    void SetTabBtn(UIButtonOnClick btn, bool on)
    {
        UISprite sprite = btn.GetComponent<UISprite>();
        if(on)
        {
            sprite.spriteName = "Button_tab_1_on";
            // The selected tab is disabled so clicking it again does nothing, while the other tab
            // stays clickable.
            btn.SetEnabled(false, false);
        }
        else
        {
            sprite.spriteName = "Button_tab_1_off";
            btn.SetEnabled(true, false);
        }
    }

    //ScrollItemの表示
    public void InitScrollItem()
    {
        // Rebuilds both panels from AchievementRecvData; it runs at start and after each claim so
        // that entries move between the tabs.
        mUnclaimed.InitScrollItem();
        mReceivedInFull.InitScrollItem();
    }

    //CJsonRecvParamCommissionRewardReceiveR受け取り
    public void recv_commission_reward_receive_r(CJsonRecvParamCommissionRewardReceiveR param)
    {
         // Only the unclaimed panel has claim buttons, so only it handles the response.
         mUnclaimed.recv_commission_reward_receive_r(param);
    }

}
