/*
 * Shows the player's consumable items in a sortable list and lets usable ones be used through a
 * server request. OpenMenu creates the list UI and calls SetItemListUI. SetItemListUI gives the
 * sort window the items, the saved sort settings and GetSortComparFunc. Whenever the sort window
 * calls back, the choice is saved and InitItemList redraws the list. Clicking an icon opens the
 * item window; confirming a usable item stores its id in mUseItemId and switches to USE. StateUse
 * sends that id, waits for the reply flag, rebuilds the list and returns to MAIN.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

public class ItemSpecialItem : MonoBehaviour
{
    /// <summary>
    /// Set by GetSortComparFunc as a side effect, and applied to each icon in InitItemList.
    /// </summary>
    public ItemIcon.DispValType ItemIconDispValType { get; private set; }
    public int ItemClickIdx { get; private set; }

	public enum STATE
	{
		MAIN,
		USE,

		SIZEOF
	}
	public enum SortType
	{
		ID,
		AMOUNT,

		SIZEOF
	}

	private CStateManager<ItemSpecialItem> mFSM;
	private SlideFadeObject mTopSlideObj;
	private SlideFadeObject mMenuSlideObj;

	private UIButtonOnClick mBackBtn;
	private GameObject mUITopObject;
	private GameObject mUIScrlItem;

	/// <summary>
	/// Uniq id of the item chosen for use. The confirm handler in ClickItemIcon writes it before
	/// StateUse reads it.
	/// </summary>
	private ulong mUseItemId;

	private SortWindow<ItemDataManager.HaveInfo> mSortWindow = new SortWindow<ItemDataManager.HaveInfo>();

	private class StateMain : IState<ItemSpecialItem>
	{
		public void begin( ItemSpecialItem that )
		{

		}

		public void update( ItemSpecialItem that )
		{
		}

		public void end( ItemSpecialItem that )
		{
		}
	}


	private class StateUse : IState<ItemSpecialItem>
	{
		public void begin( ItemSpecialItem that )
		{
			// When offline, no use request is sent.
			if ( AppManager.IsNetOffline ) { return; }
			ItemScene.Instance.send_item_use( that.mUseItemId );
		}

		public void update( ItemSpecialItem that )
		{
			// Polled every frame. Once the reply flag is set, the list is rebuilt and the machine
			// goes back to MAIN.
			if ( ItemScene.Instance.isDone_recv_item_use_r )
			{
				that.SetItemListUI();
				that.mFSM.setState( (int)STATE.MAIN );
			}
		}

		public void end( ItemSpecialItem that )
		{
		}
	}

	private void Awake()
	{
		mMenuSlideObj = FTBSUtility.FindObject( gameObject, "MainRoot" ).AddComponent<SlideFadeObject>();

		// Awake and OpenMenu both build the machine behind a null check, so whichever runs first
		// creates it and the other keeps it.
		if ( mFSM == null )
		{
			mFSM = new CStateManager<ItemSpecialItem>( this, (int)STATE.SIZEOF );
			mFSM.add( (int)STATE.MAIN, new StateMain() );
			mFSM.add( (int)STATE.USE, new StateUse() );
		}
	}

	private void Update()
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
		UIButtonOnClick.SetAllActive( false );

		mMenuSlideObj.StartSlideIn( SlideFadeObject.STYLE.LEFT, 0.4f, 0f, delegate {  } );

		// A new list UI is requested on every open and replaces mUITopObject. SetItemListUI,
		// InitItemList and ClickBackBtn all use that field.
		mUITopObject = ItemScene.Instance.CreateItemListUI();

		FTBSUtility.SetUIPageTitle( mUITopObject, "MENU_ITEM_SPECIAL_ITEM_TITLE", ClickBackBtn );

		SetItemListUI();

		if ( mFSM == null )
		{
			mFSM = new CStateManager<ItemSpecialItem>( this, (int)STATE.SIZEOF );
			mFSM.add( (int)STATE.MAIN, new StateMain() );
			mFSM.add( (int)STATE.USE, new StateUse() );
		}

		ItemScene.Instance.UIFrameIn( mUITopObject );

		AppManager.ResetMoveLavel();
		AppManager.SetMoveText( StringManager.Instance.GetString( "HELP_TEXT_ITEM_SPECIAL_ITEM_LIST" ) );
	}

	/// <summary>
	/// メニューを閉じる
	/// </summary>
	/// <param name="endAct">Action.</param>
	private void CloseMenu( Action endAct = null )
	{
		UIButtonOnClick.SetAllActive( false );

		mMenuSlideObj.StartSlideOut( SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, delegate {  } );

		AppManager.ResetMoveLavel();
	}

	private void SetItemListUI()
	{
		// Index 0 names the ID sort and index 1 the AMOUNT sort, in the same order as SortType.
		string[] sort_names = new string [] { "SORT_KIND", "SORT_AMOUNT" };
		mSortWindow.Init(
			mUITopObject,
			ItemDataManager.Instance.GetHaveInfo( ITEM_KIND.CONSUMABLE, false, 0u, 0u ),
			(int)GameSaveData.GetEtcSaveData().mSpSortType,
			GameSaveData.GetEtcSaveData().mSpSortIsReverse,
			sort_names,
			GetSortComparFunc,
			delegate ()
			{
				// Runs when the sort window reports its result. The chosen type and direction are
				// saved before the list is redrawn, so the next open starts with them.
				GameSaveData.GetEtcSaveData().mSpSortType = (SortType)mSortWindow.SortType;
				GameSaveData.GetEtcSaveData().mSpSortIsReverse = mSortWindow.IsReverse;
				GameSaveData.SaveEtcSaveData();
				InitItemList();
			}
		);
	}

	private void InitItemList()
	{
		if ( mUIScrlItem == null )
		{
			mUIScrlItem = (GameObject)FTBSUtility.getResource( "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_ItemList_ScrlItem.prefab", typeof( GameObject ) );
		}
		GameObject scrlPanel = FTBSUtility.FindObject( mUITopObject, "ScrollView" );
		List<ItemDataManager.HaveInfo> ehinf = mSortWindow.SortList;
		int Number = ehinf.Count;

		ItemScene.Instance.ItemListUI.SetBaseClip();
		ItemScene.Instance.ItemListUI.Setup
		(
			ehinf.Count,
			-1,
			Number,
			mUIScrlItem,
			ClickItemIcon,
			delegate( GameObject item_obj, int index )
			{
				ItemIcon icon = null;

				// With an empty list, cells get no icon.
				if ( ehinf.Count == 0 )
				{
					return;
				}

				// The cell index picks the entry from the sorted list, so cell order follows the
				// sort.
				int idx = index;
				LordaNia.CGameClientProtocol.ItemInfo item_inf = ehinf[ idx ].inf;
				ItemData item_dat = ehinf[ idx ].dat;

				bool active = true;
				icon = ItemDataManager.SetupIcon(item_inf, item_obj );
				icon.SetDispValType( ItemIconDispValType, false );

				if ( !active ) {
					icon.SetDisable();
				}
			}
		);
	}

	private Func<ItemDataManager.HaveInfo, ItemDataManager.HaveInfo, bool> GetSortComparFunc()
	{
		// Picks the comparison for the current sort type: "<" on book id for ID, or "<" on held
		// amount for AMOUNT. Any other type returns null and leaves ItemIconDispValType unchanged.
		switch ( (SortType)mSortWindow.SortType )
		{
			case SortType.ID:
				ItemIconDispValType = ItemIcon.DispValType.NONE;
				return ( ItemDataManager.HaveInfo a, ItemDataManager.HaveInfo b ) => { return a.dat.BookId < b.dat.BookId; };
			case SortType.AMOUNT:
				ItemIconDispValType = ItemIcon.DispValType.NONE;
				return ( ItemDataManager.HaveInfo a, ItemDataManager.HaveInfo b ) => { return a.inf.amount < b.inf.amount; };
		}
		return null;
	}

	public void ClickBackBtn( UnityEngine.GameObject obj )
	{
		ItemScene.Instance.UIFrameOut( mUITopObject, delegate {
			ItemScene.Instance.SetState( ItemScene.STATE.MENU_TOP );
		} );
	}

	private void ClickItemIcon( GameObject obj )
	{
		// The click index points into the current sort list.
		int ItemClickIdx = IconListUI.GetClickIdx( obj );
		ItemDataManager.HaveInfo item = mSortWindow.SortList[ ItemClickIdx ];

		ItemIcon icon = obj.GetComponent<ItemIcon>();
		// Gives 1 when the icon shows its new mark and 0 otherwise, cast to the window's open
		// flag.
		ItemWindow.OPEN_FLAG flag = (ItemWindow.OPEN_FLAG)(icon.IsNewActive() ? 1 : 0);

		// Usable items open under the UI root with a confirm handler and a cancel handler. Other
		// items open under this object with a single handler.
		if ( item.dat.IsUse )
		{
			SingletonTemplate<ItemWindow>.Instance.Open(
				ItemScene.Instance.UIRootObject,
				item,
				delegate {
					// The id is read from the list when the player confirms, using the index
					// captured at click time.
					mUseItemId = mSortWindow.SortList[ ItemClickIdx ].inf.item_uniqid;
					mFSM.setState( (int)STATE.USE );
					return true;
				},
				delegate {
					return true;
				},
				flag );
		}
		else
		{
			SingletonTemplate<ItemWindow>.Instance.Open(
				gameObject,
				item,
				delegate {
					return true;
				},
				flag );
		}
	}

}
