/*
 * Runs the evolve confirmation screen for the scene's currently selected unit. Each begin fills a
 * top panel with the unit's present stats, up to five material slots, the money cost, and a bottom
 * panel with the evolved form's stats. It then enables OK only when materials, free money and
 * level all suffice. A nested state machine with MAIN and EVOLVE runs inside. OK animates the
 * frame out and enters EVOLVE, which sends the request and polls each update for the reply before
 * handing off to EVOLVE_ANIM. Back returns to EVOLVE_SELECT_BASE. begin must run before update or
 * end, because it creates mFSM and mUITopObject.
 */
using UnityEngine;
using SydeRel;

public class UnitStateEvolveConf : IState<UnitScene> {
	/// <summary>
	/// SIZEOF is the state count used to size the state manager, not a state that is ever entered.
	/// </summary>
	public enum STATE {
		MAIN,
		EVOLVE,
		SIZEOF,
	}
	
	/// <summary>
	/// Created on the first begin and kept for later entries.
	/// </summary>
	CStateManager<UnitStateEvolveConf> mFSM;
	class StateMain : IState<UnitStateEvolveConf> {
		/// <summary>
		/// MAIN only reshows the UI; it waits for ClickOK or ClickBack.
		/// </summary>
		public void begin(UnitStateEvolveConf that) {
			if (that.mUITopObject) {
				that.mUITopObject.SetActive(true);
			}
		}
		public void update(UnitStateEvolveConf that) {
		}
		public void end(UnitStateEvolveConf that) {
		}
	}
	class StateEvolve : IState<UnitStateEvolveConf> {
		public void begin(UnitStateEvolveConf that) {
			if (that.mUITopObject) {
				that.mUITopObject.SetActive(true);
			}
			// Offline, the receive handler is called directly with null, so the same completion
			// flag is reached without a server round trip.
			if (AppManager.IsNetOffline) {
				CSingletonMonoBehaviour<UnitScene>.Instance.recv_unit_combine_evolve_r(null);
			} else {
				UnitDataManager.HaveInfo hinf = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();
				CSingletonMonoBehaviour<UnitScene>.Instance.send_unit_combine_evolve(hinf.inf.unit_uniqid);
			}
		}
		public void update(UnitStateEvolveConf that) {
			// Checked every frame; nothing happens until UnitScene reports that the evolve reply
			// arrived.
			if (CSingletonMonoBehaviour<UnitScene>.Instance.isDone_recv_unit_combine_evolve_r) {
				UnitDataManager.HaveInfo hinf = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();

				// Keeps the pre-evolution unit data on the scene before hinf.dat is rebuilt from
				// hinf.inf, so both are available afterwards.
				CSingletonMonoBehaviour<UnitScene>.Instance.mEvolveUnitData = hinf.dat;
				hinf.dat = UnitDataManager.CreateUnitData(hinf.inf);

				CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.EVOLVE_ANIM);
				SingletonTemplate<UnitDataManager>.Instance.GetNewUnitList();
			}
		}
		public void end(UnitStateEvolveConf that) {
		}
	}
	
	public void begin(UnitScene that) {
		this.mScene = that;
		
		// Both states are registered once; later begins reuse the same instances.
		if (this.mFSM == null) {
			this.mFSM = new CStateManager<UnitStateEvolveConf>(this,(int)STATE.SIZEOF);
			this.mFSM.add((int)STATE.MAIN, new UnitStateEvolveConf.StateMain());
			this.mFSM.add((int)STATE.EVOLVE, new UnitStateEvolveConf.StateEvolve());
		}

		if (this.mUITopObject != null) {
			this.mUITopObject.SetActive(true);
		}
		else {
			this.mUITopObject = FTBSUtility.createUIGameObject(this.mScene.UIFrontRootObject, "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_EvolveConf.prefab");

			// The title bar's back action and the "Top" button both route to ClickBack.
			FTBSUtility.SetUIPageTitle(this.mUITopObject, "UNIT_TITLE_EVOLVE_CONF", this.ClickBack);

			{
				GameObject objBtn = FTBSUtility.FindObject(this.mUITopObject, "Top");
				UIButtonOnClick btn = objBtn.GetComponent<UIButtonOnClick>();
				btn.onClickEvent = this.ClickBack;
			}

			mGrid = FTBSUtility.FindObject(this.mUITopObject, "Fabric").GetComponent<UIGrid>();
			// Recorded once so the recentering below always starts from the prefab's position, not
			// from an earlier shifted one.
			mGridBasePos = mGrid.gameObject.GetLocalPosition();

			{
				GameObject objBtn = FTBSUtility.FindObject(this.mUITopObject, "BtnOK");
				UIButtonOnClick btn = objBtn.GetComponent<UIButtonOnClick>();
				btn.onClickEvent = this.ClickOK;
				this.mOKBtn = btn;
			}
		}
		
		
		UnitDataManager.HaveInfo hinf = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();

		GameObject objTop = FTBSUtility.FindObject(this.mUITopObject, "Top");
		
		UnitIcon icon = null;
		{
			GameObject objCharaIcon = FTBSUtility.FindObject(objTop, "CharaIcon");
			icon = UnitDataManager.SetupIcon(hinf.inf, objCharaIcon);
			{
				UIButtonOnClick btn = icon.gameObject.GetComponent<UIButtonOnClick>();
				// Tapping the unit's own icon also goes back.
				btn.onClickEvent = this.ClickBack;
			}
		}

		{
			UILabelCustom lbl = FTBSUtility.FindObject(objTop,"Name").GetComponent<UILabelCustom>();
			lbl.text = "" + hinf.dat.Name;
		}
		{
			UILabelCustom lbl = FTBSUtility.FindObject(objTop, "HPNum").GetComponent<UILabelCustom>();
			lbl.text = "" + hinf.dat.HpValue;
		}
		{
			UILabelCustom lbl = FTBSUtility.FindObject(objTop, "AtkNum").GetComponent<UILabelCustom>();
			lbl.text = "" + hinf.dat.AtkValue;
		}
		{
			UILabelCustom lbl = FTBSUtility.FindObject(objTop, "CostNum").GetComponent<UILabelCustom>();
			lbl.text = "" + hinf.dat.Cost;
		}

		// Turns false if any shown material is not held in the required amount.
		bool is_enough_item = true;

		{
			// The loop reads entries 0 to 4 of this array, so the material record for the unit
			// must hold at least five entries.
			this.mItems = SingletonTemplate<UnitDataManager>.Instance.UnitEvolveMaterialData.GetData(hinf.inf.unit_id).mItem;

			int cntIcon = 0;
			for (int i = 0; i < 5; ++i) {
				GameObject objIcon = FTBSUtility.FindObject(objTop, UnitUI_EvolveConfObjName.Get_ItemIconSmall_X(i + 1));

				EvolveMaterial evom = this.mItems[i];
				// Slots with a required count of zero or less are hidden and not counted.
				if (evom.mCount <= 0) {
					objIcon.SetActive(false);
				}
				else {
					objIcon.SetActive(true);
					ItemIcon ic = ItemDataManager.SetupIcon(evom.mId,objIcon);

					bool is_enough = SingletonTemplate<ItemDataManager>.Instance.IsHave(evom.mId, evom.mCount);

					ItemDataManager.HaveInfo haveInfo = SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(evom.mId,false);
					// The shown count is the held amount capped at the requirement: holding 7 of 3
					// shows "3/3" in white, holding 1 shows "1/3" in red, and no have-info shows
					// "0/3".
					uint num = 0;
					if (haveInfo == null) {
						num = 0;
					}
					else {
						num = haveInfo.inf.amount;
						if (num > evom.mCount) {
							num = (uint)evom.mCount;
						}
					}
					

					if (num < evom.mCount) {
						ic.SetTextColor(Color.red);
					}
					else {
						ic.SetTextColor(Color.white);
					}
					ic.SetNumText("" + num + "/" + evom.mCount.ToString());
					ic.SetNew(false);
					// The icon's enabled look follows IsHave, checked separately from the capped
					// count.
					ic.SetColorEnable(is_enough);

					if (!is_enough) {
						is_enough_item = false;
					}

					++cntIcon;
				}
			}

			// Resets to the base position, then shifts right by half the unused row width. With
			// cellWidth 100, maxPerLine 5 and 3 icons, f = 250 - 150 = 100. With more icons than
			// maxPerLine, the grid stays at the base position.
			this.mGrid.gameObject.SetLocalPosition(mGridBasePos);
			if (cntIcon <= mGrid.maxPerLine) {
				float f = (mGrid.cellWidth * mGrid.maxPerLine / 2.0f) - ((mGrid.cellWidth * cntIcon) / 2.0f);

				this.mGrid.gameObject.SetLocalPositionX(mGridBasePos.x + f);
			}

			// Stored on the scene and read again below to decide whether OK can be enabled.
			CSingletonMonoBehaviour<UnitScene>.Instance.EvolveFabricNum = cntIcon;
		}

		{
			// The money cost is looked up by the current unit's rarity.
			int moneyNum = SingletonTemplate<UnitDataManager>.Instance.UnitEvolveCostData.GetData((uint)hinf.dat.Rare).mMoney;
			GameObject objStatusIconMoney = FTBSUtility.FindObject(this.mUITopObject, "MoneyNum");
			UILabelCustom lbl = objStatusIconMoney.GetComponent<UILabelCustom>();
			UIWidget lbl_uiw = objStatusIconMoney.GetComponent<UIWidget>();
			lbl.text = "" + moneyNum;

			// Starts from the item result, so this flag ends up combining the item, money and
			// level checks.
			bool is_enough_money = is_enough_item;
			// Only free money is compared; a cost above it turns the label red.
			if (moneyNum > (int)SingletonTemplate<PlayerData>.Instance.GetMoney(MONEY_TYPE.FREE)) {
				is_enough_money = false;
				lbl_uiw.color = Color.red;
			}
			else {
				lbl_uiw.color = Color.white;
			}
		
			// The unit must have reached its MaxLv; below that the check fails and the icon's text
			// turns red.
			if (hinf.inf.level < hinf.dat.MaxLv) {
				is_enough_money = false;

				icon.mText.GetComponent<UIWidget>().color = Color.red;
			}
			else {
				icon.mText.GetComponent<UIWidget>().color = Color.white;
			}

			// OK also needs at least one material slot, so a unit whose material entries are all
			// zero cannot evolve from here.
			this.mOKBtn.SetEnabled(is_enough_money && (CSingletonMonoBehaviour<UnitScene>.Instance.EvolveFabricNum > 0), true);
		}

		{
			GameObject objBottom = FTBSUtility.FindObject(this.mUITopObject, "Bottom");

			GameObject objCharaIcon = FTBSUtility.FindObject(objBottom, "CharaIcon");
			UnitDataManager.SetupIcon(hinf.dat.EvolveId, objCharaIcon);

			// Builds data for the evolved form only to read its name and stats for the bottom
			// panel.
			UnitData dat = UnitDataManager.CreateUnitData(hinf.dat.EvolveId, 1, 1, 0);

			{
				UILabelCustom lbl = FTBSUtility.FindObject(objBottom, "Name").GetComponent<UILabelCustom>();
				lbl.text = "" + dat.Name;
			}
			{
				UILabelCustom lbl = FTBSUtility.FindObject(objBottom, "HPNum").GetComponent<UILabelCustom>();
				lbl.text = "" + dat.HpValue;
			}
			{
				UILabelCustom lbl = FTBSUtility.FindObject(objBottom, "AtkNum").GetComponent<UILabelCustom>();
				lbl.text = "" + dat.AtkValue;
			}
			{
				UILabelCustom lbl = FTBSUtility.FindObject(objBottom, "CostNum").GetComponent<UILabelCustom>();
				lbl.text = "" + dat.Cost;
			}
		}

		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameIn(this.mUITopObject);

		AppManager.ResetMoveLavel();
		AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_UNIT_LIMIT_BREAK_CONFIRMATION"));

		// Every entry restarts the nested machine in MAIN, even if the last visit ended in EVOLVE.
		SetState(STATE.MAIN);
	}
	public void update(UnitScene that) {
		// All per-frame work, including the reply polling, happens in the nested states.
		this.mFSM.update();
	}
	public void end(UnitScene that) {
		AppManager.ResetMoveLavel();
		// Hides the UI and keeps it for reuse on the next begin.
		this.mUITopObject.SetActive(false);
	}


	public STATE GetState() {
		return (STATE)this.mFSM.getState();
	}

	public void SetState(STATE state) {
		this.mFSM.setState((int)state);
	}

	void ClickBack(GameObject clickObj) {
		// The state switch waits until the frame-out animation finishes.
		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut(this.mUITopObject, () => {
			CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.EVOLVE_SELECT_BASE);
		});
	}

	void ClickOK(GameObject clickObj) {
		// The evolve request is not sent here; it goes out from StateEvolve.begin once the
		// animation completes.
		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut(this.mUITopObject, () => {
			this.SetState(STATE.EVOLVE);
		});
	}
	
	UnitScene mScene;

	GameObject mUITopObject;
	UIButtonOnClick mOKBtn;
	UIGrid mGrid;
	Vector3 mGridBasePos;
	EvolveMaterial[] mItems;
}
