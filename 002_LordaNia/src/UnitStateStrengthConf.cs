/*
 * Drives the unit scene's strengthen-confirmation screen: it shows the base unit's stats and
 * experience progress, the level predicted after consuming the checked material units, the money
 * cost and the material icons, then sends the combine request. begin builds the prefab UI once,
 * refreshes it on every entry from state held on the UnitScene singleton, and writes counts and a
 * preview string back to that singleton for later states. A nested two-state machine runs under
 * update: MAIN does nothing, while STRENGTH sends the request, polls for the reply and then moves
 * the scene to STRENGTH_ANIM. OK opens a confirmation popup first when a checked material has
 * rarity 3 or above, otherwise it fades out and enters STRENGTH directly.
 */
using UnityEngine;
using SydeRel;
using System;
using System.Collections.Generic;

/// <summary>
/// 強化シーン：強化確認状態
/// </summary>
public class UnitStateStrengthConf : IState<UnitScene>
{
	/// <summary>
	/// Created on the first begin and reused on later entries, so update must not run before begin.
	/// </summary>
	private CStateManager<UnitStateStrengthConf> mFSM;
	private UnitScene mScene;
	/// <summary>
	/// Root of the instantiated prefab, kept across visits and only toggled active, so the lookups
	/// and event wiring in begin's else branch happen once.
	/// </summary>
	private GameObject mUITopObject;


	/// <summary>
	/// Ten material icon slots, matched in order to the prefab's small icon objects numbered 1 to
	/// 10.
	/// </summary>
	private GameObject[] mFabricUnitGobj = new GameObject[10];
	private UIGrid mGrid;
	/// <summary>
	/// The grid's authored position, captured once so each begin can reset to it before applying a
	/// centering offset; without the reset the offsets would accumulate over visits.
	/// </summary>
	private Vector3 mGridBasePos;
	/// <summary>
	/// Kept so begin can enable or disable OK on every entry.
	/// </summary>
	private UIButtonOnClick mOKBtn;



	// State Type
	public enum STATE
	{
		MAIN = 0,
		STRENGTH,

		/// <summary>
		/// Count of states, passed to the state manager as its size.
		/// </summary>
		SIZEOF
	};

	// State Get
	public STATE GetState() { return (STATE)mFSM.getState(); }

	// State Set
	public void SetState(STATE state) { mFSM.setState((int)state); }



	// Constructor
	public UnitStateStrengthConf()
	{
	}

