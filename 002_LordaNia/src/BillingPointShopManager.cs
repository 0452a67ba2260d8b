/*
 * Runs the billing-point shop. Open and OpenFromOther first check the player's birth year-month:
 * if it is unset they hand off to BillingLimitManager, and otherwise they build the shop UI once
 * and ask the server for product info. The server's replies arrive through the recv_* methods.
 * These open the menu, store the product list, persist the transaction id in GameSaveData, and
 * finish a deposit by showing a result window and clearing that saved id. SendBillingDeposit reads
 * the saved id back, reports progress steps to the server, parses the purchase JSON and sends the
 * Android deposit request.
 */
using System;
using UnityEngine;
using LordaNia;
using SydeRel;
using BillingLibrary;

public class BillingPointShopManager : SydeRel.SingletonTemplate<BillingPointShopManager>
{
	/// <summary>
	/// Prefab that Create instantiates under the scene object named "UIRoot".
	/// </summary>
	private const string PATH =  "AssetBundleData/Common/OnMemory/Prefab/UI/ShopUI_BillingPoint.prefab";

	/// <summary>
	/// Stays null until Create runs, and the recv_* handlers that call into it assume Open has
	/// already run.
	/// </summary>
	private ShopBillingPoint mBillingPoint = null;
	private Action mCloseEndAct;
	private Action mShopCloseEndAct;
	private bool mFadeOn;

	/// <summary>
	/// Written only by recv_billing_product_info_r, so it holds whatever the latest reply carried.
	/// </summary>
	public CGameClientProtocol.ProductInfo[] mProductInfo;


	/// <summary>
	/// Instantiates the prefab at most once per manager; later calls keep using the same
	/// ShopBillingPoint component.
	/// </summary>
	private void Create()
	{
		if( mBillingPoint == null ){
			GameObject obj = GameObject.Find( "UIRoot" );
			GameObject ins = FTBSUtility.createUIGameObject( obj , PATH );

			mBillingPoint = ins.AddComponent<ShopBillingPoint>();
		}
	}

	/// <summary>
	/// The callbacks and fade flag are kept in fields because the menu opens later, in
	/// recv_billing_get_product_info_r, not here.
	/// </summary>
	public void Open( Action shopCloseEndAct = null, Action closeEndAct = null, bool fadeOn = false )
	{
		mShopCloseEndAct = shopCloseEndAct;
		mCloseEndAct = closeEndAct;
		mFadeOn = fadeOn;

		// A null or empty birth year-month sends the player into BillingLimitManager's entry flow
		// instead; no shop UI is created and no request is sent.
		if( SingletonTemplate< PlayerData >.Instance.BirthYearMonth == null   ||   SingletonTemplate< PlayerData >.Instance.BirthYearMonth == string.Empty ){
			BillingLimitManager.Instance.SetCallBack( shopCloseEndAct, closeEndAct, fadeOn );
			BillingLimitManager.Instance.OpenLimitEntry( closeEndAct );
		}else{
			Create();

			int iamPayForJapan = 2;

			CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_billing_get_product_info( iamPayForJapan );
		}
	}

	/// <summary>
	/// Follows the same steps as Open, passing the literal 2 directly instead of through a named
	/// local.
	/// </summary>
	public void OpenFromOther( Action shopCloseEndAct = null, Action closeEndAct = null, bool fadeOn = false )
	{
		mShopCloseEndAct = shopCloseEndAct;
		mCloseEndAct = closeEndAct;
		mFadeOn = fadeOn;

		if( SingletonTemplate< PlayerData >.Instance.BirthYearMonth == null   ||   SingletonTemplate< PlayerData >.Instance.BirthYearMonth == string.Empty ){
			BillingLimitManager.Instance.SetCallBack( shopCloseEndAct, closeEndAct, fadeOn );
			BillingLimitManager.Instance.OpenLimitEntry( closeEndAct );
		}else{
			Create();

			CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_billing_get_product_info( 2 );
		}
	}

