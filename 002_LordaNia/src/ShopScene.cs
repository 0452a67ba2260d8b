/*
 * Drives the shop screen through a small state machine. Awake builds the UI base, registers one
 * state object per STATE value, loads the lineup, effect and item-lineup managers, and enters
 * MENU_START, which moves straight to MENU_RECV_WAIT and sends the lineup request. The reply
 * handler recv_shop_lineup_get_list_r then opens either the top menu or the billing-point shop,
 * depending on the static flag set by LoadShopScene_BillingFirst. The top, billing and item-shop
 * states set help text on entry and reset it on exit, and both sub-shops return to MENU_TOP from
 * either of their callbacks. ShopTop's Awake reads mShopLineupInfo, so recv_shop_lineup_list_r
 * must fill it before the top state first runs.
 */
using UnityEngine;
using SydeRel;
using static LordaNia.CGameClientProtocol;

public class ShopScene : CSingletonMonoBehaviour<ShopScene> {
	//FSM
	public enum STATE
	{			
		NONE = 0,		
		MENU_START,
		MENU_RECV_WAIT,
		MENU_TOP,
		MENU_BILLING_SHOP,
		MENU_ITEM_SHOP,
		MENU_END,
		SIZEOF,
	}	
	/// <summary>
	/// Each state is stored at the int value of its STATE, and SIZEOF is the capacity. A new state
	/// must go before SIZEOF and be registered in Awake.
	/// </summary>
	private CStateManager<ShopScene> mFSM;
	
	// 他クラスに公開するオブジェクト類
	private GameObject mUIRootObj{get; set;}
	private GameObject mUIBaseObj;
	//シーン上のオブジェクト
	public ShopTop mShopTop;
	public ShopBillingPoint mBillingPoint;
	public ShopItemShop mItemShop;
	// 公開用データ
	public ShopLineupInfo[] mShopLineupInfo;
	
	/// <summary>
	/// Static so that it survives the scene load started by LoadShopScene_BillingFirst. It is read
	/// and cleared once in recv_shop_lineup_get_list_r.
	/// </summary>
	public static bool openBillingPointFirst = false;
	
	public GameObject UIRootObj{get{return mUIRootObj;} }

	///////////////////////////////////////////////////////////////////////////////////////
	// ステートマシン
	// ステート：なし
	private class ShopScene_None: IState<ShopScene>
	{
		public void begin(ShopScene that){}
		public void update(ShopScene that){}			
		public void end(ShopScene that){}			
	}
	//ステート
	private class ShopScene_Start: IState<ShopScene>
	{
		public void begin(ShopScene that)
		{
			// Start has no work of its own; entering it moves straight on to waiting for the
			// lineup reply.
			that.SetState(STATE.MENU_RECV_WAIT);
		}
		public void update(ShopScene that){}			
		public void end(ShopScene that){}			
	}
	//ステート
	private class ShopScene_RecvWait: IState<ShopScene>
	{
		public void begin(ShopScene that)
		{
			// Requests the lineup with argument 0. The scene stays in this state until
			// recv_shop_lineup_get_list_r changes it.
			NetworkManager.Instance.Protocol.send_shop_lineup_get_list(0);
		}
		public void update(ShopScene that){}			
		public void end(ShopScene that){}				
	}
	//TOP画面
	private class ShopScene_Top: IState<ShopScene>
	{
		public void begin(ShopScene that)
		{
			// The top menu UI is created on first entry and reused when coming back from a
			// sub-shop.
			if(that.mShopTop==null)
			{
				GameObject topObj = FTBSUtility.createUIGameObject(that.UIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/ShopUI/ShopUI_Top.prefab");
				that.mShopTop = topObj.AddComponent<ShopTop>();
			}
			that.mShopTop.OpenMenu();
            AppManager.ResetMoveLavel();
            AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_SHOP_TOP"));
		}
		public void update(ShopScene that){}			
		public void end(ShopScene that){
            AppManager.ResetMoveLavel();
        }
	}
	//金回収ショップ画面
	private class ShopScene_BillingPoint: IState<ShopScene>
	{
		public void begin(ShopScene that)
		{
			// Both callbacks passed to Open return to the top menu, so either way out of the
			// billing shop ends there.
			SingletonTemplate<BillingPointShopManager>.Instance.Open(()=>
			                                                          {
				that.SetState(STATE.MENU_TOP);
			},()=>
			{
				that.SetState(STATE.MENU_TOP);
			});
            AppManager.ResetMoveLavel();
            AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_SHOP_MONEY_BUY"));
		}
		public void update(ShopScene that){}			
		public void end(ShopScene that){
			AppManager.ResetMoveLavel();
		}
	}
	//ステート
	private class ShopScene_End: IState<ShopScene>
	{
		public void begin(ShopScene that)
		{
			that.CloseTopMenu();
		}
		public void update(ShopScene that){}			
		public void end(ShopScene that){}				
	}
	private class ShopScene_ItemShop: IState<ShopScene>
	{
		public void begin(ShopScene that)
		{
			// The item shop follows the same pattern: both of its callbacks return to MENU_TOP.
			SingletonTemplate<ItemShopManager>.Instance.Open(()=>
			                                                          {
				that.SetState(STATE.MENU_TOP);
			},()=>
			{
				that.SetState(STATE.MENU_TOP);
			});
			AppManager.ResetMoveLavel();
            AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_SHOP_ITEM_SHOP"));
		}
		public void update(ShopScene that){}			
		public void end(ShopScene that){
			AppManager.ResetMoveLavel();
		}
	}
	