	// Begin
	public virtual void begin(UnitScene that)
	{
		// Initialize
		mScene = that;
		if( mFSM == null )
		{
			mFSM = new CStateManager<UnitStateStrengthConf>(this, (int)STATE.SIZEOF);
			mFSM.add( (int)STATE.MAIN, new StateMain() );
			mFSM.add( (int)STATE.STRENGTH, new StateStrength() );
		}

		// 初期化判定
		if( UnitScene.UnitClickUniqId > 0
			|| CSingletonMonoBehaviour<UnitScene>.Instance.GetPrevState() == UnitScene.UNIT_STATE.TOP
			|| CSingletonMonoBehaviour<UnitScene>.Instance.GetPrevState() == UnitScene.UNIT_STATE.STRENGTH_SELECT_BASE
			|| CSingletonMonoBehaviour<UnitScene>.Instance.GetPrevState() == UnitScene.UNIT_STATE.STRENGTH_RESULT
		)
		{
			// Fresh entries, with a clicked unit id or from TOP, base selection or the result
			// screen, clear the accumulated money, exp and checks; returning from material
			// selection keeps them.
			CSingletonMonoBehaviour<UnitScene>.Instance.isDoneResetStrengthSelect = false;
			CSingletonMonoBehaviour<UnitScene>.Instance.StrengthMoney = 0;
			CSingletonMonoBehaviour<UnitScene>.Instance.StrengthExp = 0;
			CSingletonMonoBehaviour<UnitScene>.Instance.ResetCheckUnitHaveInfo();
		}


		// Create UI
		if( mUITopObject != null )
		{
			mUITopObject.SetActive(true);
		}
		else
		{
			// First visit only: instantiate the prefab under the front UI root and hook up every
			// button.
			mUITopObject = FTBSUtility.createUIGameObject( mScene.UIFrontRootObject, "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_StrengthConf.prefab" );

			// UI - Page Title
			FTBSUtility.SetUIPageTitle( mUITopObject, "UNIT_TITLE_STRENGTH_CONF", ClickBack );

			// UI - Button
			UIButtonOnClick uiButton = FTBSUtility.FindObject( mUITopObject, "Top" ).GetComponent<UIButtonOnClick>();
			// Tapping the top summary panel also goes back to base selection.
			uiButton.onClickEvent = ClickBack;
			for(int i = 0; i < mFabricUnitGobj.Length; i++)
			{
				// Object names are numbered from 1, hence i + 1.
				mFabricUnitGobj[i] = FTBSUtility.FindObject( mUITopObject, UnitUI_StrengthConfObjName.Get_CharaIconSmall_X(i + 1) );
			}

			mGrid = FTBSUtility.FindObject(mUITopObject, "Fabric").GetComponent<UIGrid>();
			mGridBasePos = mGrid.gameObject.GetLocalPosition();

			uiButton = FTBSUtility.FindObject( mUITopObject, "BtnSelect" ).GetComponent<UIButtonOnClick>();
			uiButton.onClickEvent = ClickSelect;
			// Registered under tutorial names so the tutorial can target these buttons;
			// ClickSelect and ClickOK cancel the same names.
			CSingletonMonoBehaviour<UnitScene>.Instance.TutorialBtnAdd( "BTN_UNIT_COMBINE_FABRIC_SELECT", uiButton.gameObject );

			uiButton = FTBSUtility.FindObject( mUITopObject, "Bottom" ).GetComponent<UIButtonOnClick>();
			// The bottom panel also opens material selection.
			uiButton.onClickEvent = ClickSelect;

			uiButton = FTBSUtility.FindObject( mUITopObject, "BtnOK" ).GetComponent<UIButtonOnClick>();
			uiButton.onClickEvent = ClickOK;
			CSingletonMonoBehaviour<UnitScene>.Instance.TutorialBtnAdd( "BTN_UNIT_COMBINE_COMBINE_SELECT", uiButton.gameObject );
			mOKBtn = uiButton;


		}

		// UI - Top
		UnitDataManager.HaveInfo crrHaveInfo = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();
		GameObject gobjUITop = FTBSUtility.FindObject(mUITopObject, "Top");

		GameObject gobjUITopIcon = FTBSUtility.FindObject(gobjUITop, "CharaIcon");
		// Rebuilt on each begin because the base unit may differ between visits; its tap also goes
		// back.
		UnitIcon uiUnitIcon = UnitDataManager.SetupIcon(crrHaveInfo.inf, gobjUITopIcon);
		UIButtonOnClick uiUnitIconBtn = uiUnitIcon.gameObject.GetComponent<UIButtonOnClick>();
		uiUnitIconBtn.onClickEvent = this.ClickBack;

		UILabelCustom uiLabel;
		uiLabel = FTBSUtility.FindObject(gobjUITop, "HPNum").GetComponent<UILabelCustom>();
		uiLabel.text = ""+crrHaveInfo.dat.HpValue;
		uiLabel = FTBSUtility.FindObject(gobjUITop, "AtkNum").GetComponent<UILabelCustom>();
		uiLabel.text = ""+crrHaveInfo.dat.AtkValue;
		uiLabel = FTBSUtility.FindObject(gobjUITop, "CostNum").GetComponent<UILabelCustom>();
		uiLabel.text = ""+crrHaveInfo.dat.Cost;
		uiLabel = FTBSUtility.FindObject(gobjUITop, "Name").GetComponent<UILabelCustom>();
		uiLabel.text = ""+crrHaveInfo.dat.Name;

		uiLabel = FTBSUtility.FindObject(gobjUITop, "ExpLabel").GetComponent<UILabelCustom>();
		UISlider uiSlider = FTBSUtility.FindObject(gobjUITop, "ExpGaugeFrame").GetComponent<UISlider>();
		// The table is keyed by level; the entry for the current level is the exp floor and the
		// entry for level + 1 the next threshold. Example: level 4 with floor 100, next 250 and
		// exp 175 gives a label of 75 and a slider of 0.5; with no level + 1 key the label shows 0
		// and the slider is full.
		MasterUnitExpData masterUnitExpData = SingletonTemplate<UnitDataManager>.Instance.UnitExpData.GetData(crrHaveInfo.dat.ExpId);
		uint next_lv = crrHaveInfo.inf.level + 1;
		bool is_next_lv = masterUnitExpData.mUnitExpData.ContainsKey(next_lv);	// 最大レベルではないか
		double cost_exp = masterUnitExpData.mUnitExpData[next_lv-1];
		double next_exp = is_next_lv ? masterUnitExpData.mUnitExpData[next_lv] : 0;
		double num_next_exp = is_next_lv ? next_exp - crrHaveInfo.inf.exp : 0;

		uiLabel.text = SingletonTemplate<StringManager>.Instance.GetString("UNIT_NEXT_EXP") + ((long)num_next_exp);
		uiSlider.value = is_next_lv ? (float)((crrHaveInfo.inf.exp - cost_exp) / (next_exp - cost_exp)) : 1;

		// The next-exp label is hidden once the unit is at MaxLv.
		uiLabel.SetActive(crrHaveInfo.inf.level < crrHaveInfo.dat.MaxLv);

		uiLabel = FTBSUtility.FindObject(gobjUITop, "ExpNum").GetComponent<UILabelCustom>();
		uiLabel.text = ""+CSingletonMonoBehaviour<UnitScene>.Instance.StrengthExp;

		// 強化後レベル計算
		{
			// Predicted level comes from the current exp plus StrengthExp, which begin resets to 0
			// on fresh entries.
			double strentgth_exp = crrHaveInfo.inf.exp + CSingletonMonoBehaviour<UnitScene>.Instance.StrengthExp;
			uint strengthResultLv = UnitDataManager.Instance.GetUnitLv(crrHaveInfo.inf.unit_id, strentgth_exp);

			uiLabel = FTBSUtility.FindObject(gobjUITop, "AfterLvNum").GetComponent<UILabelCustom>();
			// At or past MaxLv the max-level string is shown with a yellow-to-red gradient; the
			// other branch turns the gradient off because the label persists between visits.
			if (strengthResultLv < crrHaveInfo.dat.MaxLv)
			{
				uiLabel.text = "" + strengthResultLv;
				uiLabel.applyGradient = false;
			}
			else
			{
				uiLabel.text = StringManager.Instance.GetString("UNIT_LV_MAX");
				uiLabel.applyGradient = true;
				uiLabel.gradientTop = Color.yellow;
				uiLabel.gradientBottom = Color.red;
			}
		}

		// UI - Bottom
		GameObject gobjUIBottom = FTBSUtility.FindObject(mUITopObject, "Bottom");
		GameObject gobjBottomMoney = FTBSUtility.FindObject(gobjUIBottom, "MoneyNum");
		UILabelCustom uiBottomNum = gobjBottomMoney.GetComponent<UILabelCustom>();
		uiBottomNum.text = ""+CSingletonMonoBehaviour<UnitScene>.Instance.StrengthMoney;

		// 所持金額判定用
		bool isMoneyOK = (long)SingletonTemplate<PlayerData>.Instance.GetMoney(MONEY_TYPE.FREE) >= CSingletonMonoBehaviour<UnitScene>.Instance.StrengthMoney;
		UIWidget moneyColor = gobjBottomMoney.GetComponent<UIWidget>();
		moneyColor.color = isMoneyOK ? Color.white : Color.red;


		// 素材ユニット
		{
			// 合成ユニットフレーム
			for(int i = 0; i < mFabricUnitGobj.Length; i++)
			{
				// All slots are hidden first so slots left over from a previous visit don't stay
				// visible.
				mFabricUnitGobj[i].SetActive(false);
			}

			List<UnitDataManager.HaveInfo> allHaveInfo = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();
			int fabricSetupCnt = 0;
			int sameTypeCnt = 0;
			foreach(UnitDataManager.HaveInfo allHaveInfoOneInst in allHaveInfo)
			{
				// Checked units fill the slots in list order, one slot each.
				if(allHaveInfoOneInst.is_check){
					GameObject crrFabricUnitGobj = mFabricUnitGobj[fabricSetupCnt];
					crrFabricUnitGobj.SetActive(true);

					UnitIcon UnitIconWork = UnitDataManager.SetupIcon(allHaveInfoOneInst.inf, crrFabricUnitGobj);
					UnitIconWork.SetUnitDetailStartFlag(UnitDetail.START_FLAG.LOCK_DI);

					fabricSetupCnt++;
					// Materials with the base unit's UnitSameId are counted for the special-level
					// preview.
					if(allHaveInfoOneInst.dat.UnitSameId == crrHaveInfo.dat.UnitSameId){
						sameTypeCnt++;
					}
				}
			}
			// Stored on the scene for later states.
			CSingletonMonoBehaviour<UnitScene>.Instance.StrengthUnitSameNum = sameTypeCnt;

			// 魔法：レベルアップの数値有無判定
			UILabelCustom uiFabricLabel = FTBSUtility.FindObject(mUITopObject, "SpLabel").GetComponent<UILabelCustom>();

			uint nowLv = crrHaveInfo.inf.special_level;
			// The preview shows only with at least one same-id material, a non-empty SpData, and a
			// special level below SpData[0].MaxLv.
			bool dispFlg
				= CSingletonMonoBehaviour<UnitScene>.Instance.StrengthUnitSameNum > 0
				&& crrHaveInfo.dat.SpData != null
				&& crrHaveInfo.dat.SpData.Length > 0
				&& nowLv < crrHaveInfo.dat.SpData[0].MaxLv;	// 最大レベルではない場合のみ表示
			uiFabricLabel.SetActive(dispFlg);

			// Cleared first so a string from an earlier visit does not survive when the preview is
			// hidden.
			CSingletonMonoBehaviour<UnitScene>.Instance.StrengthUnitSameLvStr = null;
			if (dispFlg)
			{
				// Each same-id material adds one level: level 2 with two matches previews 4; if
				// MaxLv is 4, the max-level text is shown instead, wrapped in NGUI's
				// [ffff00]...[-] yellow color markup.
				uint addLv = nowLv + (uint)CSingletonMonoBehaviour<UnitScene>.Instance.StrengthUnitSameNum;

				string str = string.Empty;
				str += StringManager.Instance.GetString("COMMON_LV") + nowLv;
				str += StringManager.Instance.GetString("COMMON_ARROW_R");
				if (addLv >= crrHaveInfo.dat.SpData[0].MaxLv)
				{
					str += "[ffff00]";
					str += StringManager.Instance.GetString("COMMON_LV");
					str += StringManager.Instance.GetString("UNIT_LV_MAX");
					str += "[-]";
				}
				else
				{
					str += StringManager.Instance.GetString("COMMON_LV") + addLv;
				}
				uiFabricLabel.text = StringManager.Instance.GetString("UNIT_STRENGTH_MAGIC_LVUP") + str;
				// Saved on the scene for later screens.
				CSingletonMonoBehaviour<UnitScene>.Instance.StrengthUnitSameLvStr = str;

			}
			// Reset before any offset so centering starts from the authored position.
			mGrid.gameObject.SetLocalPosition(mGridBasePos);
			if(fabricSetupCnt <= mGrid.maxPerLine)
			{
				// Centers a single partial row: cellWidth 100, maxPerLine 5 and 3 icons give 250 -
				// 150 = 100 to the right, plus half a cell down. With more icons than one line
				// holds, the grid stays at its base position.
				float offsetX = ((float)mGrid.cellWidth * mGrid.maxPerLine / 2) - (((float)mGrid.cellWidth * fabricSetupCnt) / 2);
				float offsetY = -(mGrid.cellHeight / 2);
				mGrid.gameObject.SetLocalPositionX(mGridBasePos.x + offsetX);
				mGrid.gameObject.SetLocalPositionY(mGridBasePos.y + offsetY);
			}
			// OK is enabled only with at least one material and enough free money.
			mOKBtn.SetEnabled( fabricSetupCnt > 0 && isMoneyOK, true );

			CSingletonMonoBehaviour<UnitScene>.Instance.StrengthFabricNum = fabricSetupCnt;

		}

		// Fade In
		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameIn( mUITopObject, ()=>{
			// The tutorial step is advanced only after the fade-in finishes.
			if( SingletonTemplate<TutorialManager>.Instance.IsTutorial ){
				SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.UNIT_COMBINE_SELECT_CONFIRM;
			}
		} );

		// 確認クローズ
		CloseRareConfWin(null);

		// SetState
		SetState(STATE.MAIN);

	}
	/// <summary>
	/// Idle substate; it only keeps the UI shown while the player decides.
	/// </summary>
	private class StateMain : IState<UnitStateStrengthConf>
	{
		public virtual void begin(UnitStateStrengthConf that){
			if( that.mUITopObject ){
				that.mUITopObject.SetActive(true);
			}
		}
		public virtual void update(UnitStateStrengthConf that){}
		public virtual void end(UnitStateStrengthConf that){}
	};

