/*
 * Runs the score part of the result screen as a nested state machine inside the scene's SCORE_VIEW
 * state. begin totals each unit's damage from the battle logs, builds the score UI and its
 * overlays, and enters START. The flow slides in the score groups, then each unit row, counting
 * its points into the total and raising the shown high score as it is passed; if the server flags
 * a new high score, the hi-score animation and maybe a rank-up swap follow. Most transitions fire
 * from slide, count or LWF end callbacks, and the OK button ends in RESULT_END on the scene.
 */
using UnityEngine;
using System.Collections.Generic;

using SydeRel;
using static LordaNia.CGameClientProtocol;

public class MPFResult_ScoreView : IState<MPFResultScene>
{
    public enum MPF_RESULT_STATE
    {
        NONE = 0,
        START,
        USER_ATK_FADE_IN,
        DISP_HISCORE_EFFECT,
        UNIT_ATK_FADE_IN,
        UNIT_ATK_ANIMATION,
        USER_RANKUP_EFFECT,
        WAIT,
        UI_FADE_OUT,
        END,

        SIZEOF,
    }

    /// <summary>
    /// Upper bound for mTime: update stops advancing the timer once it passes 10 seconds and pins
    /// it at this value.
    /// </summary>
    public const float ANIMATION_TIME = 10.0f;
    /// <summary>
    /// Static and read by begin; START only forwards to USER_ATK_FADE_IN, so the default skips
    /// nothing.
    /// </summary>
    public static MPF_RESULT_STATE mStartState = MPF_RESULT_STATE.START;

    private CStateManager<MPFResult_ScoreView> mFSM;
    public float time { get { return mTime; } }
    /// <summary>
    /// Named lookup for the UI objects found in begin; unit entries carry a two-digit slot suffix
    /// such as unit00, UnitName00 and AtkPtNumLabel00.
    /// </summary>
    private Dictionary<string, GameObject> mUIList;

    private float mTime;
    public MPFResult_Score_Data data { get { return mData; } }
    private MPFResult_Score_Data mData;
    public GameObject uiObject { get { return mUIObject; } }
    private GameObject mUIObject;
    /// <summary>
    /// While true, update adds frame time to mTime; update clears it when the 10 second cap is
    /// reached.
    /// </summary>
    public bool isTimeUpdate { get { return mIsTimeUpdate; } set { mIsTimeUpdate = value; } }
    private bool mIsTimeUpdate;

    private bool mIsSkip;
    private UIButtonOnClick mOkBtn;
    private MPFResultScene mMPFResultScene;

    #region RankUp
    private GameObject mUserHiScoreUI;
    private GameObject mUserHiScoreUILabelObjs;
    private UILWFObject mUserHiScoreLwf;
    private GameObject mUserRankupUI;
    private GameObject mUserRankupUI_Item0;
    private GameObject mUserRankupUI_Item1;
    private GameObject mUserRankupUILabelObjs;
    private UILWFObject mUserRankupLwf;
    private GameObject mUserRankupArrowUI;
    private GameObject mUserRankdownArrowUI;
    #endregion RankUp

    /// <summary>
    /// Kept in a field so WAIT can remove this exact delegate from CTouch.OnTouchReleaseEvent.
    /// </summary>
    private CTouch.TouchEventHandler mTouchEvent;
    /// <summary>
    /// Invoked on every touch release; each unit counter replaces it with its own Skip, and
    /// UNIT_ATK_ANIMATION's end resets it to a no-op.
    /// </summary>
    private System.Action mSkipAct = new System.Action(() => { });

