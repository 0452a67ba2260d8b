/*
 * Lets the player check up to ten material units to feed the chosen base unit, showing the count,
 * the money cost and the experience gain. begin creates or reactivates the list UI and, when the
 * scene has none yet, the strength panel with its OK button and labels, then fills the list. Each
 * eligible icon gets a per-frame check that greys it out when it is locked or when another pick
 * would pass the limit or the player's free money. Every check change runs SetCheck, which
 * recounts all checked units and writes the totals to the scene's StrengthMoney and StrengthExp;
 * OK and back both lead to STRENGTH_CONF.
 */
using UnityEngine;
using SydeRel;
using System.Collections.Generic;
using System.Text;

public class UnitStateStrengthSelectFabric : IState<UnitScene> {
    /// <summary>
    /// Most materials checkable at once outside the tutorial; the tutorial allows one.
    /// </summary>
    public const int CHECK_MAX = 10;

    private UnitScene mScene = null;
    private GameObject mUITopObject = null;
    private UIButtonOnClick mOKBtn = null;
    private UILabelCustom mSelectLabel = null;
    private UILabelCustom mMoneyLabel = null;
    private UILabelCustom mExpLabel = null;

    /// <summary>
    /// Number of checked materials, recounted by SetCheck from every entry's is_check flag.
    /// </summary>
    private int mCheckCount = 0;

    private void UpdateSelectLabel() {
       // Shows the count against the limit, e.g. 3/10.
       mSelectLabel.text = string.Empty + mCheckCount + "/" + CHECK_MAX;	   
    }
    private void UpdateMoneyLabel(int num = 0) {
        mMoneyLabel.text = string.Empty + num;
    }
    private void UpdateExpLabel(int num = 0)
    {
        mExpLabel.text = string.Empty + num;
    }

    public void begin(UnitScene that)
    {
        mScene = that;

        // UIインスタンス作成
        if (mUITopObject)
        {
            mUITopObject.SetActive(true);
        }
        else
        {
            mUITopObject = CSingletonMonoBehaviour<UnitScene>.Instance.CreateUnitListUI();
        }
        FTBSUtility.SetUIPageTitle(mUITopObject, "UNIT_TITLE_STRENGTH_SELECT_FABRIC", ClickBack);

        // The panel is stored on the scene, so it is built under MainRoot only when the scene has
        // none, and the OK handler and labels are bound at that time.
        if(mScene.mUIStrengthObject != null)
        {
            mScene.mUIStrengthObject.SetActive(true);
        }
        else
        {
            //下部
            GameObject MainObj = FTBSUtility.FindObject(mUITopObject, "MainRoot");
            mScene.mUIStrengthObject = FTBSUtility.createUIGameObject(MainObj, "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_StrengthSelect.prefab");
            // 強化ボタン
            GameObject objOK = FTBSUtility.FindObject(mScene.mUIStrengthObject, "BtnOK");
            UIButtonOnClick okbtn = objOK.GetComponent<UIButtonOnClick>();
            okbtn.onClickEvent = this.ClickOK;
            mOKBtn = okbtn;
            CSingletonMonoBehaviour<UnitScene>.Instance.TutorialBtnAdd("BTN_UNIT_COMBINE_FABLIC_OK", objOK);

            var objSel = FTBSUtility.FindObject(mScene.mUIStrengthObject, "SelectNum");
            mSelectLabel = objSel.GetComponent<UILabelCustom>();
            var objMoney = FTBSUtility.FindObject(mScene.mUIStrengthObject, "MoneyNum");
            mMoneyLabel = objMoney.GetComponent<UILabelCustom>();
            var objExp = FTBSUtility.FindObject(mScene.mUIStrengthObject, "ExpNum");
            mExpLabel = objExp.GetComponent<UILabelCustom>();
        }

        // ユニットリスト設定
        SetUnitListUI();

        CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameIn(mUITopObject, () => {
            if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
            {
                SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.UNIT_COMBINE_SELECT_SUB;
            }
        });

        AppManager.ResetMoveLavel();
        AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_UNIT_REINFORCEMENT_CONFIRMATION"));
    }

    /// <summary>
    /// Keeps the strength panel active on every frame while this state runs.
    /// </summary>
    public void update(UnitScene that) {
        if (that.mUIStrengthObject != null)
        {
            that.mUIStrengthObject.SetActive(true);
        }
    }