	// Update
	public virtual void update(UnitScene that)
	{
		// Forwards to the inner machine; only STRENGTH does per-frame work.
		mFSM.update();
	}
	private class StateStrength : IState<UnitStateStrengthConf>
	{
		public virtual void begin(UnitStateStrengthConf that){
			if( that.mUITopObject ){
				that.mUITopObject.SetActive(true);
			}

			// Offline, the receive handler is called directly with null and no request is sent.
			if(AppManager.IsNetOffline)
			{
				CSingletonMonoBehaviour<UnitScene>.Instance.recv_unit_combine_strength_r(null);
				return;
			}

			var baseUnit = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();

			// mStrengthHaveInfo gets a new UnitInfo built from the base unit's info, plus matching
			// unit data, before the request is sent.
			var newUnit = CSingletonMonoBehaviour<UnitScene>.Instance.mStrengthHaveInfo;
			newUnit.inf = new LordaNia.CGameClientProtocol.UnitInfo( baseUnit.inf );
			newUnit.dat = UnitDataManager.CreateUnitData( newUnit.inf );

			var allHaveInfo = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();
			List<ulong> fabricUnit = new List<ulong>();
			// Unique ids of all checked units become the material list for the request.
			foreach( var allHaveInfoOneInst in allHaveInfo )
			{
				if( allHaveInfoOneInst.is_check ){
					fabricUnit.Add( allHaveInfoOneInst.inf.unit_uniqid );
				}
			}
			CSingletonMonoBehaviour<UnitScene>.Instance.send_unit_combine_strength(
				baseUnit.inf.unit_uniqid,
				fabricUnit.ToArray()
				);
		}

