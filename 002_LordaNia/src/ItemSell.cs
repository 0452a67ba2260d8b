/*
 * Lets the player check up to CHECK_MAX held items and sell them in one server request. OpenMenu
 * builds the sell panel once. SetItemListUI then clears all checks and asks the sort window to
 * rebuild, and the sort window calls InitItemList to fill the scroll list. ClickItem keeps
 * mCheckCount, the coin total and the equipped-item flag in step with the checks, and ClickOK asks
 * for confirmation and then switches the state machine to SELL. StateSell sends the checked ids,
 * waits for the reply flag, rebuilds the list and returns to MAIN.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

// アイテム売却
public class ItemSell : MonoBehaviour
{
    public ItemIcon.DispValType ItemIconDispValType { get; private set; }

	public enum STATE
	{
		MAIN,
		SELL,

		SIZEOF
	}
	/// <summary>
	/// Limit on checked items: once mCheckCount reaches it, the onUpdate hook in InitItemList shows
	/// every unchecked icon as disabled.
	/// </summary>
	public const int CHECK_MAX = 10;
	/// <summary>
	/// Ticked from Update. MAIN does nothing, and SELL runs the request and waits for the reply.
	/// </summary>
	private CStateManager<ItemSell> mFSM;

	private GameObject mUITopObject;
	private GameObject mUISellObject;
	private UIButtonOnClick mOKBtn;

	private UILabelCustom mSelectLabel;
	private UILabelCustom mMoneyLabel;
	/// <summary>
	/// Count of checked entries in the current list. ClickItem recounts it from scratch on every
	/// click, and SetItemListUI sets it back to zero.
	/// </summary>
	private int mCheckCount;

	private void UpdateSelectLabel()
	{
		// For example, three checked items show as "3/10".
		mSelectLabel.text = string.Empty + mCheckCount + "/" + CHECK_MAX;
	}

	private void UpdateMoneyLabel(int num = 0)
	{
		mMoneyLabel.text = string.Empty + num;
	}

	private SlideFadeObject mMenuSlideObj;
	/// <summary>
	/// True when any checked item has a non-zero equip_unit_uniqid. ClickOK then adds an extra
	/// warning line to the confirmation.
	/// </summary>
	private bool mIsEquipSelect;
    private EquipSortWindow mSortWindow = new EquipSortWindow();

	private class StateMain : IState<ItemSell>
	{
		public void begin( ItemSell that )
		{

		}

		public void update( ItemSell that )
		{
		}

		public void end( ItemSell that )
		{
		}
	}


	private class StateSell : IState<ItemSell>
	{
		public void begin( ItemSell that )
		{
			// When offline, no request is sent. Otherwise the uniq ids of all checked entries are
			// collected in list order.
			if ( AppManager.IsNetOffline ) { return; }
			List<ulong> item_id = new List<ulong>();
			foreach ( ItemDataManager.HaveInfo hinf in that.mSortWindow.SortWindow.SortList )
			{
				if ( hinf.is_check )
				{
					item_id.Add( hinf.inf.item_uniqid );
				}
			}
			ItemScene.Instance.send_item_sell( item_id.ToArray() );
		}

		public void update( ItemSell that )
		{
			// Polled every frame. Once the reply flag is set, the list is rebuilt, which clears
			// the checks and labels, and the machine goes back to MAIN.
			if ( ItemScene.Instance.isDone_recv_item_sell_r )
			{
				that.SetItemListUI();
				that.mFSM.setState( (int)STATE.MAIN );
			}
		}

		public void end( ItemSell that )
		{
		}
	}

	private GameObject mUIScrlItem;

	void Awake()
	{
		if ( mFSM == null )
		{
			mFSM = new CStateManager<ItemSell>( this, (int)STATE.SIZEOF );
			mFSM.add( (int)STATE.MAIN, new StateMain() );
			mFSM.add( (int)STATE.SELL, new StateSell() );
		}

		// The list UI is created only here, so every later OpenMenu reuses the same object.
		mUITopObject = ItemScene.Instance.CreateItemListUI();
		mMenuSlideObj = FTBSUtility.FindObject( gameObject, "MainRoot" ).AddComponent<SlideFadeObject>();
	}

	void Start()
	{

	}

	void Update()
	{
		mFSM.update();

	}

	/// <summary>
	/// メニューを開く
	/// </summary>
	/// <param name="endAct">Action.</param>
	public void OpenMenu( Action endAct = null )
	{
		gameObject.SetActive( true );

		mMenuSlideObj.StartSlideIn( SlideFadeObject.STYLE.LEFT, 0.4f, 0f, delegate {  } );

		FTBSUtility.SetUIPageTitle( mUITopObject, "MENU_ITEM_CELL", ClickBackBtn );

		// The sell panel is built only on the first open. Later opens just reactivate it and keep
		// the OK button and label references found below.
		if( mUISellObject != null )
		{
			mUISellObject.SetActive( true );
		}
		else
		{
			GameObject topObj;
			topObj = FTBSUtility.FindObject( mUITopObject, "MainRoot");
			mUISellObject = FTBSUtility.createUIGameObject( topObj, "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_SellSelect.prefab" );
			topObj = FTBSUtility.FindObject( mUISellObject, "BtnOK" );
			UIButtonOnClick btnOnClick = topObj.GetComponent<UIButtonOnClick>();
			btnOnClick.onClickEvent = ClickOK;
			mOKBtn = btnOnClick;

			topObj = FTBSUtility.FindObject( mUISellObject, "SelectNum" );
			mSelectLabel = topObj.GetComponent<UILabelCustom>();
			topObj = FTBSUtility.FindObject( mUISellObject, "MoneyNum" );
			mMoneyLabel = topObj.GetComponent<UILabelCustom>();	
		}

		ItemScene.Instance.UIFrameIn( mUITopObject );

		// Must run after the panel block above, because SetItemListUI uses mOKBtn and both labels.
		SetItemListUI();

		AppManager.ResetMoveLavel();
		AppManager.SetMoveText( StringManager.Instance.GetString( "HELP_TEXT_ITEM_SALE" ) );
	}

	/// <summary>
	/// メニューを閉じる
	/// </summary>
	/// <param name="endAct">Action.</param>
	private void CloseMenu( Action endAct = null )
	{
		mMenuSlideObj.StartSlideOut( SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, delegate { } );

		AppManager.ResetMoveLavel();
	}

	private void SetItemListUI()
	{
		// Checks on the old list are cleared before Init so that no entry stays marked. If there
		// is no sort window yet, there is nothing to clear.
		if ( mSortWindow.SortWindow != null )
		{
			foreach ( ItemDataManager.HaveInfo hinf in mSortWindow.SortWindow.SortList )
			{
				hinf.is_check = false;
			}
		}
		mCheckCount = 0;
		UpdateSelectLabel();
		UpdateMoneyLabel();
		mOKBtn.SetEnabled( false, true );

		// Init calls InitItemList back, and InitItemList fills the scroll list from the sorted
		// entries.
		mSortWindow.Init( ItemScene.Instance.UIRootObject, InitItemList );
	}

	private void InitItemList()
	{
		if ( mUIScrlItem == null )
		{
			// The cell prefab is loaded once and cached for later rebuilds.
			mUIScrlItem = (GameObject)FTBSUtility.getResource( "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_ItemList_ScrlItem.prefab", typeof( GameObject ) );
		}
		GameObject scrlPanel = FTBSUtility.FindObject( mUITopObject, "ScrollView" );

		List<ItemDataManager.HaveInfo> ehinf = mSortWindow.SortWindow.SortList;
		int Number = ehinf.Count;

		ItemScene.Instance.ItemListUI.SetClip( -20f, 508f );
		ItemScene.Instance.ItemListUI.Setup
		(
			ehinf.Count,
			(int)SingletonTemplate<PlayerData>.Instance.MaxItem,
			Number,
			mUIScrlItem,
			ClickItem,
			delegate( GameObject item_obj, int index )
			{
				ItemIcon icon = null;
				// With an empty list, cells get no icon.
				if ( ehinf.Count == 0 )
				{
					return;
				}

				bool active = true;
				// Each cell reads the entry at its own index in the current sort list, so cell
				// order follows the sort.
				ItemDataManager.HaveInfo hinf = mSortWindow.SortWindow.SortList[ index ];
				icon = ItemDataManager.SetupIcon(hinf.inf, item_obj );
				icon.SetDispValType( mSortWindow.ItemIconDispValType, false );
				hinf.is_enable = true;
				if ( !hinf.is_enable )
				{
					icon.SetDisable();
				}
				else
				{
					icon.SetCheck( hinf.is_check );
				}

				UIButtonOnClick button = icon.GetComponent<UIButtonOnClick>();
				// Runs on each button update. An unchecked icon stays enabled only while fewer
				// than CHECK_MAX items are checked, so with 10 checked every unchecked icon is
				// shown disabled.
				button.onUpdate += ( GameObject game_object ) =>
				{
					if ( !hinf.is_enable ) { return; }
					if ( hinf.is_check ) { return; }
					icon.SetEnable( ( mCheckCount < CHECK_MAX ) );
				};

				if ( !active ) {
					icon.SetDisable();
				}
			}
		);

	}

	private void ClickItem( GameObject clickObj )
	{
		int idx = IconListUI.GetClickIdx( clickObj );
		List<ItemDataManager.HaveInfo> eunit = mSortWindow.SortWindow.SortList;
		// Toggles the clicked entry and then recounts all entries instead of adding or subtracting
		// one. Example: checked items selling for 100 and 250 give mCheckCount 2 and coin 350. The
		// labels then read "2/10" and "350", and the OK button is enabled.
		eunit[ idx ].is_check = !eunit[ idx ].is_check;
		
		int coin = 0;
		mCheckCount = 0;
		mIsEquipSelect = false;
		foreach ( ItemDataManager.HaveInfo l_eunit in eunit ) {
			if ( l_eunit.is_check ) {
				mCheckCount++;
				coin += l_eunit.dat.Sell;
				if (l_eunit.inf.equip_unit_uniqid != 0)
				{
					mIsEquipSelect = true;
				}
			}
		}

		UpdateSelectLabel();
		UpdateMoneyLabel( coin );
		mOKBtn.SetEnabled( mCheckCount > 0, true );
		// Makes the clicked icon's check mark match the entry's new state.
		clickObj.GetComponent<UIIconBase>().OnClickCheck( eunit[ idx ].is_check );
	}

	private SystemWindow syswin;

	public void ClickBackBtn( UnityEngine.GameObject obj )
	{
		// The sell panel is hidden only after the frame-out finishes, and then the scene goes back
		// to the item top menu.
		ItemScene.Instance.UIFrameOut( mUITopObject, delegate {
			mUISellObject.SetActive( false );
			ItemScene.Instance.SetState( ItemScene.STATE.MENU_TOP );
		} );
	}

	private void ClickOK( GameObject clickObj )
	{
		// The confirmation takes the total from the money label's text.
		string msg = StringManager.Instance.GetString( "MENU_ITEM_SELL_CHECK" ) + mMoneyLabel.text;
		if (mIsEquipSelect)
		{
			msg += StringManager.Instance.GetString("MENU_ITEM_SELL_CHECK_EQUIP");
		}
		// Created on the first confirmation and reused after that.
		if ( syswin == null ) { syswin = new SystemWindow(); }
		syswin.Open(
		string.Empty,
		msg,
		delegate {
			// Confirming starts StateSell, which sends the request. The cancel handler leaves the
			// state unchanged.
			mFSM.setState( (int)STATE.SELL );
			return true;
		},
		delegate {
			return true;
		}
		);
		syswin.SetDescPivot( UIWidget.Pivot.Top );
	}
}