    public void   end (UnitScene that) {
        AppManager.ResetMoveLavel();
		if (mUITopObject) mUITopObject.SetActive(false);
	}

    private void ResetSelect()
    {
        // The reset runs only while isDoneResetStrengthSelect is false; once set, returning here
        // keeps earlier picks and their totals.
        if (CSingletonMonoBehaviour<UnitScene>.Instance.isDoneResetStrengthSelect) return;
        CSingletonMonoBehaviour<UnitScene>.Instance.isDoneResetStrengthSelect = true;

        mCheckCount = 0;
        UpdateSelectLabel();
        UpdateMoneyLabel();
        UpdateExpLabel();
        // With nothing checked the OK button starts disabled.
        mOKBtn.SetEnabled(false,true);
    }

    private void SetUnitListUI()
    {
        ResetSelect();
        UnitDataManager.HaveInfo crr_hinf = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();
        List<UnitDataManager.HaveInfo> hinfs = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();

        CSingletonMonoBehaviour<UnitScene>.Instance.UnitListUI.SetClip(0f, 478f);
     
        // ユニットリスト設定
        CSingletonMonoBehaviour<UnitScene>.Instance.SetUnitListUI(ClickUnit,
            (uicn, index) =>
            {
                if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
                {
                    CSingletonMonoBehaviour<UnitScene>.Instance.TutorialBtnListAdd("BTN_UNIT_COMBINE_FABLIC_LIST", uicn.gameObject);
                }

                UnitDataManager.HaveInfo hinf = hinfs[index];

                // Locked units are disabled; team members and the base unit are disabled and also
                // get no per-frame handler, so they stay disabled.
                bool is_action = true;
                hinf.is_enable = true;

                // ロックがかかっている場合
                if (hinf.inf.is_locked != 0)
                {
                    hinf.is_enable = false;
                }

                // チーム編成中のユニット
                if (SingletonTemplate<UnitDataManager>.Instance.IsTeamUnit(hinf.inf.unit_uniqid))
                {
                    hinf.is_enable = false;
                    is_action = false;
                }

                // ベースユニット
                if (hinf.inf.unit_uniqid == crr_hinf.inf.unit_uniqid)
                {
                    hinf.is_enable = false;
                    is_action = false;
                }

                if (!hinf.is_enable)
                {
                    uicn.SetDisable();
                }
                else
                {
                    uicn.SetCheck(hinf.is_check);
                }

                // Only units that are neither in the team nor the base get the per-frame handler,
                // so a lock change while the list is shown is picked up.
                if (is_action)
                {
                    // フラグ更新
                    UIButtonOnClick boc = uicn.GetComponent<UIButtonOnClick>();
                    boc.onUpdate += (gobj) =>
                    {
                        bool old_is_enable = hinf.is_enable;

                        // ロックがかかっている場合
                        hinf.is_enable = hinf.inf.is_locked == 0;

                        // 編成外に変更となった
                        if (!hinf.is_enable)
                        {
                            // 以前はTrueだとしたら構わずFalse化させる
                            if (hinf.is_enable != old_is_enable)
                            {
                                // A unit that has just become locked is unchecked through SetCheck
                                // so the totals drop it.
                                SetCheck(boc.gameObject, false);
                            }

                            uicn.SetDisable();
                        }

                        else
                        {
                            // Checked units stay enabled so they can be unchecked.
                            if (hinf.is_check)
                            {
                                return;
                            }

                            bool is_set = mCheckCount < CHECK_MAX;
                            if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
                            {
                                // In the tutorial only the first pick is allowed and money is not
                                // checked.
                                is_set = mCheckCount < 1;
                                uicn.SetEnable(is_set);
                                return;
                            }

                            if (is_set)
                            {
                                // Another pick must fit the free money: the current total
                                // StrengthMoney plus one more cost, taken from the base unit's
                                // level. With 300 spent, cost 100 and 350 free money, 400 exceeds
                                // 350 and unchecked icons are disabled.
                                MasterUnitStrengthCostData data = SingletonTemplate<UnitDataManager>.Instance.UnitStrengthCostData.GetData(crr_hinf.inf.level);
                                is_set = SingletonTemplate<PlayerData>.Instance.GetMoney(MONEY_TYPE.FREE) >= CSingletonMonoBehaviour<UnitScene>.Instance.StrengthMoney + data.mMoney;
                            }
                            uicn.SetEnable(is_set);
                        }
                    };
                }
        },
        () =>{
            // クリックユニットを知らべる
            for (int i = 0; i < hinfs.Count; i++)
            {
                // After the list is built or sorted the base unit is found by its unique id, since
                // its index may have changed; UnitClickUniqId is cleared once a material is clicked.
                if (crr_hinf.inf.unit_uniqid == hinfs[i].inf.unit_uniqid)
                {
                    // The base unit's position in the rebuilt list becomes the scene's click
                    // index.
                    CSingletonMonoBehaviour<UnitScene>.Instance.UnitClickIdx = i;
                    break;
                }
            }
        });
    }

