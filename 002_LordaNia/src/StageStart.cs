/*
 * Drives the banner shown when a battle round starts. Awake attaches move and colour tweens, finds
 * the Battle and BattleNum children and creates the boss start animation once, choosing the MPF
 * resource when MPFManager reports MPF. A normal start sets the round numbers, slides the banner
 * into place and fades it in. The end of the fade-in calls Out, which fades the banner out while
 * the two children slide apart, and the end of the fade-out calls End to stop sound and hide
 * everything. A boss start only plays a warning sound and the boss animation.
 */
using UnityEngine;
using SydeRel;

public class StageStart : MonoBehaviour {

    private UIWidget mThisWidget;

    private MoveObject mStartMove;
    private ColorChange mColorChange;
    private UISpriteNumber mRoundNum;
    private UISpriteNumber mRoundMax;

    private GameObject mBattleObj;
    private MoveObject mBattleObjMove;
    private GameObject mBattleNumObj;
    private MoveObject mBattleNumObjMove;

    // ステージ数.
    private int mMaxStage = 0;
    private int mNowStage = 0;

    private System.Action mEndAct;

    // ボス戦出現
    private UILWFObject mBattleBossStartLwf;
    void Awake()
    {
        mThisWidget = gameObject.GetComponent<UIWidget>();

        mStartMove = gameObject.AddComponent<MoveObject>();
        mColorChange = gameObject.AddComponent<ColorChange>();
        mBattleObj = FTBSUtility.FindObject(gameObject, "Battle");
        mBattleObjMove = mBattleObj.AddComponent<MoveObject>();
        mBattleNumObj = FTBSUtility.FindObject(gameObject, "BattleNum");
        mBattleNumObjMove = mBattleNumObj.AddComponent<MoveObject>();
        mRoundNum = FTBSUtility.FindObject(mBattleNumObj, "Number").GetComponent<UISpriteNumber>();
        mRoundMax = FTBSUtility.FindObject(mBattleNumObj, "Max").GetComponent<UISpriteNumber>();

        mEndAct = null;

        if (mBattleBossStartLwf == null) {
            GameObject Go = NGUITools.AddChild(BattleSceneManager.Instance.UiRootObject, BattleSceneManager.Instance.LwfWidgetPrefab);
            mBattleBossStartLwf = Go.GetComponent<UILWFObject>();
            if (MPFManager.Instance.IsMPF)
            {
                // Both resources get the same completion callback, which hides the animation once
                // it finishes.
                mBattleBossStartLwf.SetLwfResouceScreen("AssetBundleData/Scene/Battle/LWF/Battle/battle_mpf_start.lwfdata/battle_mpf_start", 20, false, () => { mBattleBossStartLwf.SetActive(false); });
            }
            else
            {
                mBattleBossStartLwf.SetLwfResouceScreen("AssetBundleData/Scene/Battle/LWF/Battle/battle_boss_start.lwfdata/battle_boss_start", 20, false, () => { mBattleBossStartLwf.SetActive(false); });
            }
            Go.AddComponent<LwfControlBattle>();
        }
        mBattleBossStartLwf.SetActive(false);
        // The banner and the boss animation both start hidden until StartIn runs.
        gameObject.SetActive(false);
    }

    // ----------------------------------.
    // 開始演出.
    // ----------------------------------.
    public void SetActive(bool flg) {
        // Showing or hiding the banner also hides the boss animation, which is why the boss path
        // calls mBattleBossStartLwf.SetActive directly rather than this method.
        mBattleBossStartLwf.SetActive(false);
        gameObject.SetActive(flg);
    }


    // ----------------------------------.
    // ラウンド情報の設定.
    // ----------------------------------.
    private void SetRoundNum(int now, int max) {
        mMaxStage = max;
        mNowStage = now;
        mRoundNum.upDateNumber(now);
        mRoundMax.upDateNumber(max);
    }

    // ----------------------------------.
    // 開始演出.
    // ----------------------------------.
    public void StartIn(int now, int max, int depth, bool boss=false) {

        // The boss path returns before SetRoundNum and the tweens, so it neither shows the banner
        // nor reaches Out or End.
        if (boss)
        {
            string seName = BattleSceneManager.Instance.GetSeName(BattleDefine.BATTLE_SE.SE_STAGE_START_WARNING);
            CSoundManager.PlaySe(seName);

            mBattleBossStartLwf.SetActive(true);
            mBattleBossStartLwf.play();

            return;
        }

        string name = BattleSceneManager.Instance.GetSeName(BattleDefine.BATTLE_SE.SE_STAGE_START);
        CSoundManager.PlaySe(name);

        SetRoundNum(now, max);
        // Stopping the child tweens and zeroing their positions undoes the previous round's
        // slide-out before this round starts.
        mBattleObjMove.Stop();
        mBattleNumObjMove.Stop();
        mBattleObj.transform.localPosition = Vector3.zero;
        mBattleNumObj.transform.localPosition = Vector3.zero;

        // Slides from half the screen height below centre up to the centre over 0.5; with a screen
        // height of 1080 it starts at y = −540.
        mStartMove.StartChange(new Vector3(0, -AppManager.ScreenHeight / 2, 0), Vector3.zero, 0.5f
                                , () => { gameObject.transform.localPosition = mStartMove.Now(); }
                                , () => { }
                                , 0.0f, Easing.TYPE.CIRCULAR_IN);

        // The fade-in's end callback starts Out, chaining the banner straight from fade-in to
        // fade-out.
        mColorChange.StartColorChage(Color.clear, Color.white, 0.5f, ColorChange.CHANGE_STYLE.ONE, 1
                                , () => { mThisWidget.color = mColorChange.GetColor(); }
                                , () => { Out(); }
                                , 0.0f, Easing.TYPE.LINER);

        SetActive(true);
    }

    // ----------------------------------.
    // 終了演出.
    // ----------------------------------.
    public void Out() {

        mColorChange.StartColorChage(Color.white, Color.clear, 0.5f, ColorChange.CHANGE_STYLE.ONE, 1
                                    , () => { mThisWidget.color = mColorChange.GetColor(); }
                                    , () => { End(); }, 1.0f, Easing.TYPE.LINER);


        // Battle slides right and BattleNum left by half the screen width, with the same 0.5
        // duration and 1.0 trailing value as the fade, so they move apart as the banner fades.
        mBattleObjMove.StartChange(Vector3.zero, new Vector3(AppManager.ScreenWidth / 2, 0, 0), 0.5f
                               , () => { mBattleObj.transform.localPosition = mBattleObjMove.Now(); }
                               , () => { }
                               , 1.0f, Easing.TYPE.CIRCULAR_IN);

        mBattleNumObjMove.StartChange(Vector3.zero, new Vector3(-AppManager.ScreenWidth / 2, 0, 0), 0.5f
                              , () => { mBattleNumObj.transform.localPosition = mBattleNumObjMove.Now(); }
                              , () => { }
                              , 1.0f, Easing.TYPE.CIRCULAR_IN);
    }

    public void End() {
        // 再生中のSEを止める.
        CSoundManager.StopSe();

        if (mEndAct != null) {
            mEndAct();
        }
        // Hiding through SetActive also hides the boss animation.
        SetActive(false);
    }
}
