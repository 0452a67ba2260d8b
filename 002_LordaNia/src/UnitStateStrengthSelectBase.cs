/*
 * Lets the player pick the base unit for strengthening from the shared unit list. begin creates or
 * reactivates the list UI, routes both the page title's handler and each icon's click to Click,
 * and in the tutorial leaves only the leader unit enabled. Click frames the UI out, then either
 * returns to TOP for the back button or records the picked unit's index and unique id on the scene
 * and moves to STRENGTH_CONF.
 */
using UnityEngine;
using SydeRel;

public class UnitStateStrengthSelectBase : IState<UnitScene> {

    private UnitScene mScene = null;
    private GameObject mUITopObject = null;

    public void begin(UnitScene that) {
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
        FTBSUtility.SetUIPageTitle(mUITopObject, "UNIT_TITLE_STRENGTH_SELECT_BASE", Click);

        CSingletonMonoBehaviour<UnitScene>.Instance.UnitListUI.SetBaseClip();
        // ユニットリスト設定
        CSingletonMonoBehaviour<UnitScene>.Instance.SetUnitListUI(Click, (icon, index) =>
        {
            // During the tutorial every icon except the leader's is disabled, and each icon is
            // registered for tutorial button handling.
            if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
            {
                if (icon.HaveInfo.inf.unit_id != SingletonTemplate<UnitDataManager>.Instance.GetLeaderInfo().unit_id)
                {
                    icon.SetEnable(false);
                }

                CSingletonMonoBehaviour<UnitScene>.Instance.TutorialBtnListAdd("BTN_UNIT_COMBINE_BASE_LIST", icon.gameObject);
            }
        });

        CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameIn(mUITopObject, () => {
            if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
            {
                SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.UNIT_COMBINE_SELECT_BASE;
            }
        });

        AppManager.ResetMoveLavel();
        AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_UNIT_REINFORCEMENT_UNIT_SELECT"));
    }

    public void update(UnitScene that) { }
    /// <summary>
    /// Clears the move text and hides the UI; begin reuses the hidden object next time.
    /// </summary>
    public void   end (UnitScene that) {
        AppManager.ResetMoveLavel();
		if (mUITopObject) mUITopObject.SetActive(false);
	}

    private void Click(GameObject clickObj)
    {
        CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut(mUITopObject, () => {
            // The back button is recognised by its object name; any other click is treated as a
            // unit icon.
            if (clickObj.name == "BackBtn")
            {
                CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.TOP);
            }
            else
            {
                // クリックユニット保存処理
                UnitScene.UnitClickUniqId = 0uL;

                // UnitClickUniqId is zeroed first, then the index is stored and the unit at that
                // index supplies the new id.
                CSingletonMonoBehaviour<UnitScene>.Instance.UnitClickIdx = IconListUI.GetClickIdx(clickObj);
                UnitDataManager.HaveInfo click_hinf = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();
                UnitScene.UnitClickUniqId = click_hinf.inf.unit_uniqid;

                CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.STRENGTH_CONF);
            }
        });
    }
}
