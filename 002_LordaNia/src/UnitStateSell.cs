/*
 * Runs the unit-selling screen as one UnitScene state, with its own two-state machine (MAIN,
 * SELL). begin builds or reactivates the shared unit list and the sell panel, then SetUnitListUI
 * clears every check and wires each icon. Tapping an icon goes through SetCheck, which recounts
 * the checked units and their total sell price from the shared HaveInfo list. OK first opens a
 * rare-unit confirmation if any checked unit has Rare >= 3, then a final confirmation whose Yes
 * switches to SELL. SELL sends the checked unique IDs, or calls the receive handler directly when
 * offline, and once the response is done it rebuilds the list and returns to MAIN.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

public class UnitStateSell : IState<UnitScene> {

	/// <summary>
	/// Caps how many units can be checked: once mCheckCount reaches it, unchecked icons are shown
	/// disabled, and each confirmation window has exactly this many icon slots.
	/// </summary>
	public const int CHECK_MAX = 10;

	/* 状態 */
	public enum STATE {
		MAIN,
		SELL,

		SIZEOF
	};

	/// <summary>
	/// Created on the first begin only and reused each time this screen is entered again.
	/// </summary>
	private CStateManager<UnitStateSell> mFSM;
	private UnitScene mScene;
	private GameObject mUITopObject;
	private UIButtonOnClick mOKBtn;
	private UILabelCustom mSelectLabel;
	private UILabelCustom mMoneyLabel;
	/// <summary>
	/// Always recomputed from the whole HaveInfo list in SetCheck rather than adjusted by one, and
	/// reset to 0 in SetUnitListUI.
	/// </summary>
	private int mCheckCount;
	/// <summary>
	/// The same fade instance is passed to FadeBgOn/FadeBgOff by both confirmation windows.
	/// </summary>
	private FadeBg mFadeBg = new FadeBg();

	public UnitStateSell() {
	}
	/* 選択数ラベル更新 */
	private void UpdateSelectLabel() {
		// For example, three checked units show "3/10".
		mSelectLabel.text = "" + mCheckCount + "/" + CHECK_MAX;
	}
	/// <summary>
	/// The default of 0 is what SetUnitListUI shows after a reset.
	/// </summary>
	private void UpdateMoneyLabel( int num = 0) {
		mMoneyLabel.text = "" + num;
	}

	// インターフェースのためpublic
	public void begin(UnitScene that) {
		mScene = that;

		if( mFSM == null) {
			mFSM = new CStateManager<UnitStateSell>( this, (int)STATE.SIZEOF);
			mFSM.add( (int)STATE.MAIN, new StateMain());
			mFSM.add( (int)STATE.SELL, new StateSell());
		}

		// メニュー生成

		/* 既にキャラ一覧生成済みなら */
		if( mUITopObject) {
			mUITopObject.SetActive( true);
		}
		else {
			mUITopObject = SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.CreateUnitListUI();
		}
		/* タイトル表示 */
		FTBSUtility.SetUIPageTitle( mUITopObject, "UNIT_TITLE_SELL", ClickBack);
		
		/* キャラ売却 画面 */
		if (mScene.mUISellObject != null) {
			mScene.mUISellObject.SetActive (true);
		} else {
			GameObject parObj;
			
			parObj = FTBSUtility.FindObject( mUITopObject, "MainRoot");
			mScene.mUISellObject = FTBSUtility.createUIGameObject( parObj, "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_SellSelect.prefab");
			
			parObj = FTBSUtility.FindObject( mScene.mUISellObject, "BtnOK");
			var btn = parObj.GetComponent<UIButtonOnClick>();
			btn.onClickEvent = ClickOK;
			mOKBtn = btn;
			
			parObj = FTBSUtility.FindObject( mScene.mUISellObject, "SelectNum");
			mSelectLabel = parObj.GetComponent<UILabelCustom>();
			
			parObj = FTBSUtility.FindObject( mScene.mUISellObject, "MoneyNum");
			mMoneyLabel = parObj.GetComponent<UILabelCustom>();
		}
		
		// Must run after the panel setup above, because it writes to mOKBtn and both labels.
		SetUnitListUI();
		
		/* 表示上部メニューフレームインアニメーション */
		SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameIn( mUITopObject);
		AppManager.ResetMoveLavel();
		AppManager.SetMoveText(
			SydeRel.SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_UNIT_UNIT_SALE")
			);

		SetState( STATE.MAIN);
	}
	public void update(UnitScene that) {
		mFSM.update();
	}
	public void end(UnitScene that) {
		AppManager.ResetMoveLavel();
		/* キャラ一覧表示が有効なら */
		if( mUITopObject) {
			mUITopObject.SetActive( false);
		}
	}

	//-------------------------------------------------------

	public STATE GetState() {
		return (STATE)mFSM.getState();
	}
	public void SetState( STATE state) {
		mFSM.setState( (int)state);
	}

	/* unit list生成 */
	public void SetUnitListUI() {
		// The init callback below captures this list and uses the icon's index to look up its
		// entry.
		List<UnitDataManager.HaveInfo> hinfs = SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();
		SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.ResetCheckUnitHaveInfo();
		mCheckCount = 0;
		UpdateSelectLabel();
		UpdateMoneyLabel();
		// OK stays disabled until SetCheck finds at least one checked unit.
		mOKBtn.SetEnabled( false, true);
		
		
		SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.UnitListUI.SetClip(-20f, 508f);
		SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.SetUnitListUI(
			ClickUnit, /* 操作対象のボタン */
			(UnitIcon uicn, int index) => {
					// Locked units and team units start disabled. Team units also get no onUpdate
					// handler, so they stay disabled for as long as this list is shown.
					UnitDataManager.HaveInfo hinf = hinfs[index];
					bool bPriority = true;

					hinf.is_enable = true;
					if (hinf.inf.is_locked != 0) {
						hinf.is_enable = false;
					}
					if (SydeRel.SingletonTemplate<UnitDataManager>.Instance.IsTeamUnit( hinf.inf.unit_uniqid)) {
						/* チームユニット不可 */
						hinf.is_enable = false;
						bPriority = false;
					}
		
					if (hinf.is_enable == false) {
						/* 不可 */
						uicn.SetDisable();
					} else {
						uicn.SetCheck(hinf.is_check);
					}
					
					if( bPriority)
					{
						/* 比較(操作対象のボタンを変更した場合は見直し) */
						UIButtonOnClick boc = uicn.GetComponent<UIButtonOnClick>();
						// Each update re-derives is_enable from the lock flag alone. If an enabled
						// unit becomes locked, it is unchecked through SetCheck so the count and
						// price stay right. Unchecked icons are disabled while 10 units are
						// checked, and enabled again when one is unchecked.
						boc.onUpdate += (GameObject gobj) => {
							var tmpEnable = hinf.is_enable;
							hinf.is_enable = (hinf.inf.is_locked == 0);
							if (hinf.is_enable == false) {
								if (hinf.is_enable != tmpEnable) {
									SetCheck(boc.gameObject, false);
								}
								/* 不可 */
								uicn.SetDisable();
								
							} else {
								if (hinf.is_check == false) {
									uicn.SetEnable(mCheckCount < CHECK_MAX);
								}
							}
						};
					}
					}, /* 初期化時のコールバック */
			null);
	}
	
	/* 戻る */
	private void ClickBack(GameObject clickObj) {
		/* 表示上部メニューフレームアウトアニメーション */
		SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut(mUITopObject, () => {
			// Runs only after the frame-out animation finishes, then returns UnitScene to TOP.
			mScene.mUISellObject.SetActive (false);
			/* トップに遷移*/
			SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.TOP);
		});
	}

	/* ユニット */
	private void ClickUnit(GameObject clickObj) {
		List<UnitDataManager.HaveInfo> hinfs = SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();
		
		int index = IconListUI.GetClickIdx(clickObj);
		// Toggles the current check state of the tapped icon's entry.
		SetCheck(clickObj, !hinfs[index].is_check);
	}
	
	/// <summary>
	/// Sets one entry's flag, then recounts over all entries. For example, checked units with Sell
	/// 100 and 250 give a count of 2, a label of "2/10" and money of "350".
	/// </summary>
	private void SetCheck(GameObject clickObj, bool is_active)
	{
		List<UnitDataManager.HaveInfo> hinfs = SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();
		int index = IconListUI.GetClickIdx(clickObj);
		
		hinfs[index].is_check = is_active;
		
		int price = 0;
		mCheckCount = 0;
		foreach (UnitDataManager.HaveInfo it in hinfs) {
			if (it.is_check) {
				/* チェックされた数 */
				mCheckCount++;
				price += it.dat.Sell;
			}
		}
		/* 選択数更新 */
		UpdateSelectLabel();
		/* 交換費用更新 */
		UpdateMoneyLabel( price);
		
		/* 1つでも選択済みなら */
		mOKBtn.SetEnabled( (mCheckCount > 0), true);

		// Lets the icon update its own checked look to match the flag.
		clickObj.GetComponent<UIIconBase>().OnClickCheck(is_active);
	}
	
	private void ClickOK(GameObject clickObj) {
		bool isRare = false;
		List<UnitDataManager.HaveInfo> hinfs = SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();
		foreach( UnitDataManager.HaveInfo hinf in hinfs) {
			// One checked unit of Rare 3 or more is enough to require the extra warning, so the
			// loop stops at the first one.
			if( hinf.is_check && hinf.dat.Rare >= 3) {
				/* ☆3 以上選択済み */
				isRare = true;
				break;
			}
		}

		if( isRare) {
			/* ☆3 以上選択済み */
			OpenRareConfWin();
		}
		else {
			OpenLastConfWin();
		}
	}

	private void ClickRareYes(GameObject clickObj) {
		// The final window opens only after the rare window's close animation ends, so the two
		// never show at once.
		CloseRareConfWin(() => {
			OpenLastConfWin();
		});
	}
	private void ClickRareNo(GameObject clickObj) {
		CloseRareConfWin();
	}

	private void ClickLastYes(GameObject clickObj) {
		CloseLastConfWin(() => {
			// The sale starts only after the final window has finished closing.
			SetState(STATE.SELL);
		});
	}
	private void ClickLastNo(GameObject clickObj) {
		CloseLastConfWin();
	}

	private void OpenRareConfWin() {
		
		// All buttons are blocked while the window animates open, and unblocked in the Open
		// callback.
		UIButtonOnClick.SetAllActive(false);
		
		GameObject parObj = null;
		UIButtonOnClick btnObj;
		
		btnObj = FTBSUtility.FindObject( mScene.UIRareConfWinRoot, "BtnYes").
			GetComponent<UIButtonOnClick>();
		btnObj.onClickEvent = ClickRareYes;
		
		btnObj = FTBSUtility.FindObject( mScene.UIRareConfWinRoot, "BtnNo").
			GetComponent<UIButtonOnClick>();
		btnObj.onClickEvent = ClickRareNo;
		
		// Every slot is hidden first, so icons left over from an earlier opening don't show.
		GameObject[] IconRoote = new GameObject[CHECK_MAX];
		for( int i = 0; i < IconRoote.Length; i++) {
			IconRoote[i] = FTBSUtility.FindObject( mScene.UIRareConfWinRoot, UnitUI_SellWindowObjName.Get_CharaIconSmall_X(i + 1));
			IconRoote[i].SetActive( false);
		}

		List<UnitDataManager.HaveInfo> hinfs = SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();
		int idx = 0;
		// Fills slots in list order with only the checked Rare >= 3 units, and stops at CHECK_MAX
		// so idx never passes the slot array.
		foreach( UnitDataManager.HaveInfo it in hinfs) {
			if (it.is_check && it.dat.Rare >= 3) {
				parObj = IconRoote[idx];
				parObj.SetActive( true);
				
				UnitIcon icn = UnitDataManager.SetupIcon(it.inf, parObj, null);
				icn.SetUnitDetailStartFlag( UnitDetail.START_FLAG.LOCK_DI);
				icn.SetDispValType( UnitIcon.DispValType.RARE, false);
				icn.SetTeam();
				idx++;
				if (idx >= CHECK_MAX) {
					break;
				}
			}
		}
		// The grid is reset to its base position, then centred when it fits in one line: x =
		// cellWidth*(maxPerLine - idx)/2 and y drops half a cell. For example, cellWidth 100,
		// maxPerLine 5 and idx 2 give x = 150.
		mScene.mRareConfGrid.gameObject.SetLocalPosition( mScene.mRareConfGridBasePos);
		if( idx <= mScene.mRareConfGrid.maxPerLine) {
			float x = mScene.mRareConfGrid.cellWidth * mScene.mRareConfGrid.maxPerLine / 2f - 
				mScene.mRareConfGrid.cellWidth * idx / 2f;
			float y = -mScene.mRareConfGrid.cellHeight / 2f;
			mScene.mRareConfGrid.gameObject.SetLocalPositionX( mScene.mRareConfGridBasePos.x + x );
			mScene.mRareConfGrid.gameObject.SetLocalPositionY( mScene.mRareConfGridBasePos.y + y );
		}

		UILabelCustom label;
		label = FTBSUtility.FindObject( mScene.UIRareConfWinRoot, "Note").GetComponent<UILabelCustom>();
		label.text = SingletonTemplate< StringManager>.Instance.GetString( "UNIT_SELL_ATTENTION");
		
		// This window shows no price, so the money group is hidden and Num is blanked.
		parObj = FTBSUtility.FindObject( mScene.UIRareConfWinRoot, "Money");
		parObj.SetActive( false);
		label = FTBSUtility.FindObject( mScene.UIRareConfWinRoot, "Num").GetComponent<UILabelCustom>();
		label.text = "";

		parObj = FTBSUtility.FindObject( mScene.UIRareConfWinRoot, "Window");
		var popup = parObj.SafeGetComponent<PopupObject>();
		popup.Open( ()=> {
			UIButtonOnClick.SetAllActive(true);
		});

		AppManager.FadeBgOn( mFadeBg, mScene.UIRareConfWinRoot, AppManager.FadeBgDepthType.MIN);
	}
	/// <summary>
	/// After the close animation, hides the root, unblocks buttons and then runs the optional
	/// OnEnd.
	/// </summary>
	private void CloseRareConfWin( Action OnEnd = null) {
		GameObject parObj = FTBSUtility.FindObject( mScene.UIRareConfWinRoot, "Window");
		var popup = parObj.SafeGetComponent<PopupObject>();
		popup.Close( () => {
			mScene.UIRareConfWinRoot.SetActive( false);
			UIButtonOnClick.SetAllActive(true);
			((Action)OnEnd).Call();
		});

		// The fade is removed right away, without waiting for the close animation.
		AppManager.FadeBgOff( mFadeBg);
	}

	private void OpenLastConfWin() {
		
		UIButtonOnClick.SetAllActive(false);
		
		GameObject parObj = null;
		UIButtonOnClick btnObj;
		
		// 売却 は売却処理
		btnObj = FTBSUtility.FindObject( mScene.UILastConfWinRoot, "BtnYes").
			GetComponent<UIButtonOnClick>();
		btnObj.onClickEvent = ClickLastYes;
		
		btnObj = FTBSUtility.FindObject( mScene.UILastConfWinRoot, "BtnNo").
			GetComponent<UIButtonOnClick>();
		btnObj.onClickEvent = ClickLastNo;
		
		GameObject[] IconRoote = new GameObject[CHECK_MAX];
		for( int i = 0; i < IconRoote.Length; i++) {
			IconRoote[i] = FTBSUtility.FindObject( mScene.UILastConfWinRoot, UnitUI_SellWindowObjName.Get_CharaIconSmall_X(i + 1));
			IconRoote[i].SetActive( false);
		}
		List<UnitDataManager.HaveInfo> hinfs = SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();
		int idx = 0;
		// Unlike the rare window, this lists every checked unit, and only those of Rare 3 or more
		// show their stars.
		foreach (UnitDataManager.HaveInfo it in hinfs) {
			if (it.is_check) {
				parObj = IconRoote[idx];
				parObj.SetActive( true);
				
				UnitIcon icn = UnitDataManager.SetupIcon(it.inf, parObj, null);

				icn.SetUnitDetailStartFlag( UnitDetail.START_FLAG.LOCK_DI);
				/* ☆3 以上だけ星アリ */
				if (it.dat.Rare >= 3) {
					icn.SetDispValType( UnitIcon.DispValType.RARE, false);
				}
				idx++;
				if (idx >= CHECK_MAX) {
					break;
				}
			}
		}
		mScene.mLastConfGrid.gameObject.SetLocalPosition( mScene.mLastConfGridBasePos);
		if( idx <= mScene.mLastConfGrid.maxPerLine) {
			/* 1行の数以下なら中央寄せ */

			float x = mScene.mLastConfGrid.cellWidth * mScene.mLastConfGrid.maxPerLine / 2f - 
				mScene.mLastConfGrid.cellWidth * idx / 2f;
			float y = -mScene.mLastConfGrid.cellHeight / 2f;
			mScene.mLastConfGrid.gameObject.SetLocalPositionX( mScene.mLastConfGridBasePos.x + x );
			mScene.mLastConfGrid.gameObject.SetLocalPositionY( mScene.mLastConfGridBasePos.y + y );
		}

		UILabelCustom label;
		label = FTBSUtility.FindObject( mScene.UILastConfWinRoot, "Num").GetComponent<UILabelCustom>();
		label.text = SingletonTemplate< StringManager>.Instance.GetString( "UNIT_SELL_ATTENTION2");

		parObj = FTBSUtility.FindObject( mScene.UILastConfWinRoot, "Money");
		parObj.SetActive( true);
		label = FTBSUtility.FindObject( parObj, "Num").GetComponent< UILabelCustom>();
		// Reuses the total that SetCheck last wrote, so the price is not recomputed here.
		label.text = mMoneyLabel.text;

		parObj = FTBSUtility.FindObject( mScene.UILastConfWinRoot, "Window");
		var popup = parObj.SafeGetComponent<PopupObject>();
		popup.Open( ()=> {
			UIButtonOnClick.SetAllActive(true);
		});

		AppManager.FadeBgOn( mFadeBg, mScene.UILastConfWinRoot, AppManager.FadeBgDepthType.MIN);
	}
	private void CloseLastConfWin( Action OnEnd = null) {
		GameObject parObj = FTBSUtility.FindObject( mScene.UILastConfWinRoot, "Window");
		var popup = parObj.SafeGetComponent<PopupObject>();
		popup.Close( () => {
			mScene.UILastConfWinRoot.SetActive( false);
			UIButtonOnClick.SetAllActive(true);
			((Action)OnEnd).Call();
		});

		AppManager.FadeBgOff( mFadeBg);
	}

	//-------------------------------------------------------

	private class StateMain : IState<UnitStateSell> {
		public void begin(UnitStateSell that) {
			if( that.mUITopObject) {
				that.mUITopObject.SetActive( true);
			}
		}
		public void update(UnitStateSell that) {
			
			/* キャラ売却 画面 */
			if (that.mScene.mUISellObject != null) {
				that.mScene.mUISellObject.SetActive (true);
			}
		}
		public void end(UnitStateSell that) {
		}
	}

	private class StateSell : IState<UnitStateSell> {
		public void begin(UnitStateSell that) {
			if( that.mUITopObject) {
				that.mUITopObject.SetActive( true);
			}

			// Offline, the receive handler is called directly with null instead of sending a
			// request.
			if( AppManager.IsNetOffline) {
				SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.recv_unit_sell_r(null);
			}
			else {
				List<UnitDataManager.HaveInfo> hinfs = SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();
				// Collects the unique IDs of the checked units in list order.
				List<UInt64> plst = new List<UInt64>();
				foreach (UnitDataManager.HaveInfo it in hinfs) {
					if (it.is_check) {
						plst.Add(it.inf.unit_uniqid);
					}
				}
				UInt64[] param = plst.ToArray();

				// Send 売却
				SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.send_unit_sell(param);
			}
		}
		public void update(UnitStateSell that) {
			
			// Resp 売却
			if( SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.isDone_recv_unit_sell_r) {

				/* キャラ一覧再生成 */
				SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.CreateUnitHaveInfo();

				that.SetUnitListUI();
				that.SetState( UnitStateSell.STATE.MAIN);
			}
		}
		public void end(UnitStateSell that) {
		}
	}
	

	
}    
