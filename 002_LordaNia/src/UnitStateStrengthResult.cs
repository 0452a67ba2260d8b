/*
 * Shows the result of a unit strengthening: it plays a result animation chosen by the success
 * type, then counts the gained experience up on the unit's level, HP, attack, cost, next-exp label
 * and gauge. begin builds a two-step inner state machine, finds all UI parts, scales the
 * experience and starts in EXP_UP, and update forwards to that machine. EXP_UP waits for
 * mIsEndRsltLwf, which the animation callbacks set, and MAIN then drives a counter whose every
 * tick calls UpdateExp with the running total. Once counting ends, a touch frames the UI out and
 * moves the scene to STRENGTH_CONF, or to TOP in the tutorial.
 */
using UnityEngine;
using SydeRel;

public class UnitStateStrengthResult : IState<UnitScene> {

    public enum STATE : int {
        EXP_UP = 0,
        MAIN,
        SIZEOF,
    }


    private CStateManager<UnitStateStrengthResult>	mFSM		= null;

    public UnitScene	        mScene	{ get; private set; }
    public GameObject	        mUITopObject { get; private set; }

    public bool                 mIsEndRsltLwf { get; private set; }
    public long                 mExp { get; private set; }

    public UnitIcon             mUnitIcon { get; private set; }
    public UILabelCustom        mHpLabel { get; private set; }
    public UILabelCustom        mAtkLabel { get; private set; }
    public UILabelCustom        mCostLabel { get; private set; }
    public UILabelCustom        mExpLabel { get; private set; }
    public UISlider             mExpBar { get; private set; }
    public TweenPosition        mLevelUpPosAnim { get; private set; }
    public TweenAlpha           mLevelUpAlpAnim { get; private set; }

    /// <summary>
    /// Level last drawn; UpdateExp compares the computed level with it to detect a level-up and
    /// replay the level-up tweens.
    /// </summary>
    private uint mOldLv = 0;
    private UnitData mUnitData;