    public void begin(MPFResultScene that)
    {
        mMPFResultScene = that;
        mTime = 0.0f;
        // A fresh dictionary per begin, since Dictionary.Add throws on a duplicate key.
        mUIList = new Dictionary<string, GameObject>();

        // Must run before the slot loop, which reads mData.mUnitData.Length.
        SetData();

        // The scene destroys any UI it made before, so this prefab becomes the only state UI under
        // the UI root.
        mUIObject = that.SetCurrentStateUIObject((GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Battle/Prefab/UI/MPFResultUI/MPFResultUI_Score.prefab", typeof(GameObject)));

        GameObject nBase = FTBSUtility.FindObject(mUIObject, "Base");
        mUIList.Add("Base", nBase);
        nBase.AddComponent<SlideFadeObject>();

        //アタックポイント合計数
        GameObject nTotalScoreGroup = FTBSUtility.FindObject(mUIObject, "TotalScoreItemGroup");
        mUIList.Add("TotalScoreGroup", nTotalScoreGroup);
        mUIList.Add("TotalScore", FTBSUtility.FindObject(nTotalScoreGroup, "TotalScore"));
        // Labels start empty and the groups hidden; USER_ATK_FADE_IN fills and shows them.
        mUIList["TotalScore"].GetComponent<UILabelCustom>().text = string.Empty;
        nTotalScoreGroup.AddComponent<SlideFadeObject>();
        nTotalScoreGroup.SetActive(false);

        GameObject nHiScoreGroup = FTBSUtility.FindObject(mUIObject, "HiScoreItemGroup");
        mUIList.Add("HiScoreGroup", nHiScoreGroup);
        mUIList.Add("HiScore", FTBSUtility.FindObject(nHiScoreGroup, "HiScore"));
        mUIList["HiScore"].GetComponent<UILabelCustom>().text = string.Empty;
        nHiScoreGroup.AddComponent<SlideFadeObject>();
        nHiScoreGroup.SetActive(false);

        //与ダメージ数
        GameObject nUnitDataGroup = FTBSUtility.FindObject(mUIObject, "UnitDataItemGroup");
        // Keeps only non-null entries with a nonzero unit_id, in the same order SetData uses, so
        // index i of this list and of mUnitData refer to the same unit.
        List<UnitInfo> mUnitInfo = BattleInfoManager.Instance.UnitInfo.FindAll((nUnit) =>
        {
            if (nUnit == null || nUnit.unit_id == 0)
            {
                return false;
            }

            return true;
        });

        // Runs over every slot of UnitInfo, empty ones included, so that all slot objects get keys
        // and a SlideFadeObject. Example: 5 slots with 2 empty give 3 units; slots 00 to 02 show
        // the 3 units in order and slots 03 and 04 stay hidden.
        for (int i = 0; i < BattleInfoManager.Instance.UnitInfo.Count; ++i)
        {
            string nNumStr = string.Format("{0:D2}", i);
            GameObject nUnitDataItemObj = nUnitDataGroup.transform.FindChild(MPFResultUI_ScoreObjName.Get_UnitDataItemX(i)).gameObject;
            mUIList.Add("unit" + nNumStr, nUnitDataItemObj);
            mUIList.Add("UnitName" + nNumStr, FTBSUtility.FindObject(nUnitDataItemObj, "UnitName"));
            mUIList.Add("AtkPtNumLabel" + nNumStr, FTBSUtility.FindObject(nUnitDataItemObj, "AtkPtNumLabel"));
            nUnitDataItemObj.AddComponent<SlideFadeObject>();

            // A slot index past the compacted unit count has no unit to show, so its row is hidden
            // and left without an icon or name.
            if (i >= mData.mUnitData.Length || i >= mUnitInfo.Count)
            {
                nUnitDataItemObj.SetActive(false);
                continue;
            }

            GameObject nUnitIconObj = FTBSUtility.FindObject(nUnitDataItemObj, "CharaIcon");
            UnitIcon nUnitIcon = UnitDataManager.SetupIcon(
                mUnitInfo[i],
                nUnitIconObj,
                null
            );

            mUIList["UnitName" + nNumStr].GetComponent<UILabelCustom>().text = mData.mUnitData[i].mData.Name;
            mUIList["AtkPtNumLabel" + nNumStr].GetComponent<UILabelCustom>().text = string.Empty;

            // Filled rows are also hidden here; UNIT_ATK_FADE_IN activates them one by one.
            nUnitDataItemObj.SetActive(false);
        }

        //ユーザデータ
        #region ProfileRankUP
        GameObject userHiScoreUIRes = (GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Battle/Prefab/UI/MPFResultUI/MPFResultUI_HiScore.prefab", typeof(GameObject));
        // The hi-score overlay and its LWF widget are built now but kept inactive until
        // CreateUserHiScoreUI.
        mUserHiScoreUI = NGUITools.AddChild(mUIObject, userHiScoreUIRes);
        mUserHiScoreUI.SetActive(false);
        GameObject nLwfPrefab = mMPFResultScene.LwfWidgetPrefab;
        GameObject lwf = NGUITools.AddChild(mUserHiScoreUI.gameObject, nLwfPrefab);
        mUserHiScoreLwf = lwf.GetComponent<UILWFObject>();
        mUserHiScoreLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_mpf_result_hiscore.lwfdata/battle_mpf_result_hiscore", Vector3.zero, 10, false, null);
        // This first End handler only hides the animation; CreateUserHiScoreUI replaces it with
        // one that also picks the next state.
        mUserHiScoreLwf.setLwfEventHandle("End", () =>
        {
            mUserHiScoreLwf.SetActive(false);
        });
        lwf.SetActive(false);
        #endregion ProfileRankUP

        #region RankupUI
        GameObject userRankupUI = (GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Battle/Prefab/UI/MPFResultUI/MPFResultUI_RankUp.prefab", typeof(GameObject));

        mUserRankupUI = NGUITools.AddChild(mUIObject, userRankupUI);
        mUserRankupUI.AddComponent<SlideFadeObject>();
        mUserRankupUI.SetActive(false);
        // Item0 shows this player and Item1 the overtaken player; both get a MoveObject for the
        // position swap in USER_RANKUP_EFFECT.
        mUserRankupUI_Item0 = FTBSUtility.FindObject(mUserRankupUI, MPFResultUI_RankUpObjName.Get_UnitDataItemX(0));
        mUserRankupUI_Item0.AddComponent<MoveObject>();
        mUserRankupArrowUI = FTBSUtility.FindObject(mUserRankupUI_Item0, "UpArrow").gameObject;
        mUserRankupArrowUI.SetActive(false);
        mUserRankupUI_Item1 = FTBSUtility.FindObject(mUserRankupUI, MPFResultUI_RankUpObjName.Get_UnitDataItemX(1));
        mUserRankupUI_Item1.AddComponent<MoveObject>();
        mUserRankdownArrowUI = FTBSUtility.FindObject(mUserRankupUI_Item1, "DownArrow").gameObject;
        mUserRankdownArrowUI.SetActive(false);

        GameObject userRankUpLwfRes = mMPFResultScene.LwfWidgetPrefab;
        GameObject rankUpLwf = NGUITools.AddChild(mUserRankupUI.gameObject, userRankUpLwfRes);
        mUserRankupLwf = rankUpLwf.GetComponent<UILWFObject>();
        mUserRankupLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_mpf_result_rankup.lwfdata/battle_mpf_result_rankup", Vector3.zero, 15, false, null);
        // Empty for now; USER_RANKUP_EFFECT installs the handler that starts the swap animation.
        mUserRankupLwf.setLwfEventHandle("End", () =>
        {
        });
        rankUpLwf.SetActive(false);
        #endregion RankupUI

        //OKボタン
        mOkBtn = FTBSUtility.FindObject(mUIObject, "OkBtn").GetComponent<UIButtonOnClick>();
        // The OK button starts hidden; WAIT shows it, or the rank-up swap shows it with a
        // different click handler.
        mOkBtn.onClickEvent += ClickOkBtn;
        mOkBtn.SetActive(false);

        // Touch release runs whatever mSkipAct currently holds.
        mTouchEvent = () =>
        {
            mSkipAct.Call();
        };
        CTouch.OnTouchReleaseEvent += mTouchEvent;

        // FSMSetting creates mFSM, so it must come before SetState.
        FSMSetting();
        SetState(mStartState);
    }

    public void update(MPFResultScene that)
    {
        if (isTimeUpdate)
        {
            // Example: with mTime at 9.99 and a frame of 0.02, mTime passes 10, is pinned to 10
            // and the timer stops.
            mTime += Time.deltaTime;
            if (mTime > ANIMATION_TIME)
            {
                mTime = ANIMATION_TIME;
                isTimeUpdate = false;
            }
        }

        // Guards update calls that arrive before begin has built the machine.
        if (mFSM != null)
        {
            mFSM.update();
        }
    }

    public void end(MPFResultScene that)
    {
        // Only the lookup table is released; the UI objects stay under mUIObject until the scene
        // replaces or destroys it.
        mUIList.Clear();
        mUIList = null;
    }

    void FSMSetting()
    {
        // Handlers are indexed by enum value, so the order of these add calls does not matter;
        // SIZEOF sizes the table.
        mFSM = new CStateManager<MPFResult_ScoreView>(this, (int)MPF_RESULT_STATE.SIZEOF);

        mFSM.add((int)MPF_RESULT_STATE.NONE, new MPFResult_ScoreView_None());
        mFSM.add((int)MPF_RESULT_STATE.START, new MPFResult_ScoreView_Start());
        mFSM.add((int)MPF_RESULT_STATE.USER_ATK_FADE_IN, new MPFResult_ScoreView_UserAtkFadeIn());
        mFSM.add((int)MPF_RESULT_STATE.UNIT_ATK_FADE_IN, new MPFResult_ScoreView_UnitAtkFadeIn());
        mFSM.add((int)MPF_RESULT_STATE.UNIT_ATK_ANIMATION, new MPFResult_ScoreView_UnitAtkAnim());
        mFSM.add((int)MPF_RESULT_STATE.DISP_HISCORE_EFFECT, new MPFResult_ScoreView_DispHiScoreEffect());
        mFSM.add((int)MPF_RESULT_STATE.USER_RANKUP_EFFECT, new MPFResult_ScoreView_UserRankup());
        mFSM.add((int)MPF_RESULT_STATE.WAIT, new MPFResult_ScoreView_Wait());
        mFSM.add((int)MPF_RESULT_STATE.UI_FADE_OUT, new MPFResult_ScoreView_OutAnim());
        mFSM.add((int)MPF_RESULT_STATE.END, new MPFResult_ScoreView_End());
    }

    public void SetState(MPF_RESULT_STATE state)
    {
        mFSM.setState((int)state);
    }

    public void Reset()
    {
        mTime = 0.0f;
    }

    private void SetData()
    {
        mData = new MPFResult_Score_Data();
        // Ranks and high score come from the server result; mScore starts at 0 and grows as the
        // unit counts play.
        mData.mMyRank = BattleInfoManager.Instance.MpfBattleResultInfo.rank;
        mData.mOtherRank = BattleInfoManager.Instance.MpfBattleResultInfo.overtaken_player_rank;
        mData.mHiScore = BattleInfoManager.Instance.MpfBattleResultInfo.high_score;
        mData.mScore = 0;
        int nCnt = 0;
        // The array is sized to the number of units with a nonzero unit_id, and the loop below
        // fills it in slot order without gaps.
        BattleInfoManager.Instance.UnitInfo.ForEach((n) => { if (n.unit_id != 0) { nCnt++; } });
        mData.mUnitData = new MPFResult_Score_UnitData[nCnt];

        nCnt = 0;
        for (int i = 0; i < BattleInfoManager.Instance.UnitInfo.Count; ++ i)
        {
            UnitInfo unit = BattleInfoManager.Instance.UnitInfo[i];
            if (unit.unit_id == 0)
            {
                continue;
            }

            MPFResult_Score_UnitData nUnitData = null;
            nUnitData = new MPFResult_Score_UnitData();
            nUnitData.mData = UnitDataManager.CreateUnitData(unit);
            nUnitData.mAtkPt = 0;
            // Both damage logs are added up for entries whose unit_uniqid string parses to this
            // unit's id; a string that does not parse is read as 0.
            BattleInfoManager.Instance.mDoDamageLog.ForEach((n) =>
            {
                if ((uint)n.unit_uniqid.ToIntOrDefault(0) == unit.unit_uniqid)
                {
                    // The running total is clamped to 2147483647 after each entry.
                    uint nAtkPt = FTBSUtility.Clamp<uint>(nUnitData.mAtkPt + n.damage, 0u, 2147483647u);
                    nUnitData.mAtkPt = nAtkPt;
                }
            });
            BattleInfoManager.Instance.mDoSpDamageLog.ForEach((n) =>
            {
                if ((uint)n.unit_uniqid.ToIntOrDefault(0) == unit.unit_uniqid)
                {
                    uint nAtkPt = FTBSUtility.Clamp<uint>(nUnitData.mAtkPt + n.damage, 0u, 2147483647u);
                    nUnitData.mAtkPt = nAtkPt;
                }
            });
            mData.mUnitData[nCnt] = nUnitData;
            nCnt++;
        }
    }

    public void CreateUserHiScoreUI()
    {
        mUserHiScoreUI.SetActive(true);
        Vector3 nLwfTargetPos = FTBSUtility.FindObject(mUserHiScoreUI, "HiScoreLwf").GetLocalPosition();
        mUserHiScoreLwf.lwfObject.SetLocalPosition(nLwfTargetPos);

        // Replaces the End handler set in begin: when the animation ends it is hidden, and the
        // next state is USER_RANKUP_EFFECT if the server flags a rank update, else WAIT.
        mUserHiScoreLwf.setLwfEventHandle("End", () =>
        {
            mUserHiScoreLwf.SetActive(false);
            if (BattleInfoManager.Instance.MpfBattleResultInfo.is_update_rank == 1)
            {
                SetState(MPF_RESULT_STATE.USER_RANKUP_EFFECT);
            }
            else
            {
                SetState(MPF_RESULT_STATE.WAIT);
            }
        });
        mUserHiScoreLwf.SetActive(true);
        mUserHiScoreLwf.play("Start");
        // Same jingle key as JIN_PLAYERLVUP on the scene, written out as a literal.
        CSoundManager.PlayJingle("jin03_PlayerUp");
    }

    public void CreateUserRankupUI()
    {
        mUserRankupUI.SetActive(true);
        Vector3 nLwfTargetPos = FTBSUtility.FindObject(mUserRankupUI, "RankUpLwf").GetLocalPosition();
        mUserRankupLwf.lwfObject.SetLocalPosition(nLwfTargetPos);
        mUserRankupLwf.SetActive(true);
        mUserRankupLwf.play("Start");
        CSoundManager.PlayJingle("jin03_PlayerUp");

        GameObject nBase;
        GameObject nTargetBase;

        nTargetBase = mUserRankupUI_Item0;
        nBase = nTargetBase.gameObject;
        UISprite nPlateImage = nBase.GetComponent<UISprite>();
        uint nMyRank = BattleInfoManager.Instance.MpfBattleResultInfo.rank;
        // Ranks 1 to 3 have their own plate and ground sprites; 0 or anything above 3 uses set 4.
        // Example: rank 7 gives ranking_plate_4, rank 2 gives ranking_plate_2.
        if (nMyRank > 3 || nMyRank <= 0)
        {
            nMyRank = 4;
        }
        nPlateImage.spriteName = "ranking_plate_" + nMyRank;
        nBase = FTBSUtility.FindObject(nTargetBase, "PlayerLvSprite");
        nPlateImage = nBase.GetComponent<UISprite>();
        nPlateImage.spriteName = "ranking_ground_" + nMyRank;
        nBase = FTBSUtility.FindObject(nTargetBase, "PlayerNameSprite");
        nPlateImage = nBase.GetComponent<UISprite>();
        nPlateImage.spriteName = "ranking_ground_" + nMyRank;

        nBase = FTBSUtility.FindObject(nTargetBase, "PlayerFrame");
        nBase = FTBSUtility.FindObject(nTargetBase, "CharaIconSmall");
        // This player's slot shows the local leader unit with its level.
        UnitInfo nLeaderInfo = UnitDataManager.Instance.GetLeaderInfo();
        UnitIcon nLeaderIcon = UnitDataManager.SetupIcon(
            nLeaderInfo,
            nBase,
            null
            );
        nLeaderIcon.SetLv(nLeaderInfo.level);

        nBase = FTBSUtility.FindObject(nTargetBase, "Rank");
        // The numeric rank label appears only for the shared set 4, showing the raw rank plus a
        // localized suffix; ranks 1 to 3 are told apart by sprite alone.
        nBase.SetActive(nMyRank > 3);
        UILabelCustom nLabel = nBase.GetComponent<UILabelCustom>();
        if (nBase.activeSelf)
        {
            nLabel.text = string.Empty + BattleInfoManager.Instance.MpfBattleResultInfo.rank + StringManager.Instance.GetString("QUEST_RANKING_RANK");
        }
        nBase = FTBSUtility.FindObject(nTargetBase, "Point");
        nLabel = nBase.GetComponent<UILabelCustom>();
        // The point label shows the high score from the server result, not this run's total.
        nLabel.text = string.Empty + BattleInfoManager.Instance.MpfBattleResultInfo.high_score;
        nBase = FTBSUtility.FindObject(nTargetBase, "PlayerNameLabel");
        nLabel = nBase.GetComponent<UILabelCustom>();
        nLabel.text = PlayerData.Instance.Name;
        nBase = FTBSUtility.FindObject(nTargetBase, "PlayerLvLabel");
        nLabel = nBase.GetComponent<UILabelCustom>();
        nLabel.text = string.Empty + PlayerData.Instance.Level;

        nTargetBase = mUserRankupUI_Item1;
        nBase = nTargetBase.gameObject;
        nPlateImage = nBase.GetComponent<UISprite>();
        uint nOtherRank = BattleInfoManager.Instance.MpfBattleResultInfo.overtaken_player_rank;
        if(nOtherRank > 3 || nOtherRank <= 0)
        {
            nOtherRank = 4;
        }
        nPlateImage.spriteName = "ranking_plate_" + nOtherRank;
        nBase = FTBSUtility.FindObject(nTargetBase, "PlayerLvSprite");
        nPlateImage = nBase.GetComponent<UISprite>();
        nPlateImage.spriteName = "ranking_ground_" + nOtherRank;
        nBase = FTBSUtility.FindObject(nTargetBase, "PlayerNameSprite");
        nPlateImage = nBase.GetComponent<UISprite>();
        nPlateImage.spriteName = "ranking_ground_" + nOtherRank;

        nBase = FTBSUtility.FindObject(nTargetBase, "PlayerFrame");
        PlayerSummaryInfo nOtherPlayer = BattleInfoManager.Instance.MpfBattleResultInfo.overtaken_player_summary_info;
        nBase = FTBSUtility.FindObject(nTargetBase, "CharaIconSmall");
        UnitInfo nLeaderInfo2 = UnitDataManager.GetInfo_PlayerSummaryToUnit(nOtherPlayer);
        // If the overtaken player's summary gives no unit, the local leader is shown in that slot
        // instead.
        if (nLeaderInfo2.unit_id == 0)
        {
            nLeaderInfo2 = UnitDataManager.Instance.GetLeaderInfo();
        }
        UnitIcon nLeaderIcon2 = UnitDataManager.SetupIcon(
            nLeaderInfo2,
            nBase,
            null
            );
        nLeaderIcon2.SetLv(nLeaderInfo2.level);

        nBase = FTBSUtility.FindObject(nTargetBase, "Rank");
        nBase.SetActive(nOtherRank > 3);
        nLabel = nBase.GetComponent<UILabelCustom>();
        if (nBase.activeSelf)
        {
            nLabel.text = string.Empty + BattleInfoManager.Instance.MpfBattleResultInfo.overtaken_player_rank + StringManager.Instance.GetString("QUEST_RANKING_RANK");
        }
        nBase = FTBSUtility.FindObject(nTargetBase, "Point");
        nLabel = nBase.GetComponent<UILabelCustom>();
        nLabel.text = string.Empty + BattleInfoManager.Instance.MpfBattleResultInfo.overtaken_player_high_score;
        nBase = FTBSUtility.FindObject(nTargetBase, "PlayerNameLabel");
        nLabel = nBase.GetComponent<UILabelCustom>();
        nLabel.text = nOtherPlayer.player_name;
        nBase = FTBSUtility.FindObject(nTargetBase, "PlayerLvLabel");
        nLabel = nBase.GetComponent<UILabelCustom>();
        nLabel.text = string.Empty + nOtherPlayer.player_level;
    }

    public void ClickOkBtn(GameObject obj)
    {
        // After UI_FADE_OUT removes this handler, further clicks do nothing.
        SetState(MPF_RESULT_STATE.UI_FADE_OUT);
    }

    public void ClickOkBtnRankUp(GameObject obj)
    {
        // Swaps the handlers back so the next OK click, shown again by WAIT, leads to fade-out.
        mOkBtn.onClickEvent -= ClickOkBtnRankUp;
        mOkBtn.onClickEvent += ClickOkBtn;
        mOkBtn.SetActive(false);

        mUserRankupUI.GetComponent<SlideFadeObject>().StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
        {
            mUserRankupUI.SetActive(false);
            SetState(MPF_RESULT_STATE.WAIT);
        });
    }

    private class MPFResult_ScoreView_None : IState<MPFResult_ScoreView>
    {
        public void begin(MPFResult_ScoreView that)
        {
        }

        public void update(MPFResult_ScoreView that)
        {
        }

        public void end(MPFResult_ScoreView that)
        {
        }
    }

    private class MPFResult_ScoreView_Start : IState<MPFResult_ScoreView>
    {
        public void begin(MPFResult_ScoreView that)
        {
            // Forwards at once; USER_ATK_FADE_IN does the first visible work.
            that.SetState(MPF_RESULT_STATE.USER_ATK_FADE_IN);
        }

        public void update(MPFResult_ScoreView that)
        {
        }

        public void end(MPFResult_ScoreView that)
        {
        }
    }

    private class MPFResult_ScoreView_UserAtkFadeIn : IState<MPFResult_ScoreView>
    {
        public void begin(MPFResult_ScoreView that)
        {
            // The high score label starts at the server value and the total at 0, before any unit
            // points are counted.
            that.mUIList["HiScore"].GetComponent<UILabelCustom>().text = that.mData.mHiScore.ToString();
            that.mUIList["TotalScore"].GetComponent<UILabelCustom>().text = that.mData.mScore.ToString();

            that.mUIList["HiScoreGroup"].SetActive(true);
            that.mUIList["TotalScoreGroup"].SetActive(true);

            that.mUIList["HiScoreGroup"].GetComponent<SlideFadeObject>().StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
                {
                });

            // Only the total group's slide-in completion advances the state; the high score
            // group's callback is empty.
            that.mUIList["TotalScoreGroup"].GetComponent<SlideFadeObject>().StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
            {
                that.SetState(MPF_RESULT_STATE.UNIT_ATK_FADE_IN);
            });
        }

        public void update(MPFResult_ScoreView that)
        {
        }

        public void end(MPFResult_ScoreView that)
        {
        }
    }

    private class MPFResult_ScoreView_UnitAtkFadeIn : IState<MPFResult_ScoreView>
    {
        public void begin(MPFResult_ScoreView that)
        {
            // Each row's slide-in starts 0.2 seconds after the one before: 0.0, 0.2, 0.4 and so
            // on. With an empty unit array no slide-in starts and nothing here changes the state.
            float nWaitTime = 0.0f;
            for (int i = 0; i < that.data.mUnitData.Length; ++i)
            {
                if (i >= that.data.mUnitData.Length)
                {
                    continue;
                }

                // A C# for loop shares one variable across iterations, so the closures below need
                // this per-iteration copy of the index.
                int nIndex = i;
                string nNumStr = string.Format("{0:D2}", i);
                that.mUIList["AtkPtNumLabel" + nNumStr].GetComponent<UILabelCustom>().text = that.mData.mUnitData[i].mAtkPt.ToString();

                that.mUIList["unit" + nNumStr].SetActive(true);

                that.mUIList["unit" + nNumStr].GetComponent<SlideFadeObject>().StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, nWaitTime, () =>
                    {
                        CSoundManager.PlaySe("se100");
                        // A new CountNumberObject is added to the TotalScore object for each unit,
                        // one per row.
                        CountNumberObject scoreCount = that.mUIList["TotalScore"].AddComponent<CountNumberObject>();
                        UILabelCustom label = that.mUIList["TotalScore"].GetComponent<UILabelCustom>();
                        // Counts from the total before this unit to that total plus its points,
                        // capped near 2147483647. Example: total 100 and 50 points count 100 to
                        // 150 over 0.5 seconds.
                        float nEndScore = FTBSUtility.Clamp<float>(that.mData.mScore + that.mData.mUnitData[nIndex].mAtkPt, 0.0f, 2.147483e+09f);
                        scoreCount.StartChange(that.mData.mScore, nEndScore, 0.5f, () =>
                            {
                                uint nScore = (uint)FTBSUtility.Clamp<float>(scoreCount.Now(), 0.0f, 2.147483e+09f);
                                label.text = nScore.ToString();
                                that.mData.mScore = (uint)FTBSUtility.Clamp<float>(that.mData.mScore, 0.0f, 2.147483e+09f);
                                // mScore already holds the new total (set just after StartChange),
                                // so the high score label jumps to it on the first tick. Example:
                                // high score 120, count 100 to 150: the label shows 150 while the
                                // total still counts.
                                if (that.mData.mScore > that.mData.mHiScore)
                                {
                                    that.mData.mHiScore = that.mData.mScore;
                                    that.mUIList["HiScore"].GetComponent<UILabelCustom>().text = that.mData.mHiScore.ToString();
                                }
                            }, () =>
                            {
                                // Only the last index's counter advances to UNIT_ATK_ANIMATION and
                                // stops the count sound, not a check that all counters have
                                // finished.
                                if(nIndex == that.data.mUnitData.Length - 1)
                                {
                                    CSoundManager.StopSe();
                                    that.SetState(MPF_RESULT_STATE.UNIT_ATK_ANIMATION);
                                }
                                that.mData.mScore = (uint)FTBSUtility.Clamp<float>(that.mData.mScore, 0.0f, 2.147483e+09f);
                                label.text = that.mData.mScore.ToString();
                            }, 0.0f, Easing.TYPE.LINER);

                        // Added right after starting the count, so a later row starts counting
                        // from a total that already includes this row.
                        that.mData.mScore += that.mData.mUnitData[nIndex].mAtkPt;
                        that.mData.mScore = (uint)FTBSUtility.Clamp<float>(that.mData.mScore, 0.0f, 2.147483e+09f);

                        // Only the most recently started counter can be skipped by touch.
                        that.mSkipAct = () =>
                            {
                                scoreCount.Skip();
                            };
                    });

                nWaitTime += 0.2f;
            }
        }

        public void update(MPFResult_ScoreView that)
        {
        }

        public void end(MPFResult_ScoreView that)
        {
        }
    }

