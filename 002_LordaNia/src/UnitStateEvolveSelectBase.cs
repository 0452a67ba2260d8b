/*
 * Shows the shared unit list so the player can pick a base unit to evolve. Units with MaxEvolve of
 * zero or less, or with EvolveId 0, are marked disabled. A click animates the list out. The back
 * button then returns to TOP, and any other icon stores its list index on the scene and opens
 * EVOLVE_CONF.
 */
using UnityEngine;
using SydeRel;

public class UnitStateEvolveSelectBase : SydeRel.IState<UnitScene> {
	UnitScene mScene;

	GameObject mUITopObject;

	public void begin(UnitScene that) {
		this.mScene = that;

			{
				if (this.mUITopObject) {
					this.mUITopObject.SetActive(true);
				}
				else {
					// The list UI is created once through the scene and reused on later entries.
					this.mUITopObject = SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.CreateUnitListUI();
				}
				
				FTBSUtility.SetUIPageTitle(this.mUITopObject, "UNIT_TITLE_EVOLVE_SELECT_BASE", this.Click);
				
				var hinfs = SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();
				SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.UnitListUI.SetBaseClip();
				SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.SetUnitListUI(
					(UnityEngine.GameObject click_obj) => {
						Click(click_obj);
					}
				, (UnitIcon uicn, int index) => {
					// The icon index selects the entry from hinfs fetched above, so is_enable is
					// written back to that have-info object.
					UnitDataManager.HaveInfo hinf = hinfs[index];
					hinf.is_enable = true;
					if (hinf.dat.MaxEvolve <= 0) {
						hinf.is_enable = false;
					}
					else if(hinf.dat.EvolveId == 0) {
						hinf.is_enable = false;
					}
					if (!hinf.is_enable) {
						uicn.SetDisable();
					}
				}
				);
			}

		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameIn(this.mUITopObject);

		AppManager.ResetMoveLavel();
		AppManager.SetMoveText(SydeRel.SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_UNIT_LIMIT_BREAK_UNIT_SELECT"));
	}
	public void update(UnitScene that) {
	}
	public void end(UnitScene that) {
		AppManager.ResetMoveLavel();

		if (this.mUITopObject) {
			this.mUITopObject.SetActive(false);
		}
	}

	void Click(GameObject clickObj) {
		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut(this.mUITopObject, () => {
			// Back is told apart from unit icons only by the object name "BackBtn".
			if (clickObj.name == "BackBtn") {
				CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.TOP);
			}
			else {
				// The unique id is cleared and the list index is set instead before EVOLVE_CONF
				// reads the current unit.
				UnitScene.UnitClickUniqId = 0;

				CSingletonMonoBehaviour<UnitScene>.Instance.UnitClickIdx = IconListUI.GetClickIdx(clickObj);

				CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.EVOLVE_CONF);
			}
		});
	}
}