    public void begin(UnitScene that) {
        mScene = that;
        // The state machine and UI outlive end, which only hides the UI, so a later entry reuses
        // them and only rebinds the data.
        if (mFSM == null) {
            mFSM = new CStateManager<UnitStateStrengthResult>(this, (int)STATE.SIZEOF);
            mFSM.add((int)STATE.EXP_UP, new StateExpUp());
            mFSM.add((int)STATE.MAIN, new StateMain());
        }

        // UIインスタンス作成
        if (mUITopObject != null)
        {
            mUITopObject.SetActive(true);
        }
        else
        {
            mUITopObject = FTBSUtility.createUIGameObject(mScene.UIFrontRootObject, "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_StrengthResult.prefab");
            FTBSUtility.SetUIPageTitle(mUITopObject, "UNIT_TITLE_STRENGTH_RESULT");

            GameObject Obj = FTBSUtility.FindObject(mUITopObject, "BackBtn");
            Obj.SetActive(false);
        }

        //強化結果演出
        mIsEndRsltLwf = false;
        UILWFObject LwfSucc = FTBSUtility.FindObject(mUITopObject, "RsltStr").GetComponent<UILWFObject>();
        string resourcePath = string.Empty;
        switch (CSingletonMonoBehaviour<UnitScene>.Instance.StrengthSuccessType)
        {
            // Scaling uses integer math out of 10000: NORMAL keeps StrengthExp, GREAT gives 1.5
            // times and SUPER twice, e.g. 333 becomes 499 for GREAT because 4995000 / 10000
            // truncates. Any other type leaves the path empty and mExp at its previous value.
            case COMBINE_SUCCESS_TYPE.NORMAL:
                resourcePath = "AssetBundleData/Scene/Home/LWF/Unit/unit_strength_normal.lwfdata/unit_strength_normal";
                mExp = CSingletonMonoBehaviour<UnitScene>.Instance.StrengthExp * 10000L / 10000L;
                break;
            case COMBINE_SUCCESS_TYPE.GREAT:
                resourcePath = "AssetBundleData/Scene/Home/LWF/Unit/unit_strength_great.lwfdata/unit_strength_great";
                mExp = CSingletonMonoBehaviour<UnitScene>.Instance.StrengthExp * 15000L / 10000L;
                break;
            case COMBINE_SUCCESS_TYPE.SUPER:
                resourcePath = "AssetBundleData/Scene/Home/LWF/Unit/unit_strength_super.lwfdata/unit_strength_super";
                mExp = CSingletonMonoBehaviour<UnitScene>.Instance.StrengthExp * 20000L / 10000L;
                break;
        }
        // The object's name is captured before SetLwfResouce and assigned back after it, so it
        // ends with its prior name whatever the call does to it.
        string nameTmp = LwfSucc.name;
        LwfSucc.SetLwfResouce(resourcePath, false, delegate()
        {
            mIsEndRsltLwf = true;
        });
        LwfSucc.name = nameTmp;
        // Both the delegate given to SetLwfResouce and the "End" event set the flag, so whichever
        // fires first lets EXP_UP advance.
        LwfSucc.setLwfEventHandle("End", delegate()
        {
            mIsEndRsltLwf = true;
        });

        UnitDataManager.HaveInfo LeaderHinf = CSingletonMonoBehaviour<UnitScene>.Instance.mStrengthHaveInfo;

        // Label
        GameObject TopObj = FTBSUtility.FindObject(mUITopObject, "Top");
        GameObject CharaObj = FTBSUtility.FindObject(TopObj, "CharaIcon");
        mUnitIcon = UnitDataManager.SetupIcon(LeaderHinf.inf, CharaObj);
        mUnitIcon.SetColliderEnable(false);
        mHpLabel = FTBSUtility.FindObject(TopObj, "HPNum").GetComponent<UILabelCustom>();
        mAtkLabel = FTBSUtility.FindObject(TopObj, "AtkNum").GetComponent<UILabelCustom>();
        mCostLabel = FTBSUtility.FindObject(TopObj, "CostNum").GetComponent<UILabelCustom>();
        mExpLabel = FTBSUtility.FindObject(TopObj, "ExpLabel").GetComponent<UILabelCustom>();
        mExpBar = FTBSUtility.FindObject(TopObj, "ExpGaugeFrame").GetComponent<UISlider>();
        CharaObj = FTBSUtility.FindObject(TopObj, "LevelUp");
        mLevelUpPosAnim = CharaObj.GetComponent<TweenPosition>();
        mLevelUpPosAnim.SetActive(false);
        mLevelUpAlpAnim = CharaObj.GetComponent<TweenAlpha>();
        UILabelCustom label = FTBSUtility.FindObject(TopObj, "Name").GetComponent<UILabelCustom>();
        label.text = string.Empty + LeaderHinf.dat.Name;

        // mOldLv starts at the current level, so the UpdateExp(0) below draws the starting gauge
        // without playing the level-up effect.
        mOldLv = LeaderHinf.inf.level;
        mUnitData = LeaderHinf.dat;
        mHpLabel.text = string.Empty + mUnitData.HpValue;
        mAtkLabel.text = string.Empty + mUnitData.AtkValue;
        mCostLabel.text = string.Empty + mUnitData.Cost;
        UpdateExp(0);

        GameObject BottomObj = FTBSUtility.FindObject(mUITopObject, "Bottom");
        // The bottom panel with the special skill name and level text appears only when
        // StrengthUnitSameLvStr is set; its name comes from the first SpData entry.
        bool is_sp = (CSingletonMonoBehaviour<UnitScene>.Instance.StrengthUnitSameLvStr != null);
        BottomObj.SetActive(is_sp);
        if(is_sp)
        {
            UILabelCustom lab_spname = FTBSUtility.FindObject(BottomObj, "SpName").GetComponent<UILabelCustom>();
            lab_spname.text = LeaderHinf.dat.SpData[0].SpName;
          	UILabelCustom lab_splv = FTBSUtility.FindObject(BottomObj, "SpLv").GetComponent<UILabelCustom>();
          	lab_splv.text = CSingletonMonoBehaviour<UnitScene>.Instance.StrengthUnitSameLvStr;
        }
        
        CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameIn(mUITopObject, () => {
            if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
            {
                SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.UNIT_COMBINE_RESULT;
            }
        });

        SetState(STATE.EXP_UP);
    }

