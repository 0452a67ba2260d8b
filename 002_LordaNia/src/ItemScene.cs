/*
 * Runs the item scene as a state machine in which each state opens one page of an ItemTop object
 * created at wake-up. Awake builds the base and top UI from prefabs, registers one state for each
 * STATE value below SIZEOF and enters StartState. Update advances the machine every frame, and
 * pages call SetState to move between menus. UIFrameIn and UIFrameOut slide a page's title and
 * main area while blocking buttons, and the send and recv methods track pending item use and sell
 * requests with two public flags.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using static LordaNia.CGameClientProtocol;
using SydeRel;


public class ItemScene : MonoBehaviour 
{

	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so Instance is null before Awake runs and after the
	/// scene is destroyed.
	/// </summary>
	private static ItemScene mInstance;

	CStateManager<ItemScene> mFSM;

	GameObject mUIRootObj = null;
	GameObject mUIBaseObj = null;
	ItemTop mItemTop = null;
	public int ItemClickIdx;

	SlideFadeObject mTopSlideObj = null;
	SlideFadeObject mMenuSlideObj = null;

	/// <summary>
	/// Each flag is false from its send until the reply has been handled; for the three max-value
	/// use errors it stays false until the player dismisses the message window.
	/// </summary>
	public bool isDone_recv_item_use_r = true;
	public bool isDone_recv_item_sell_r = true;

	public enum STATE {
		NONE = 0,
		MENU_START,
		MENU_TOP,
		MENU_MAGIC_BOOK,
		MENU_SPECIAL_ITEM,
		MENU_EVOLVE,
		MENU_SELL,
		MENU_EVOLVE2,
		MENU_END,
		
		/// <summary>
		/// SIZEOF equals the number of states and sizes the state machine's table.
		/// </summary>
		SIZEOF,
	}

	/// <summary>
	/// Read once in Awake and then reset to MENU_START, so a value set before the scene loads
	/// applies to that one load only.
	/// </summary>
	public static STATE StartState = STATE.MENU_START;
	
	//=====================
	// プロパティ
	//=====================
	public static ItemScene Instance {
		get { return mInstance; }
	}

	public GameObject UIRootObject {
		get { return mUIRootObj; }
	}

	public IconListUI ItemListUI { get; private set; }
	public EvolveListUI EvolveListUI { get; private set; }

	void Awake () 
	{
		mInstance = this;
		mUIRootObj = FTBSUtility.FindObject(this.gameObject, "UIRoot");
		
		// ベースUIの生成
		mUIBaseObj = FTBSUtility.createUIGameObject(mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/ItemUI/ItemUI_Base.prefab");
		GameObject _ItemTopObj	= FTBSUtility.createUIGameObject(mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/ItemUI/ItemUI_Top.prefab");

		// ItemTop holds the page components that the Open*Menu methods call into.
		mItemTop = _ItemTopObj.AddComponent<ItemTop>();

		mFSM = new CStateManager<ItemScene>(this, (int)STATE.SIZEOF);

		mFSM.add((int)STATE.NONE, new ItemScene_None());
		mFSM.add((int)STATE.MENU_START, new ItemScene_Start());
		mFSM.add((int)STATE.MENU_TOP, new ItemScene_Top());
		mFSM.add((int)STATE.MENU_MAGIC_BOOK, new ItemScene_MagicBook());
		mFSM.add((int)STATE.MENU_SPECIAL_ITEM, new ItemScene_SpecialItem());
		mFSM.add((int)STATE.MENU_EVOLVE, new ItemScene_Evolve());
		mFSM.add((int)STATE.MENU_SELL, new ItemScene_Sell());
		mFSM.add((int)STATE.MENU_EVOLVE2, new ItemScene_Evolve2());
		mFSM.add((int)STATE.MENU_END, new ItemScene_End());

		// With the default StartState, ItemScene_Start's begin sets MENU_TOP, so the scene ends up
		// on the top menu.
		SetState(StartState);
	
		StartState = STATE.MENU_START;
	}

	void Update () 
	{	
		mFSM.update();
	}

	void OnDestroy ()
	{
		mInstance = null;
	}

	public void OpenTopMenu()
	{
		mItemTop.OpenMenu();
	}

	public void OpenMagicBookMenu()
	{
		mItemTop.ItemMagicBookMenu.OpenMenu();
	}

	public void OpenSpecialItemMenu()
	{
		mItemTop.ItemSpecialItemMenu.OpenMenu();
	}

	public void OpenEvolveMenu()
	{
		mItemTop.ItemEvolveMenu.OpenMenu();
	}

	public void OpenSellMenu()
	{
		mItemTop.ItemSellMenu.OpenMenu();
	}

	public void OpenEvolve2Menu()
	{
		mItemTop.ItemEvolve2Menu.OpenMenu();
	}

	public void CloseTopMenu()
	{
		AppManager.LoadLevel("QuestScene");
	}

	public void SetState(STATE state)
	{
		mFSM.setState((int)state);
	}

	//===============
	// 汎用制御
	//================
	public void UIFrameIn (GameObject ui_gobj)
	{
		// The slide objects found here are kept in fields and reused by UIFrameOut, so a page must
		// be framed in before it can be framed out.
		mTopSlideObj  = FTBSUtility.FindObject(ui_gobj, "PageTitle").SafeGetComponent<SlideFadeObject>();
		mMenuSlideObj = FTBSUtility.FindObject(ui_gobj, "MainRoot").SafeGetComponent<SlideFadeObject>();
		
		mTopSlideObj.StartSlideIn(
			SlideFadeObject.STYLE.RIGHT, 
			0.4f,0.0f,
			delegate () {
				UIButtonOnClick.SetAllActive(true);
			}
		);
		
		mMenuSlideObj.StartSlideIn(
			SlideFadeObject.STYLE.LEFT, 
			0.4f,0.0f,
			null
		);

		// Buttons are disabled after both slides start and are re-enabled only by the title
		// slide's completion callback.
		UIButtonOnClick.SetAllActive(false);
	}

	//===============
	// 汎用制御
	//================
	public void UIFrameOut (GameObject ui_gobj, Action onEnd)
	{
		UIButtonOnClick.SetAllActive(false);

		mTopSlideObj.StartSlideOut(
			SlideFadeObject.STYLE.LEFT,
			0.4f,0.0f,
			delegate() {
				// The page object is hidden before onEnd runs, so the next state starts with it
				// inactive.
				ui_gobj.SetActive(false);
				
				onEnd.Call();
			}
		);
		
		mMenuSlideObj.StartSlideOut(
			SlideFadeObject.STYLE.RIGHT,
			0.4f,0.0f,
			null
		);
	}

	/**************************************************
	 * アイテム一覧ページのUI生成
	 */
	public GameObject CreateItemListUI()
	{
		// The list helper is created once and reused, while Create runs on every call.
		if(ItemListUI == null) {
			ItemListUI = new IconListUI();
		}
		return ItemListUI.Create(this.mUIRootObj);
	}

	/**************************************************
	 * アイテム進化ページのUI生成
	 */
	public GameObject CreateEvolveListUI()
	{
		if(EvolveListUI == null) {
			EvolveListUI = new EvolveListUI();
		}
		return EvolveListUI.Create(this.mUIRootObj);
	}

	/*****************************
	 * アイテム使用通信
	 */
	public void send_item_use(ulong id)
	{
		NetworkManager.Instance.Protocol.send_item_use(id);
		// The flag drops after sending, and recv_item_use_r raises it again.
		isDone_recv_item_use_r = false;
	}

	public void recv_item_use_r(CJsonRecvParamItemUseR param)
	{
		// Each max-value error shows a message and raises the flag only from the window's
		// callback; any other result raises it at once.
		if(param.getResult() == RESULT_CODE.ERROR_PLAYER_STAMINA_IS_MAX){
			SystemWindow window = new SystemWindow();
			window.Open(string.Empty, StringManager.Instance.GetString("ITEM_USE_ERROR_STAMINA_MAX"), 
				()=>
				{
					isDone_recv_item_use_r = true;
					return true;	
				}
			);
		}
		else if(param.getResult() == RESULT_CODE.ERROR_PLAYER_RAID_POINT_IS_MAX){
			SystemWindow window = new SystemWindow();
			window.Open(string.Empty, StringManager.Instance.GetString("ITEM_USE_ERROR_RAID_POINT_MAX"), 
				()=>
				{
					isDone_recv_item_use_r = true;
					return true;	
				}
			);	
		}
		else if(param.getResult() == RESULT_CODE.ERROR_PLAYER_MAGIC_POINT_IS_MAX){
			SystemWindow window = new SystemWindow();
			window.Open(string.Empty, StringManager.Instance.GetString("ITEM_USE_ERROR_MAGIC_POINT_MAX"), 
				()=>
				{
					isDone_recv_item_use_r = true;
					return true;	
				}
			);
		}
		else{
			isDone_recv_item_use_r = true;
		}
	}

	/*****************************
	 * アイテムをまとめて売却する通信
	 */
	public void send_item_sell(ulong[] id)
	{
		List<ItemSellInfo> _itemsell = new List<ItemSellInfo>();
		// Each id becomes its own entry with amount 1, so ids {7, 7} send two entries rather than
		// one entry with amount 2.
		foreach(ulong idx in id){
			ItemSellInfo par = new ItemSellInfo();
			par.item_uniqid = idx;
			par.amount = 1;
			_itemsell.Add(par);
		}
		NetworkManager.Instance.Protocol.send_item_sell(_itemsell.ToArray());
		isDone_recv_item_sell_r = false;
	}

	public void recv_item_sell_r(CJsonRecvParamItemSellR param)
	{
		// The sell reply only clears the pending flag, whatever its result.
		isDone_recv_item_sell_r = true;
	}

	private class ItemScene_None : IState<ItemScene>
	{
		public void begin(ItemScene that)
		{
		}
		
		public void update(ItemScene that)
		{
		}
		
		public void end(ItemScene that)
		{
		}
	}

	private class ItemScene_Start : IState<ItemScene>
	{
		public void begin(ItemScene that)
		{
			// This state moves straight on to the top menu.
			that.SetState(STATE.MENU_TOP);
		}
		
		public void update(ItemScene that)
		{
		}
		
		public void end(ItemScene that)
		{
		}
	}

	private class ItemScene_Top : IState<ItemScene>
	{
		public void begin(ItemScene that)
		{
			that.OpenTopMenu();
		}
		
		public void update(ItemScene that)
		{
		}
		
		public void end(ItemScene that)
		{
		}
	}

	private class ItemScene_MagicBook : IState<ItemScene>
	{
		public void begin(ItemScene that)
		{
			that.OpenMagicBookMenu();
		}
		
		public void update(ItemScene that)
		{
		}
		
		public void end(ItemScene that)
		{
		}
	}
	
	private class ItemScene_SpecialItem : IState<ItemScene>
	{
		public void begin(ItemScene that)
		{
			that.OpenSpecialItemMenu();
		}
		
		public void update(ItemScene that)
		{
		}
		
		public void end(ItemScene that)
		{
		}
	}

	private class ItemScene_Evolve : IState<ItemScene>
	{
		public void begin(ItemScene that)
		{
			that.OpenEvolveMenu();
		}
		
		public void update(ItemScene that)
		{
		}
		
		public void end(ItemScene that)
		{
		}
	}

	private class ItemScene_Sell : IState<ItemScene>
	{
		public void begin(ItemScene that)
		{
			that.OpenSellMenu();
		}
		
		public void update(ItemScene that)
		{
		}
		
		public void end(ItemScene that)
		{
		}
	}

	private class ItemScene_Evolve2 : IState<ItemScene>
	{
		public void begin(ItemScene that)
		{
			that.OpenEvolve2Menu();
		}
		
		public void update(ItemScene that)
		{
		}
		
		public void end(ItemScene that)
		{
		}
	}

	private class ItemScene_End : IState<ItemScene>
	{
		public void begin(ItemScene that)
		{
			// Leaving the item scene loads QuestScene.
			that.CloseTopMenu();
		}
		
		public void update(ItemScene that)
		{
		}
		
		public void end(ItemScene that)
		{
		}
	}

}