	// ここから実装部
	// Use this for initialization
	void Awake ()
	{
		// すでにシーン上に存在する場合は削除消滅を行う
		if(this != Instance)
		{
			// Only the registered singleton continues. A duplicate removes its own component and
			// returns before building any UI or state machine.
			Destroy(this);
			return;
		}
		// UIのRootとなるここを探す
		mUIRootObj = FTBSUtility.FindObject(this.gameObject, "UIRoot");
		// UI全体のBaseを生成する
		mUIBaseObj = FTBSUtility.createUIGameObject(mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/ShopUI/ShopUI_Base.prefab");
		
		// ステートマシンを作る
		mFSM = new CStateManager<ShopScene>(this,(int)STATE.SIZEOF);
		// Registration order does not matter, since each state is stored at its enum index.
		mFSM.add((int)STATE.NONE,			new ShopScene_None());
		mFSM.add((int)STATE.MENU_START,		new ShopScene_Start());
		mFSM.add((int)STATE.MENU_RECV_WAIT,	new ShopScene_RecvWait());
		mFSM.add((int)STATE.MENU_TOP,		new ShopScene_Top());
		mFSM.add((int)STATE.MENU_BILLING_SHOP,		new ShopScene_BillingPoint());
		mFSM.add((int)STATE.MENU_ITEM_SHOP,		    new ShopScene_ItemShop());
		mFSM.add((int)STATE.MENU_END,		new ShopScene_End());
		
		// マネージャー類読み込み
		SingletonTemplate<ShopLineupManager>.Instance.Load();
		// These managers are loaded before the first state runs. ShopTop later looks up lineup and
		// append-effect data through them.
		SingletonTemplate<EffectAppendManager>.Instance.Load();
		SingletonTemplate<ItemShopLineupInfoManager>.Instance.Load();
		// ステート設定
		SetState(STATE.MENU_START);
	}
	// Update is called once per frame
	void Update ()
	{
		mFSM.update();
	}
	void OnDestroy()
	{
		// Destroying this component also destroys the whole scene object it sits on.
		Destroy(this.gameObject);
	}
	//遷移情報を外部に見せない
	public void SetState(STATE state)
	{
		mFSM.setState((int)state);
	}
	//外部に公開する遷移
	public void OpenTopMenu()
	{
		SetState(STATE.MENU_TOP);
	}
	public void OpenBillingPoint()
	{
        mBillingPoint.OpenMenu();
	}
	public void CloseTopMenu()
	{
		AppManager.LoadLevel("QuestScene");
	}
    public void recv_shop_lineup_get_list_r(CJsonRecvParamShopLineupGetListR param)
	{
		// A normal entry opens the top menu. The billing-first path opens the billing shop and
		// clears the flag, so the next normal entry shows the top menu again.
		if(!openBillingPointFirst)
		{
			SetState(STATE.MENU_TOP);
		}	
		else
		{
			SetState(STATE.MENU_BILLING_SHOP);
			openBillingPointFirst = false;
		}
	}
    public void recv_shop_lineup_list_r(CJsonRecvParamShopLineupListR param)
	{
		mShopLineupInfo = param.shop_lineup_info;
	}
    public void recv_shop_buy_r(CJsonRecvParamShopBuyR param)
	{
		// A stamina-full error only shows a message. Every other result is passed to ShopTop,
		// which picks the success message for the item last clicked.
		if(param.result == (int)RESULT_CODE.ERROR_PLAYER_STAMINA_IS_MAX)
		{
			SystemWindow window = new SystemWindow();
            window.Open(string.Empty,SingletonTemplate<StringManager>.Instance.GetString("SHOP_STAMINA_FULL"),()=>{
				return true;
			});
		}
		else
		{
			// This relies on Unity's object-to-bool conversion, which is false when the menu was
			// never created or has been destroyed.
			if(mShopTop)
			{
				mShopTop.recv_shop_buy_r();
			}
		}
	}
    public static void LoadShopScene_BillingFirst()
    {
        // The flag is set before the load so that the new scene's lineup reply opens the billing
        // shop first.
        openBillingPointFirst = true;
        AppManager.LoadLevel("ShopScene");

    }

    public void OpenItemShop()
    {
        // アイテムショップ画面を開く
        mItemShop.OpenMenu();
    }
}