    private void ClickBack(GameObject clickObj)
    {
        CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut(mUITopObject, () => {
            //下部
            mScene.mUIStrengthObject.SetActive(false);
            CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.STRENGTH_CONF);
        });
    }

    private void ClickUnit(GameObject clickObj)
    {
        // クリックユニット保存処理
        UnitScene.UnitClickUniqId = 0uL;

        // In the tutorial clicks are ignored once one material is checked, which also blocks
        // unchecking it.
        if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
        {
            if (mCheckCount >= 1)
            {
                return;
            }
        }

        List<UnitDataManager.HaveInfo> hinfs = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();
        int idx = IconListUI.GetClickIdx(clickObj);
        SetCheck(clickObj, !hinfs[idx].is_check);
    }

    /// <summary>
    /// Totals are rebuilt from every entry, not adjusted by one. Each material costs the money for
    /// the base unit's level and gives the exp for its own level from its StrengthExpId table, 1.5
    /// times when its element matches the base. Example: cost 100, materials giving 300 with the
    /// same element and 200 with another: 2 checked, money 200, exp 450 + 200 = 650.
    /// </summary>
    private void SetCheck(GameObject clickObj, bool is_active)
    {
        UnitDataManager.HaveInfo crr_hinf = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();
        List<UnitDataManager.HaveInfo> hinfs = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();
        int idx = IconListUI.GetClickIdx(clickObj);

        hinfs[idx].is_check = is_active;

        int use_money = 0;
        int use_exp = 0;
        mCheckCount = 0;
        foreach (UnitDataManager.HaveInfo hinf in hinfs)
        {
            if (hinf.is_check)
            {
                mCheckCount++;
                // 消費金
                MasterUnitStrengthCostData cost_data = SingletonTemplate<UnitDataManager>.Instance.UnitStrengthCostData.GetData(crr_hinf.inf.level);
                use_money += cost_data.mMoney;

                // 上昇経験値
                MasterUnitStrengthExpData data = SingletonTemplate<UnitDataManager>.Instance.UnitStrengthExpData.GetData(hinf.dat.StrengthExpId);
                long exp = (long)data.mUnitStrengthExpData[hinf.inf.level];

                if (crr_hinf.dat.ElementType == hinf.dat.ElementType)
                {
                    exp = exp * 15000L / 10000L;
                }
                use_exp += (int)exp;
            }
        }

        UpdateSelectLabel();
        UpdateMoneyLabel(use_money);
        UpdateExpLabel(use_exp);
        // StrengthExp is the value the result screen scales by success type; StrengthMoney feeds
        // the per-icon money check.
        CSingletonMonoBehaviour<UnitScene>.Instance.StrengthMoney = use_money;
        CSingletonMonoBehaviour<UnitScene>.Instance.StrengthExp = use_exp;

        // OK needs at least one checked unit.
        mOKBtn.SetEnabled(mCheckCount > 0, true);

        clickObj.GetComponent<UIIconBase>().OnClickCheck(is_active);
    }

    /// <summary>
    /// In the tutorial the OK tutorial button is cancelled first; otherwise OK leaves exactly as
    /// back does.
    /// </summary>
    private void ClickOK(GameObject clickObj)
    {
        if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
        {
            CSingletonMonoBehaviour<UnitScene>.Instance.TutorialButtonCancel(new string[] { "BTN_UNIT_COMBINE_FABLIC_OK" });
        }
        ClickBack(clickObj);
    }
}
