/*
 * Top page of the item menu, with four buttons leading to the magic book, special item, evolve and
 * sell pages. Awake finds the widgets, wires the buttons, and creates all five sub-menu components
 * up front and hidden; then it hides itself. OpenMenu and CloseMenu slide the title and body in
 * opposite directions. All buttons stay blocked until the title slide ends, and only then does the
 * caller's action run. Each button closes this page first and then tells ItemScene which state to
 * switch to.
 */
using UnityEngine;
using System;
using SydeRel;

public class ItemTop : MonoBehaviour
{
	private SlideFadeObject mTopSlideObj;
	private SlideFadeObject mMenuSlideObj;
	private UIButtonOnClick mBackBtn;
	private UIButtonOnClick mbutton1;
	private UIButtonOnClick mbutton2;
	private UIButtonOnClick mbutton3;
	private UIButtonOnClick mbutton4;

	/// <summary>
	/// These read-only properties expose the sub-menu components created in Awake.
	/// </summary>
	public ItemMagicBook ItemMagicBookMenu
	{
		get { return mItemMagicBook; }
	}

	public ItemSpecialItem ItemSpecialItemMenu
	{
		get { return mItemSpecialItem; }
	}

	public ItemEvolve ItemEvolveMenu
	{
		get { return mItemEvolveMenu; }
	}

	public ItemSell ItemSellMenu
	{
		get { return mItemSellMenu; }
	}

	public ItemEvolve2 ItemEvolve2Menu
	{
		get { return mItemEvolve2Menu; }
	}

	private ItemMagicBook mItemMagicBook;
	private ItemSpecialItem mItemSpecialItem;
	private ItemEvolve mItemEvolveMenu;
	private ItemSell mItemSellMenu;
	private ItemEvolve2 mItemEvolve2Menu;

	private void Awake()
	{
		// The page title and the item body slide separately.
		mTopSlideObj = FTBSUtility.FindObject( gameObject, "PageTitle" ).AddComponent<SlideFadeObject>();
		mMenuSlideObj = FTBSUtility.FindObject( gameObject, "Item" ).AddComponent<SlideFadeObject>();
		mBackBtn = FTBSUtility.FindObject( gameObject, "BackBtn" ).GetComponent<UIButtonOnClick>();
		FTBSUtility.SetUIPageTitle( gameObject, StringManager.Instance.GetString( "MENU_ITEM_TOP_TITLE" ), ClickBackBtn );

		mbutton1 = FTBSUtility.FindObject( gameObject, "ItemButton1" ).AddComponent<UIButtonOnClick>();
		mbutton2 = FTBSUtility.FindObject( gameObject, "ItemButton2" ).AddComponent<UIButtonOnClick>();
		mbutton3 = FTBSUtility.FindObject( gameObject, "ItemButton3" ).AddComponent<UIButtonOnClick>();
		mbutton4 = FTBSUtility.FindObject( gameObject, "ItemButton4" ).AddComponent<UIButtonOnClick>();

		mbutton1.onClickEvent = ClickButton1;
		mbutton2.onClickEvent = ClickButton2;
		mbutton3.onClickEvent = ClickButton3;
		mbutton4.onClickEvent = ClickButton4;

		// Parent of this page. The evolve prefab is created under it, while the other sub-menus
		// come from ItemScene's list factories.
		GameObject topObj = gameObject.transform.parent.gameObject;

		mItemMagicBook = ItemScene.Instance.CreateItemListUI().AddComponent<ItemMagicBook>();
		mItemMagicBook.SetActive( false );

		mItemSpecialItem = ItemScene.Instance.CreateItemListUI().AddComponent<ItemSpecialItem>();
		mItemSpecialItem.SetActive( false );

		mItemEvolveMenu = FTBSUtility.createUIGameObject( topObj, "AssetBundleData/Scene/Home/Prefab/UI/ItemUI/ItemUI_Evolve.prefab" ).AddComponent<ItemEvolve>();
		mItemEvolveMenu.SetActive( false );

		mItemSellMenu = ItemScene.Instance.CreateItemListUI().AddComponent<ItemSell>();
		mItemSellMenu.SetActive( false );

		mItemEvolve2Menu = ItemScene.Instance.CreateEvolveListUI().AddComponent<ItemEvolve2>();
		mItemEvolve2Menu.SetActive( false );

		// The page starts hidden, and OpenMenu shows it.
		gameObject.SetActive( false );
	}

	private void Start()
	{

	}

	private void Update()
	{
	}

	/// <summary>
	/// メニューを開く
	/// </summary>
	/// <param name="endAct">Action.</param>
	public void OpenMenu( Action endAct = null )
	{
		gameObject.SetActive( true );
		// All buttons are blocked during the slide-in. The title slide's callback unblocks them
		// and then runs endAct.
		UIButtonOnClick.SetAllActive( false );

		mTopSlideObj.StartSlideIn( SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, delegate {
			UIButtonOnClick.SetAllActive( true );
			endAct.Call();
		} );

		// The body slide's callback is empty, so only the title slide decides when the open
		// finishes. Both slides last 0.4 seconds.
		mMenuSlideObj.StartSlideIn( SlideFadeObject.STYLE.LEFT, 0.4f, 0f, delegate {  } );

		AppManager.ResetMoveLavel();
		AppManager.SetMoveText( StringManager.Instance.GetString( "HELP_TEXT_ITEM_LIST" ) );
	}

	/// <summary>
	/// メニューを閉じる
	/// </summary>
	/// <param name="endAct">Action.</param>
	private void CloseMenu( Action endAct = null )
	{
		UIButtonOnClick.SetAllActive( false );

		mTopSlideObj.StartSlideOut( SlideFadeObject.STYLE.LEFT, 0.4f, 0f, delegate {
			// The page is hidden and the buttons unblocked only after the title slide-out ends,
			// and then endAct switches the scene state.
			gameObject.SetActive( false );
			UIButtonOnClick.SetAllActive( true );
			endAct.Call();
		} );

		mMenuSlideObj.StartSlideOut( SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, delegate {  } );

		AppManager.ResetMoveLavel();
	}

	public void ClickBackBtn( GameObject obj )
	{
		CloseMenu( delegate {
			// Leaving the top page ends the item menu as a whole.
			ItemScene.Instance.SetState( ItemScene.STATE.MENU_END );
		} );
	}

	/// <summary>
	/// Buttons 1 to 4 lead to MENU_MAGIC_BOOK, MENU_SPECIAL_ITEM, MENU_EVOLVE and MENU_SELL. Each
	/// state change happens only after the close animation.
	/// </summary>
	public void ClickButton1( UnityEngine.GameObject obj )
	{
		CloseMenu( delegate {
			ItemScene.Instance.SetState( ItemScene.STATE.MENU_MAGIC_BOOK );
		} );
	}

	public void ClickButton2( GameObject obj )
	{
		CloseMenu( delegate {
			ItemScene.Instance.SetState( ItemScene.STATE.MENU_SPECIAL_ITEM );
		} );
	}

	public void ClickButton3( UnityEngine.GameObject obj )
	{
		CloseMenu( delegate {
			ItemScene.Instance.SetState( ItemScene.STATE.MENU_EVOLVE );
		} );
	}

	public void ClickButton4( UnityEngine.GameObject obj )
	{
		CloseMenu( delegate {
			ItemScene.Instance.SetState( ItemScene.STATE.MENU_SELL );
		} );
	}
}
