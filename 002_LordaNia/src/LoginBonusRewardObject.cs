/*
 * Displays one day of the login calendar. SetData writes the day count, shows a character or item
 * icon from the first entry of the item set, and shows the get sprite only when the day counts as
 * received. SetLwfGet plays the get effect, which Awake creates as a hidden child, together with
 * the get sound. LoginBonus calls it for today's entry after its slide-in.
 */
using UnityEngine;
using System.Text;
using LordaNia;

using SydeRel;

public class LoginBonusRewardObject : MonoBehaviour
{
	/// <summary>
	/// 取得スプライト
	/// </summary>
	private UISprite mGetSpr;

	/// <summary>
	/// ラベル
	/// </summary>
	private UILabelCustom mNumberLabel;

	/// <summary>
	/// キャラアイコン
	/// </summary>
	private GameObject mCharaIcon;
	
	/// <summary>
	/// アイテムアイコン
	/// </summary>
	private GameObject mItemIcon;
	
	/// <summary>
	/// エフェクト
	/// </summary>
	private UILWFObject mLwf;
	
	
	void Awake()
	{
		mGetSpr = FTBSUtility.FindObject( this.gameObject, "GetSprite" ).GetComponent<UISprite>();
		mNumberLabel = FTBSUtility.FindObject( this.gameObject, "NumberLabel" ).GetComponent<UILabelCustom>();
		
		mCharaIcon = FTBSUtility.FindObject( this.gameObject, "CharaIconSmall" );
		mItemIcon = FTBSUtility.FindObject( this.gameObject, "ItemIconSmall" );
		
		GameObject lwfObj = NGUITools.AddChild( this.gameObject, LoginBonusScene.Instance.LwfWidgetPrefab );
		mLwf = lwfObj.GetComponent<UILWFObject>();
		mLwf.SetLwfResouce( "AssetBundleData/Scene/Home/LWF/LoginBonus/login_bonus_get.lwfdata/login_bonus_get", Vector3.zero, 15 );
		lwfObj.SetActive(false);
	}
	
	/// <summary>
	/// データをセット.
	/// </summary>
	public void SetData( uint number, bool is_get, MasterItemSetData itemData )
	{

		// The day count fills LOGIN_BONUS_LABEL_DAY, so a reward set for day 5 shows 5.
		mNumberLabel.text = string.Format( StringManager.Instance.GetString( "LOGIN_BONUS_LABEL_DAY" ), number );


		MasterItemSetData.ItemSetData itemSetData = itemData.mData[0];
		
		if( itemSetData.mProductType == PRODUCT_KIND.UNIT ){
			// キャラ
			mItemIcon.SetActive( false );
			mCharaIcon.SetActive( true );
			
			// Unit icons are set up directly from the product id, without the level values.
			UnitIcon unitIcon = UnitDataManager.SetupIcon( itemSetData.mProductId, mCharaIcon );
		} else {
			// アイテム
			mItemIcon.SetActive( true );
			mCharaIcon.SetActive( false );
			
			ItemIcon itemIcon = ItemDataManager.SetupIcon( itemSetData.mProductId, mItemIcon );
			// Item icons show the set's count. The money, billing coin and friend point kinds also
			// get their currency or asset marker.
			itemIcon.SetHaveNum( itemSetData.mCount );
			// アイテム名取得
			if( itemSetData.mProductType == PRODUCT_KIND.MONEY ){
				// セーブルコイン
				itemIcon.SetMoney( MONEY_TYPE.FREE );
			} else if( itemSetData.mProductType == PRODUCT_KIND.BILLING ){
				// プレシャスコイン
				itemIcon.SetMoney( MONEY_TYPE.BILLING );
			} else if( itemSetData.mProductType == PRODUCT_KIND.POINT ){
				// フレポ
				itemIcon.SetAsset( ASSETS_KIND.POINT_FRIEND );
			}
		}

		// LoginBonus passes is_get as count below login_count, so today's entry is left unmarked
		// here.
		mGetSpr.gameObject.SetActive( is_get );
	}
	
	/// <summary>
	/// 演出
	/// </summary>
	public void SetLwfGet()
	{
		// The effect object stays hidden after Awake until this call activates and plays it.
		mLwf.SetActive( true );
		mLwf.play();
		
		CSoundManager.PlaySe( LoginBonus.SE_GET_REWARD );
	}
}