	/// <summary>
	/// Reply to the product-info request sent by Open; it opens the menu with the stored shop-close
	/// callback and fade flag.
	/// </summary>
	public void recv_billing_get_product_info_r( CGameClientProtocol.CJsonRecvParamBillingGetProductInfoR  param )
	{
		mBillingPoint.OpenMenu( mShopCloseEndAct, mFadeOn );
	}

	public void recv_billing_product_info_r( CGameClientProtocol.CJsonRecvParamBillingProductInfoR  param )
	{
		mProductInfo = param.product_info;
	}

	public void recv_billing_get_trans_id_r( CGameClientProtocol.CJsonRecvParamBillingGetTransIdR param )
	{
		// Result 54 shows BillingLimitManager's buy-error window and bypasses the shop component;
		// every other result is forwarded to it.
		if( param.result == 54 ){
			BillingLimitManager.Instance.OpenLimitBuyError( null );
		}else{
			// 正常時の処理
			mBillingPoint.recv_billing_get_trans_id_r( param );
		}
	}

	public void recv_billing_trans_id_r( CGameClientProtocol.CJsonRecvParamBillingTransIdR param )
	{
		// The id is saved at once as a decimal string so that SendBillingDeposit can read it back
		// later.
		uint trans_id = param.billing_trans_id;
		GameSaveData.GetBillingData().billing_trans_id = trans_id.ToString();
		GameSaveData.SaveBillingData();
	}
	
	/// <summary>
	/// Any nonzero result shows the error text. In both cases the saved transaction id is then
	/// cleared and saved, the receipt is destroyed and all buttons are re-enabled.
	/// </summary>
	public void recv_billing_deposit_ios_r( CGameClientProtocol.CJsonRecvParamBillingDepositIosR param )
	{
		SystemWindow systemWindow = new SystemWindow();
		if( param.result != 0 ){
			systemWindow.Open( string.Empty, SingletonTemplate<StringManager>.Instance.GetString( "SHOP_BILLING_POINT_DEPOSIT_ERROR" ), ()=>{return true;} );
		}else{
			systemWindow.Open( string.Empty, SingletonTemplate<StringManager>.Instance.GetString( "SHOP_BILLING_POINT_DEPOSIT_SUCCESS" ), ()=>{return true;} );
		}

		GameSaveData.GetBillingData().billing_trans_id = string.Empty;
		GameSaveData.SaveBillingData();

		BillingLibrary.BillingManager.ReceiptDestroy();

		UIButtonOnClick.SetAllActive( true );

	}

	/// <summary>
	/// Same completion sequence as the iOS handler: result window, cleared transaction id, receipt
	/// destroyed, buttons re-enabled.
	/// </summary>
	public void recv_billing_deposit_android_r( CGameClientProtocol.CJsonRecvParamBillingDepositAndroidR param )
	{
		SystemWindow systemWindow = new SystemWindow();
		if( param.result != 0 ){
			systemWindow.Open( string.Empty, SingletonTemplate<StringManager>.Instance.GetString( "SHOP_BILLING_POINT_DEPOSIT_ERROR" ), ()=>{return true;} );
		}else{
			systemWindow.Open( string.Empty, SingletonTemplate<StringManager>.Instance.GetString( "SHOP_BILLING_POINT_DEPOSIT_SUCCESS" ), ()=>{return true;} );
		}

		GameSaveData.GetBillingData().billing_trans_id = string.Empty;
		GameSaveData.SaveBillingData();

		BillingLibrary.BillingManager.ReceiptDestroy();

		UIButtonOnClick.SetAllActive( true );
	}

	/// <summary>
	/// Same completion sequence as the other deposit handlers, for the Amazon reply.
	/// </summary>
	public void recv_billing_deposit_android_amazon_r(CGameClientProtocol.CJsonRecvParamBillingDepositAndroidAmazonR param)
	{
		SystemWindow systemWindow = new SystemWindow();
		if (param.result != 0)
		{
			systemWindow.Open(string.Empty, SingletonTemplate<StringManager>.Instance.GetString("SHOP_BILLING_POINT_DEPOSIT_ERROR"), () => { return true; });
		}
		else {
			systemWindow.Open(string.Empty, SingletonTemplate<StringManager>.Instance.GetString("SHOP_BILLING_POINT_DEPOSIT_SUCCESS"), () => { return true; });
		}

		GameSaveData.GetBillingData().billing_trans_id = string.Empty;
		GameSaveData.SaveBillingData();

		BillingLibrary.BillingManager.ReceiptDestroy();

		UIButtonOnClick.SetAllActive(true);
	}