		public virtual void update(UnitStateStrengthConf that){
			// Polled every frame until the scene flags the reply as received.
			if(CSingletonMonoBehaviour<UnitScene>.Instance.isDone_recv_unit_combine_strength_r){
				var crrHaveCardInfo = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();
				// The base unit's id is read before CreateUnitHaveInfo rebuilds the list, so its
				// new index can be found afterwards.
				ulong crrCardUniqId = crrHaveCardInfo.inf.unit_uniqid;
				CSingletonMonoBehaviour<UnitScene>.Instance.CreateUnitHaveInfo();
				CSingletonMonoBehaviour<UnitScene>.Instance.SetUnitListUI(null, null, null);
				CSingletonMonoBehaviour<UnitScene>.Instance.UnitListUI.ListUI.SetActive(false);
				List<UnitDataManager.HaveInfo> crrAllHaveCardInfo = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();
				// If the id is absent from the rebuilt list, UnitClickIdx keeps its previous
				// value.
				for(int i = 0; i < crrAllHaveCardInfo.Count; i++){
					if(crrCardUniqId == crrAllHaveCardInfo[i].inf.unit_uniqid){
						CSingletonMonoBehaviour<UnitScene>.Instance.UnitClickIdx = i;
						break;
					}
				}

				CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.STRENGTH_ANIM);
			}
		}

