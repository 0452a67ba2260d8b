/*
 * Shows the unit list for browsing. It reuses or creates the shared list UI, sets the page title,
 * and animates the list in. Tapping a unit opens its detail view without leaving this state. Back
 * animates out and returns the scene to TOP.
 */
using UnityEngine;
using SydeRel;

public class UnitStateList : SydeRel.IState<UnitScene> {
	UnitScene mScene;
	
	GameObject mUITopObject;

	public void begin(UnitScene that) {
		this.mScene = that;

			if (this.mUITopObject) {
				this.mUITopObject.SetActive(true);
			}
			else {
				this.mUITopObject = SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.CreateUnitListUI();
			}
			
			FTBSUtility.SetUIPageTitle(this.mUITopObject, "UNIT_TITLE_LIST", this.ClickBack);
			
			SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.UnitListUI.SetBaseClip();
			SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.SetUnitListUI(
				(UnityEngine.GameObject click_obj) => {
					// Each clicked object is expected to carry a UnitIcon; the detail opens with
					// START_FLAG.NONE.
					UnitIcon ui = click_obj.GetComponent<UnitIcon>();
					ui.onDetail(UnitDetail.START_FLAG.NONE);
				}
			);

		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameIn(this.mUITopObject);

		AppManager.ResetMoveLavel();
		AppManager.SetMoveText(SydeRel.SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_UNIT_UNIT_LIST"));
	}
	public void update(UnitScene that) {
	}
	public void end(UnitScene that) {
		AppManager.ResetMoveLavel();

		if (this.mUITopObject) {
			this.mUITopObject.SetActive(false);
		}
	}

	void ClickBack(GameObject clickObj) {
		// The switch to TOP waits for the frame-out animation to finish.
		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut(this.mUITopObject, () => {
			CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.TOP);
		});
	}
}