	/// <summary>
	/// res is JSON text expected to parse into AndroidBillingData; trans_id stays 0 whenever the
	/// saved id cannot be parsed.
	/// </summary>
	public void SendBillingDeposit( string res )
	{
		uint trans_id = 0;

		//トランザクションID取得
		//数字に変換できない文字を除外する。
		string trans_sub = GameSaveData.GetBillingData().billing_trans_id;
		string trans_id_str = null;
		// Keeps only the digits and '-' from the saved id, one character at a time; for example
		// "12a3" becomes "123".
		for( int i = 0; i < trans_sub.Length; i++ ){
			string temp = trans_sub.Substring( i, 1 );
			string result = null;
			if( temp == "0" ){
				result = "0";
			}else if( temp == "1" ){
				result = "1";
			}else if( temp == "2" ){
				result = "2";
			}else if( temp == "3" ){
				result = "3";
			}else if( temp == "4" ){
				result = "4";
			}else if( temp == "5" ){
				result = "5";
			}else if( temp == "6" ){
				result = "6";
			}else if( temp == "7" ){
				result = "7";
			}else if( temp == "8" ){
				result = "8";
			}else if( temp == "9" ){
				result = "9";
			}else if( temp == "-" ){
				result = "-";
			}

			if( result != null ){
				if( trans_id_str == null ){
					trans_id_str = result;
				}else{
					trans_id_str += result;
				}
			}
		}
		try{
			// If no character was kept, the raw string is parsed instead. A FormatException is
			// swallowed and leaves trans_id at 0, which is then sent in the step and deposit
			// calls.
			if( trans_id_str == null ){
				trans_id = uint.Parse( trans_sub );
			}else{
				trans_id = uint.Parse( trans_id_str );
			}
		}catch( System.FormatException ){
		}

		// The whole res text goes to the server in a billing step before any parsing.
		CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_billing_step( trans_id, "SendBillingDeposit:Android:" + res );

		BillingPointShopManager.AndroidBillingData aad = null;
		// Any exception while parsing sends a parse-error step and shows BILLING_EXCEPTION_ERROR_1
		// with <transid> replaced by the id. aad stays null in that case, so the worknull step
		// below is sent as well.
		try{
			aad = CJSONDataManager.parseJSONData< BillingPointShopManager.AndroidBillingData >( res );
		}catch {
			CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_billing_step( trans_id, "SendBillingDeposit:Android:jsonparseerror" );

			SystemWindow systemWindow = new SystemWindow();
			string message = SingletonTemplate<StringManager>.Instance.GetString( "BILLING_EXCEPTION_ERROR_1" );
			message = message.Replace("<transid>", trans_id.ToString() );
			systemWindow.Open( string.Empty, message, ()=>{return true;} );
		}

		if( aad == null ){
			CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_billing_step( trans_id, "SendBillingDeposit:Android:worknull" );
		}else{
			// The deposit request is sent only when parsing produced an object.
			CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_billing_deposit_android(
				trans_id,					// トランザクションID
				aad.purchaseInfo,			// レシート情報
				aad.signature				// 署名
			);

		}
	}

	/// <summary>
	/// Shape that SendBillingDeposit parses res into; both fields start as empty strings.
	/// </summary>
	public class AndroidBillingData
	{
		public string signature = string.Empty;
		public string purchaseInfo = string.Empty;
	}

	public class IOSBillingData
	{
		public string result = string.Empty;
		public string receiptData = string.Empty;
	}

	public class AmazonBillingData
	{
		public string amazonUserID = string.Empty;
		public string receiptID = string.Empty;
	}
}