    public void update(UnitScene that) { mFSM.update(); }
    public void   end (UnitScene that) {
		if (mUITopObject) mUITopObject.SetActive(false);
	}

    public STATE GetState()
    {
        return (STATE)mFSM.getState();
    }

    public void SetState(STATE state)
    {
        mFSM.setState((int)state);
    }

    /// <summary>
    /// Draws the unit as if exp were added to its stored experience. The exp table maps each level
    /// to the total needed to reach it; the need is the next level's total minus stored exp minus
    /// exp, and while it is zero or less the next band is tried. Example: level 5, table 5 = 100, 6
    /// = 200, 7 = 350, stored 150, exp 120: need is 200 - 270 = -70, so one level is added, need
    /// becomes 350 - 270 = 80 and the gauge is 1 - 80/150, about 0.47, at level 6.
    /// </summary>
    public void UpdateExp(long exp = 0)
    {
        UnitDataManager.HaveInfo LeaderHinf = CSingletonMonoBehaviour<UnitScene>.Instance.mStrengthHaveInfo;
        MasterUnitExpData expdat = SingletonTemplate<UnitDataManager>.Instance.UnitExpData.GetData(LeaderHinf.dat.ExpId);
        uint next_lv = LeaderHinf.inf.level + 1;
        bool is_next = expdat.mUnitExpData.ContainsKey(next_lv);

        mExpLabel.SetActive(LeaderHinf.inf.level < LeaderHinf.dat.MaxLv);

        // With no table entry for the next level nothing is redrawn; the count sound is stopped
        // and the labels keep their last values.
        if (!is_next)
        {
            CSoundManager.StopSe();
            return;
        }

        long val_low = (long)expdat.mUnitExpData[next_lv - 1];
        long val_high = (long)expdat.mUnitExpData[next_lv];

        long next_exp = val_high - (long)LeaderHinf.inf.exp;
        next_exp -= exp;

        uint add_lv = 0;
        while (next_exp <= 0)
        {
            add_lv++;
            // Reaching MaxLv stops the climb with need 0 while val_low and val_high keep the
            // previous band, so the gauge shows full and the label is hidden.
            if (LeaderHinf.dat.MaxLv <= LeaderHinf.inf.level + add_lv)
            {
                mExpLabel.SetActive(false);
                CSoundManager.StopSe();
                next_exp = 0;
                break;
            }
            mExpLabel.SetActive(true);
            val_low = val_high;
            val_high = (long)expdat.mUnitExpData[next_lv + add_lv];

            next_exp = val_high - (long)LeaderHinf.inf.exp;
            next_exp -= exp;
        }

        uint after_lv = LeaderHinf.inf.level + add_lv;
        // A changed level rebuilds the stats for it and restarts both level-up tweens from the
        // beginning, so each crossing replays them.
        if (mOldLv != after_lv)
        {
            mOldLv = after_lv;
            mUnitData = UnitDataManager.CreateUnitData(LeaderHinf.inf.unit_id, after_lv, LeaderHinf.inf.special_level, LeaderHinf.inf.exp);

            mLevelUpPosAnim.SetActive(true);
            mLevelUpPosAnim.ResetToBeginning();
            mLevelUpPosAnim.Play();
            mLevelUpAlpAnim.ResetToBeginning();
            mLevelUpAlpAnim.Play();
        }
        mHpLabel.text = string.Empty + mUnitData.HpValue;
        mAtkLabel.text = string.Empty + mUnitData.AtkValue;
        mCostLabel.text = string.Empty + mUnitData.Cost;
        mExpLabel.text = SingletonTemplate<StringManager>.Instance.GetString("UNIT_NEXT_EXP") + next_exp;
        // Share of the current band already earned: at the band's start the need equals its width,
        // giving 0, and at its end the need is 0, giving 1.
        mExpBar.value = 1.0f - (float)next_exp / (float)(val_high - val_low);
        mUnitIcon.SetLv(after_lv);
    }