    private class MPFResult_ScoreView_UnitAtkAnim : IState<MPFResult_ScoreView>
    {
        public void begin(MPFResult_ScoreView that)
        {
            // The server flag decides the path: 1 plays the hi-score effect, anything else goes to
            // WAIT.
            if (BattleInfoManager.Instance.MpfBattleResultInfo.is_update_high_score == 1)
            {
                that.SetState(MPF_RESULT_STATE.DISP_HISCORE_EFFECT);
            }
            else
            {
                that.SetState(MPF_RESULT_STATE.WAIT);
            }
        }

        public void update(MPFResult_ScoreView that)
        {
        }

        public void end(MPFResult_ScoreView that)
        {
            // From here a touch no longer affects any counter.
            that.mSkipAct = () =>
            {
            };
        }
    }

    private class MPFResult_ScoreView_DispHiScoreEffect : IState<MPFResult_ScoreView>
    {
        public void begin(MPFResult_ScoreView that)
        {
            // The state stays here until the hi-score animation's End event picks the next state.
            that.CreateUserHiScoreUI();
        }

        public void update(MPFResult_ScoreView that)
        {
        }

        public void end(MPFResult_ScoreView that)
        {
        }
    }

    private class MPFResult_ScoreView_UserRankup : IState<MPFResult_ScoreView>
    {
        public void begin(MPFResult_ScoreView that)
        {
            // The slide-in callback is set before CreateUserRankupUI starts the LWF, and it
            // installs the End handler only once the 0.4 second slide-in finishes.
            that.mUserRankupUI.GetComponent<SlideFadeObject>().StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
            {
                that.mUserRankupLwf.setLwfEventHandle("End", () =>
                {
                    // The two rows swap places: Item0 moves from y -80 to 80 and Item1 from 80 to
                    // -80, each writing MoveObject.Get into localPosition every tick.
                    Vector3 nMove0Start = new Vector3(0.0f, -80.0f, 0.0f);
                    Vector3 nMove0End = new Vector3(0.0f, 80.0f, 0.0f);
                    that.mUserRankupUI_Item0.GetComponent<MoveObject>().StartChange(nMove0Start, nMove0End, 0.4f, () =>
                        {
                            that.mUserRankupUI_Item0.transform.localPosition = that.mUserRankupUI_Item0.GetComponent<MoveObject>().Get();
                        }, () =>
                        {
                            // The OK button is given ClickOkBtnRankUp, so its next click closes
                            // the rank-up panel and goes to WAIT.
                            that.mOkBtn.onClickEvent -= that.ClickOkBtn;
                            that.mOkBtn.onClickEvent += that.ClickOkBtnRankUp;
                            that.mOkBtn.SetActive(true);
                            that.mUserRankupArrowUI.SetActive(true);
                        }, 0.0f, Easing.TYPE.CIRCULAR_IN_OUT);

                    that.mUserRankupUI_Item1.GetComponent<MoveObject>().StartChange(nMove0End, nMove0Start, 0.4f, () =>
                        {
                            that.mUserRankupUI_Item1.transform.localPosition = that.mUserRankupUI_Item1.GetComponent<MoveObject>().Get();
                        }, () =>
                        {
                            that.mUserRankdownArrowUI.SetActive(true);
                        }, 0.0f, Easing.TYPE.CIRCULAR_IN_OUT);
                });
            });

