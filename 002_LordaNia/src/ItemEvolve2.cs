/*
 * Shows a sortable scroll list of owned material items for the second evolve page. OpenMenu asks
 * ItemScene for the list UI, sets its title and hands the item list to a SortWindow, whose
 * callback rebuilds the scroll list from the sorted result; ItemScene.UIFrameIn then slides the
 * frame in. Clicking an item opens an ItemWindow for the entry at the same position in the sorted
 * list. The back and normal buttons slide the frame out before switching ItemScene's state.
 */
using UnityEngine;
using SydeRel;
using System.Collections.Generic;

public class ItemEvolve2 : MonoBehaviour {

	SlideFadeObject mTopSlideObj = null;
	SlideFadeObject mMenuSlideObj = null;

	UIButtonOnClick mBackBtn;
	UIButtonOnClick mNormalBtn = null;

	// スクロールリストに表示するUIオブジェクトへの参照
	GameObject mUITopObject = null;
	GameObject mUIScrlItem = null;
	// ソートウィンドウへの参照
	SortWindow<ItemDataManager.HaveInfo> mSortWindow = new SortWindow<ItemDataManager.HaveInfo>();
	// アイテムをクリックした時のインデックス
	public int ItemClickIdx { get; private set; }

	public enum SortType {
		ID,  // アセット番号順
	}

	// アイテムアイコンの右上表示属性
	public ItemIcon.DispValType ItemIconDispValType { get; private set; }

	class StateMain : IState<ItemEvolve2>
	{
		public void begin(ItemEvolve2 that)
		{
		}
		
		public void update(ItemEvolve2 that)
		{
		}
		
		public void end(ItemEvolve2 that)
		{
		}
	}

	void Awake()
	{
		// Only the menu slide object is set here; the title and main slides that frame the list
		// are looked up by ItemScene.UIFrameIn.
		mMenuSlideObj = FTBSUtility.FindObject(this.gameObject, "MainRoot").AddComponent<SlideFadeObject>();
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void OpenMenu(System.Action endAct = null)
	{
		gameObject.SetActive(true);
		// Buttons are disabled here and come back when UIFrameIn's title slide-in finishes.
		UIButtonOnClick.SetAllActive(false);

		mMenuSlideObj.StartSlideIn(
			SlideFadeObject.STYLE.LEFT, 
			0.4f,0.0f,
			delegate () {
			}
		);

		// The list UI must exist before SetItemListUI, which hands mUITopObject to the sort
		// window.
		mUITopObject = ItemScene.Instance.CreateEvolveListUI();
		FTBSUtility.SetUIPageTitle(mUITopObject, "MENU_ITEM_EVOLVE_TITLE", ClickBackBtn);
		SetItemListUI();

		ItemScene.Instance.UIFrameIn(mUITopObject);
		AppManager.ResetMoveLavel();
        AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_ITEM_EVOLVE2_ITEM_LIST"));

		// The normal button is looked up and bound on every open; assigning onClickEvent replaces
		// any earlier handler instead of adding a second one.
		mNormalBtn = FTBSUtility.FindObject(this.gameObject, "btn1").GetComponent<UIButtonOnClick>();

		mNormalBtn.onClickEvent = ClickNormalBtn;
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
	
	// ヘッダーのソート枠設定
	void SetItemListUI()
	{
		// ソート
		string[] reset_parts = new string[]{"SORT_KIND"};
		// 引数２→所有アイテムリスト＋属性（シリアルナンバー降順）
		// 引数３→ソート方法設定 
		mSortWindow.Init(mUITopObject, ItemDataManager.Instance.GetHaveInfo(ITEM_KIND.MATERIAL, false, 200013, 0), 0, true, reset_parts,
			GetSortComparFunc, delegate () {
				InitItemList();
			});
	}

	// 個々のアイテムリストのソートロジック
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
		List<ItemDataManager.HaveInfo> ehinf = mSortWindow.SortList;
		
		int ehnum = ehinf.Count;
		
		// スクロールリスト制御オブジェクトのセットアップ
		ItemScene.Instance.EvolveListUI.SetBaseClip();
		// The first and third arguments are the same count; the second is -1, where the magic book
		// page passes the player's item limit.
		ItemScene.Instance.EvolveListUI.Setup(ehinf.Count, -1, ehnum, this.mUIScrlItem,
		(GameObject obj) => {
			// アイテムをクリックした時のコールバック
			ClickItemIcon(obj);
			
		}, (GameObject item_obj, int index) => {
			
			ItemIcon icon = null;
			
			// 取得アイテム世なしの場合
			if(ehinf.Count == 0) {
				return;  // 通常あり得ないケース
			}
			
			int idx = (index);
			// index is used directly, so it must stay within the sorted list that was current when
			// Setup ran.
			LordaNia.CGameClientProtocol.ItemInfo inf = ehinf[idx].inf;
			ItemData dat = ehinf[idx].dat;
			
			// 	※貰えるもの表示ではすべて有効
				bool enable = true;
			
			icon = ItemDataManager.SetupIcon(inf, item_obj);
			// The display type is the one that GetSortComparFunc last set, which is NONE.
			icon.SetDispValType(this.ItemIconDispValType, false);
			
			// 非活性の場合（※）
			if(enable == false) {
				icon.SetDisable();
			}
		});
	}

	// ソート方法をハンドリングするデリゲート
	System.Func<ItemDataManager.HaveInfo, ItemDataManager.HaveInfo, bool> GetSortComparFunc()
	{
		// 右上表示属性クリア
		ItemIconDispValType = ItemIcon.DispValType.NONE;
		
		return (a, b) => {
			// True when a comes before b: BookId 5 against 8 gives true, so the list runs in
			// ascending BookId order.
			return (a.dat.BookId < b.dat.BookId);
		};
	}

	public void ClickBackBtn(GameObject obj)
	{
		ItemScene.Instance.UIFrameOut(this.mUITopObject, () => {
			ItemScene.Instance.SetState(ItemScene.STATE.MENU_TOP);
		});
	}

	// アイテムのクリックハンドラ
	void ClickItemIcon(GameObject obj)
	{
		// ※現在はポップアップを使用
		// （アイテムが0個の場合はクリックできないが、setIndexのチェックは行っているため大丈夫）

		// クリックアイテムのインデックスを取得
		int idx = EvolveListUI.GetClickIdx(obj);
		ItemDataManager.HaveInfo inf = this.mSortWindow.SortList[idx];
		
		// ポップが使用可能か否かはスクロールアイテム側で判定
		ItemIcon itemIcon = obj.GetComponent<ItemIcon>();
		
		// New状態の場合
		ItemWindow.OPEN_FLAG flag = (ItemWindow.OPEN_FLAG)(itemIcon.IsNewActive() ? 1 : 0);
		
		// The close callback returns true every time.
		ItemWindow.Instance.Open(ItemScene.Instance.UIRootObject, inf, delegate() {
			return true;
		}, flag);
	}

    public void ClickNormalBtn(GameObject obj) 
	{
		// Goes back to the first evolve page once the frame has slid out.
		ItemScene.Instance.UIFrameOut(this.mUITopObject, delegate () {
			ItemScene.Instance.SetState (ItemScene.STATE.MENU_EVOLVE);
		});
	}
}
