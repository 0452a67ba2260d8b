/*
 * Opens the item shop. Open creates the shop UI once under "UIRoot" and requests the lineup. The
 * lineup reply stores the list, the get-list reply opens the menu with the stored callback and
 * fade flag, and buy replies go to the shop component as a success or a failure. Open must run
 * before any reply, because the handlers call into the component it creates.
 */
using System;
using UnityEngine;
using LordaNia;

public class ItemShopManager : SydeRel.SingletonTemplate<ItemShopManager> 
{
	private const string PATH =  "AssetBundleData/Common/OnMemory/Prefab/UI/ShopUI_ItemShop.prefab";

	private ShopItemShop mItemShop = null;
	private Action mCloseEndAct;
	private Action mShopCloseEndAct;
	private bool mFadeOn;

	public CGameClientProtocol.ItemShopLineupInfo[]  mItemShopLineupInfo;

	/// <summary>
	/// Creates the prefab only while mItemShop is null, so repeated Open calls keep using one
	/// component.
	/// </summary>
	private void Create()
	{
		if( mItemShop == null ){
			GameObject obj = GameObject.Find( "UIRoot" );
			GameObject ins = FTBSUtility.createUIGameObject( obj , PATH );

		    mItemShop = ins.AddComponent<ShopItemShop>();
		}
	}
	
	public void Open( Action shopCloseEndAct = null, Action closeEndAct = null, bool fadeOn = false )
	{
		mShopCloseEndAct = shopCloseEndAct;
		mCloseEndAct = closeEndAct;
		mFadeOn = fadeOn;

		Create();

		SydeRel.CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_item_shop_lineup_get_list();
	}

	public void recv_item_shop_lineup_get_list_r( CGameClientProtocol.CJsonRecvParamItemShopLineupGetListR  param )
	{
		mItemShop.OpenMenu( mShopCloseEndAct, mFadeOn );
	}

	public void recv_item_shop_lineup_list_r( CGameClientProtocol.CJsonRecvParamItemShopLineupListR  param )
	{
		mItemShopLineupInfo = param.item_shop_lineup_info;
	}

	public void recv_item_shop_buy_r( CGameClientProtocol.CJsonRecvParamItemShopBuyR param )
	{
		// Any nonzero result is treated as a failed purchase.
		if( param.result != 0 ){
			// 購入に失敗しました
			mItemShop.Buy_Failed( param );
		}else{
			mItemShop.Buy_Success( param );
		}
	}

}