            that.CreateUserRankupUI();
        }

        public void update(MPFResult_ScoreView that)
        {
        }

        public void end(MPFResult_ScoreView that)
        {
        }
    }

    private class MPFResult_ScoreView_Wait : IState<MPFResult_ScoreView>
    {
        public void begin(MPFResult_ScoreView that)
        {
            // Touch skipping ends here; only the OK button moves the flow on.
            CTouch.OnTouchReleaseEvent -= that.mTouchEvent;

            that.mOkBtn.SetActive(true);
        }

        public void update(MPFResult_ScoreView that)
        {
        }

        public void end(MPFResult_ScoreView that)
        {
        }
    }

    private class MPFResult_ScoreView_OutAnim : IState<MPFResult_ScoreView>
    {
        public void begin(MPFResult_ScoreView that)
        {
            // Unhooked first so repeated clicks during the slide-out cannot restart it.
            that.mOkBtn.onClickEvent -= that.ClickOkBtn;
            that.mUIList["Base"].SetActive(true);
            that.mUIList["Base"].GetComponent<SlideFadeObject>().StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
                {
                    that.SetState(MPF_RESULT_STATE.END);
                });
        }

        public void update(MPFResult_ScoreView that)
        {
        }

        public void end(MPFResult_ScoreView that)
        {
        }
    }

    private class MPFResult_ScoreView_End : IState<MPFResult_ScoreView>
    {
        public void begin(MPFResult_ScoreView that)
        {
            // Hands control back to the scene, whose RESULT_END state loads the next scene.
            that.mMPFResultScene.SetState(MPFResultScene.RESULT_STATE.RESULT_END);
        }

        public void update(MPFResult_ScoreView that)
        {
        }

        public void end(MPFResult_ScoreView that)
        {
        }
    }
}