    private class StateExpUp : IState<UnitStateStrengthResult> {
        public void begin(UnitStateStrengthResult that) {
        }

        public void update(UnitStateStrengthResult that) {
            if (that.mIsEndRsltLwf){
                that.SetState(STATE.MAIN);
            }
        }

        public void end(UnitStateStrengthResult that){
		}
    }

    private class StateMain : IState<UnitStateStrengthResult> {
        /// <summary>
        /// Count duration is 0.001 seconds per exp point clamped to 2 to 10 seconds: 5000 exp takes
        /// 5 seconds, 500 takes 2 and 20000 takes 10.
        /// </summary>
        public const float EXP_SEC_BASE = 0.001f;
        public const float EXP_SEC_MIN = 2.0f;
        public const float EXP_SEC_MAX = 10.0f;
        
        private CountNumberObject cno;
        private bool mIsCountEnd = false;
        public void begin(UnitStateStrengthResult that) {
            UnitDataManager.HaveInfo LeaderHinf = CSingletonMonoBehaviour<UnitScene>.Instance.mStrengthHaveInfo;
            // A unit already at MaxLv skips the count and can be dismissed at once.
            if (LeaderHinf.inf.level >= LeaderHinf.dat.MaxLv)
            {
                mIsCountEnd = true;
                return;
            }

            mIsCountEnd = false;

            float time = EXP_SEC_BASE * that.mExp;
            time = Mathf.Clamp(time, EXP_SEC_MIN, EXP_SEC_MAX);

            cno = that.mScene.SafeGetComponent<CountNumberObject>();
            // Each step redraws the unit with the running total, and a touch that is not on a
            // pressed button skips to the end. The finish callback marks the count done and stops
            // the sound started below.
            cno.StartChange(0, that.mExp, time, () => {
                that.UpdateExp((long)cno.Now());

                if (CTouch.isTouchPush() && !UIButtonOnClick.IsAnyPress)
                {
                    cno.Skip();
                }
            }, () => {
                mIsCountEnd = true;
                CSoundManager.StopSe();
            });

            if (LeaderHinf.inf.level < LeaderHinf.dat.MaxLv)
            {
                CSoundManager.PlaySe("se100");
            }
        }

        public void update(UnitStateStrengthResult that) {
            // In the tutorial a touch counts only once the tutorial flag reaches
            // UNIT_COMBINE_RESULT_WAIT.
            bool is_flag = true;
            if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
            {
                is_flag = false;
                if (SingletonTemplate<TutorialManager>.Instance.tutorial_flag == TutorialManager.TUTORIAL_FLAG.UNIT_COMBINE_RESULT_WAIT)
                {
                    is_flag = true;
                }
            }

            // Leaving needs a touch outside any pressed button, a finished count and all buttons
            // active.
            if (is_flag && CTouch.isTouchPush() && !UIButtonOnClick.IsAnyPress && mIsCountEnd && UIButtonOnClick.IsAllActive)
            {
                // After the frame-out the tutorial returns to TOP; otherwise the scene goes to
                // STRENGTH_CONF.
                CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut(that.mUITopObject, () => {
                    if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
                    {
                        CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.TOP);
                    }
                    else
                    {
                        CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.STRENGTH_CONF);
                    }
                });
            }
        }

        public void end(UnitStateStrengthResult that){
		}
    }
}