		public virtual void end(UnitStateStrengthConf that){}
	};

	// End
	public virtual void end(UnitScene that)
	{
		// Hides the UI but keeps the object for the next begin.
		mUITopObject.SetActive(false);
	}

	// クリック
	private void ClickBack(GameObject clickObj)
	{
		// The state changes only after the frame-out animation completes.
		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut( mUITopObject, ()=>{
			CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.STRENGTH_SELECT_BASE);
		} );
	}

	// クリック
	private void ClickSelect(GameObject clickObj)
	{
		if( SingletonTemplate<TutorialManager>.Instance.IsTutorial ){
			CSingletonMonoBehaviour<UnitScene>.Instance.TutorialButtonCancel( "BTN_UNIT_COMBINE_FABRIC_SELECT" );
		}
		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut( mUITopObject, ()=>{
			CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.STRENGTH_SELECT_FABRIC);
		} );
	}

	// クリック
	private void ClickOK(GameObject clickObj)
	{
		if( SingletonTemplate<TutorialManager>.Instance.IsTutorial ){
			CSingletonMonoBehaviour<UnitScene>.Instance.TutorialButtonCancel( "BTN_UNIT_COMBINE_COMBINE_SELECT" );
		}

		bool has_rare = false;

		List<UnitDataManager.HaveInfo> allHaveInfo = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();
		foreach(UnitDataManager.HaveInfo allHaveInfoOneInst in allHaveInfo)
		{
			// One checked material of rarity 3 or above is enough to require the extra
			// confirmation.
			if(allHaveInfoOneInst.is_check == true && allHaveInfoOneInst.dat.Rare >= 3)
			{
				has_rare = true;
				break;
			}
		}
		if( has_rare ){
			OpenRareConfWin();
		}else{
			CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut( mUITopObject, ()=>{
				SetState(STATE.STRENGTH);
			} );
		}
	}

	// クリック：OK錬成確認レアあり：はい
	private void ClickRareYes(GameObject clickObj)
	{
		// Yes closes the popup first, then fades this screen out and enters STRENGTH.
		CloseRareConfWin(()=>{
			CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut( mUITopObject, ()=>{
				SetState(STATE.STRENGTH);
			} );
		});

	}

	// クリック：OK錬成確認レアあり：いいえ
	private void ClickRareNo(GameObject clickObj)
	{
		CloseRareConfWin(null);
	}

	// OK錬成確認レアあり：表示
	private void OpenRareConfWin()
	{
		// UI触れない状態
		UIButtonOnClick.SetAllActive(false);

		// 表示部
		GameObject crrGobj = null;

		// Button
		UIButtonOnClick uiButton = FTBSUtility.FindObject(CSingletonMonoBehaviour<UnitScene>.Instance.UIRareConfWinRoot, "BtnYes").GetComponent<UIButtonOnClick>();
		// Handlers are assigned on every open because the popup root belongs to the scene, not to
		// this state.
		uiButton.onClickEvent = ClickRareYes;
		uiButton = FTBSUtility.FindObject(CSingletonMonoBehaviour<UnitScene>.Instance.UIRareConfWinRoot, "BtnNo").GetComponent<UIButtonOnClick>();
		uiButton.onClickEvent = ClickRareNo;

		// 合成ユニットフレーム
		GameObject[] charaFrameArr = new GameObject[10];
		for(int i = 0; i < charaFrameArr.Length; i++)
		{
			// Slot objects are found with names from UnitUI_SellWindowObjName and all hidden
			// before filling.
			charaFrameArr[i] = FTBSUtility.FindObject(CSingletonMonoBehaviour<UnitScene>.Instance.UIRareConfWinRoot, UnitUI_SellWindowObjName.Get_CharaIconSmall_X(i + 1));
			charaFrameArr[i].SetActive(false);
		}

		List<UnitDataManager.HaveInfo> allHaveInfo = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();

		int sameRareSetupCnt = 0;
		foreach(UnitDataManager.HaveInfo allHaveInfoOneInst in allHaveInfo)
		{
			if (allHaveInfoOneInst.is_check == true && allHaveInfoOneInst.dat.Rare >= 3)
			{
				crrGobj = charaFrameArr[sameRareSetupCnt];
				crrGobj.SetActive(true);

				UnitIcon UnitIconWork = UnitDataManager.SetupIcon(allHaveInfoOneInst.inf, crrGobj);
				UnitIconWork.SetUnitDetailStartFlag(UnitDetail.START_FLAG.LOCK_DI);
				UnitIconWork.SetDispValType(UnitIcon.DispValType.RARE, false);
				UnitIconWork.SetTeam();

				sameRareSetupCnt++;
				// Stops at ten so the count never exceeds the available slots.
				if(sameRareSetupCnt >= 10)
				{
					break;
				}
			}
		}
		// Same reset-then-center layout as the material grid in begin, applied to the scene's
		// popup grid.
		CSingletonMonoBehaviour<UnitScene>.Instance.mRareConfGrid.gameObject.SetLocalPosition(CSingletonMonoBehaviour<UnitScene>.Instance.mRareConfGridBasePos);
		if(sameRareSetupCnt <= CSingletonMonoBehaviour<UnitScene>.Instance.mRareConfGrid.maxPerLine)
		{
			float offsetX = ((float)CSingletonMonoBehaviour<UnitScene>.Instance.mRareConfGrid.cellWidth * CSingletonMonoBehaviour<UnitScene>.Instance.mRareConfGrid.maxPerLine / 2) - (((float)CSingletonMonoBehaviour<UnitScene>.Instance.mRareConfGrid.cellWidth * sameRareSetupCnt) / 2);
			float offsetY = -(CSingletonMonoBehaviour<UnitScene>.Instance.mRareConfGrid.cellHeight / 2);
			CSingletonMonoBehaviour<UnitScene>.Instance.mRareConfGrid.gameObject.SetLocalPositionX(CSingletonMonoBehaviour<UnitScene>.Instance.mRareConfGridBasePos.x + offsetX);
			CSingletonMonoBehaviour<UnitScene>.Instance.mRareConfGrid.gameObject.SetLocalPositionY(CSingletonMonoBehaviour<UnitScene>.Instance.mRareConfGridBasePos.y + offsetY);
		}
		UILabelCustom uiLabel = FTBSUtility.FindObject(CSingletonMonoBehaviour<UnitScene>.Instance.UIRareConfWinRoot, "Note").GetComponent<UILabelCustom>();
		uiLabel.text = SingletonTemplate<StringManager>.Instance.GetString("UNIT_STRENGTH_ATTENTION");

		// 売
		crrGobj = FTBSUtility.FindObject(CSingletonMonoBehaviour<UnitScene>.Instance.UIRareConfWinRoot, "Money");
		// The money row is hidden, and its price label cleared below, because this popup shows no
		// price.
		crrGobj.SetActive(false);

		// 売：値段
		uiLabel = FTBSUtility.FindObject(CSingletonMonoBehaviour<UnitScene>.Instance.UIRareConfWinRoot, "Num").GetComponent<UILabelCustom>();
		uiLabel.text = "";

		// フレーム展開
		crrGobj = FTBSUtility.FindObject(CSingletonMonoBehaviour<UnitScene>.Instance.UIRareConfWinRoot, "Window");
		PopupObject popupObject = crrGobj.SafeGetComponent<PopupObject>();
		// Clicks, disabled when the popup opened, come back only when the open animation ends.
		popupObject.Open(()=>
		{
			// Clickを有効
			UIButtonOnClick.SetAllActive(true);
		});

		AppManager.FadeBgOn(CSingletonMonoBehaviour<UnitScene>.Instance.mFadeBg, CSingletonMonoBehaviour<UnitScene>.Instance.UIRareConfWinRoot, AppManager.FadeBgDepthType.MIN);
	}

	// Unit OK錬成確認レアあり：非表示
	private void CloseRareConfWin( Action OnEnd = null )
	{
		// フレーム非展開
		GameObject crrGobj = FTBSUtility.FindObject(CSingletonMonoBehaviour<UnitScene>.Instance.mUIRareConfWinRoot, "Window");
		// The null checks let begin call this on every entry, even when the popup was never
		// opened.
		if(crrGobj != null)
		{
			PopupObject popupObject = crrGobj.SafeGetComponent<PopupObject>();
			if(popupObject != null)
			{
				popupObject.Close(()=>{
					CSingletonMonoBehaviour<UnitScene>.Instance.UIRareConfWinRoot.SetActive(false);
					// Clickを有効
					UIButtonOnClick.SetAllActive(true);
					// Runs the caller's continuation after the 0.15-second close, once clicks are
					// back on. The background fade below is turned off at once rather than waiting
					// for the close.
					OnEnd.Call();
				}, 0.15f);
			}
		}
		// フェードアウト
		AppManager.FadeBgOff(CSingletonMonoBehaviour<UnitScene>.Instance.mFadeBg);
	}

};
