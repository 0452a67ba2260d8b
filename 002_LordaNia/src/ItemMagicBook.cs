/*
 * Shows the magic book page as a sortable scroll list of owned items, driven by ItemScene.
 * OpenMenu creates the list UI through ItemScene, slides it in with UIFrameIn and starts an
 * EquipSortWindow, which calls InitItemList to fill the scroll list from its sorted result.
 * Clicking an entry opens that icon's detail view, and the back button slides the frame out before
 * returning ItemScene to the top menu.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemMagicBook : MonoBehaviour {

	SlideFadeObject mTopSlideObj = null;
	SlideFadeObject mMenuSlideObj = null;

	UIButtonOnClick mBackBtn;

	// [ツール]実行時トップに表示するUIオブジェクト
	GameObject mUITopObject = null;
	// [ツール]実行時リストに表示するUIオブジェクト
	GameObject mUIScrlItem = null;

	// ソートウィンドウへの参照
	EquipSortWindow mSortWindow = new EquipSortWindow();

	// アイテムをクリックした時のインデックス
	public int ItemClickIdx { get; private set; }


	void OnEnable()
	{
	}

	void OnDisable()
	{
	}
	
	void Awake()
	{
		mMenuSlideObj = FTBSUtility.FindObject(this.gameObject, "MainRoot").AddComponent<SlideFadeObject>();
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OpenMenu(System.Action endAct = null)
	{
		gameObject.SetActive(true);
		// Buttons are re-enabled by UIFrameIn's title slide-in callback.
		UIButtonOnClick.SetAllActive(false);
		
		mMenuSlideObj.StartSlideIn(
			SlideFadeObject.STYLE.LEFT, 
			0.4f,0.0f,
			delegate () {
			}
		);
		mUITopObject = ItemScene.Instance.CreateItemListUI();
		FTBSUtility.SetUIPageTitle(mUITopObject, 
		                           "MENU_ITEM_MAGIC_BOOK_TITLE", 
		                           ClickBackBtn);
		
		// The frame slides in before the sort window is set up, so the page appears while the list
		// is still being filled.
		ItemScene.Instance.UIFrameIn(mUITopObject);

		// The sort window is rooted at the scene's UI root and calls InitItemList to fill the
		// scroll list.
		mSortWindow.Init(
			ItemScene.Instance.UIRootObject,
			InitItemList);
		
		AppManager.ResetMoveLavel();
		AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_ITEM_MAGIC_BOOK_LIST"));
	}
	
	private void CloseMenu(System.Action endAct = null)
	{
		UIButtonOnClick.SetAllActive(false);
		
		mMenuSlideObj.StartSlideOut(
			SlideFadeObject.STYLE.RIGHT,
			0.4f,0.0f,
			delegate() {	
			}
		);	
		AppManager.ResetMoveLavel();
	}

	// アイテム一覧の中身を設定する既定の関数
	void InitItemList()
	{
		// 初回のみスクロールアイテムオブジェクトのロードを行う
		if(this.mUIScrlItem == null) {
			// The scroll item prefab is loaded once and reused by later rebuilds.
			this.mUIScrlItem = (GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_ItemList_ScrlItem.prefab", typeof(GameObject));
		}
		
		// スクロールリストオブジェクトの取得
		GameObject scrlObj = FTBSUtility.FindObject(this.mUITopObject, "ScrollView");
		
		// ソート済みリストの取得
		List<ItemDataManager.HaveInfo> ehinf = mSortWindow.SortWindow.SortList;
		
		int ehnum = ehinf.Count;
		
		// スクロールリスト制御オブジェクトのセットアップ
		ItemScene.Instance.ItemListUI.SetBaseClip();
		// Unlike the evolve page, the second argument is the player's item limit, cast from
		// PlayerData.MaxItem.
		ItemScene.Instance.ItemListUI.Setup(ehinf.Count, (int)PlayerData.Instance.MaxItem, ehnum, this.mUIScrlItem,
		(GameObject click_obj) => {
			// アイテムをクリックした時のコールバック
			ItemIcon itemIcon = click_obj.GetComponent<ItemIcon>();
			itemIcon.onDetail();
			
		}, (GameObject item_obj, int index) => {
			
			ItemIcon icon = null;
			
			// 取得アイテム世なしの場合
			if(ehinf.Count == 0) {
				return;  // 通常あり得ないケース
			}
			
			// index is used directly and must stay within the sorted list that built the scroll
			// list.
			int idx = (index);
			LordaNia.CGameClientProtocol.ItemInfo inf = ehinf[idx].inf;
			ItemData dat = ehinf[idx].dat;

			bool enable = true;  // 有効判定 ※現在はキャラは対象としない
			icon = ItemDataManager.SetupIcon(inf, item_obj);
			// The value shown at each icon's top right follows the sort window's current display
			// type.
			icon.SetDispValType(this.mSortWindow.ItemIconDispValType, false);
			
			// 非活性の場合（※）
			if(enable == false) {
				icon.SetDisable();
			}
		});
	}

	public void ClickBackBtn(GameObject obj)
	{
		ItemScene.Instance.UIFrameOut(this.mUITopObject, delegate () {
			ItemScene.Instance.SetState (ItemScene.STATE.MENU_TOP);
		});
	}
}
