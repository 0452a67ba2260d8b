/*
 * Fills the panel for the reward received today. SetData takes the first entry of an item set and
 * shows either a character icon or an item icon. It then writes a LOGIN_BONUS_LABEL_REWARD_ITEM
 * line with the reward's name and count. LoginBonus hides the inner reward object through
 * SetRewardObjectActive when there is no reward today.
 */
using UnityEngine;
using System.Text;
using LordaNia;

using SydeRel;

public class LoginBonusGetRewardObject : MonoBehaviour
{
	/// <summary>
	/// 取得スプライト
	/// </summary>
	private UISprite mGetSpr;

	/// <summary>
	/// 報酬ラベル
	/// </summary>
	private UILabelCustom mGetRewardLabel;

	/// <summary>
	/// キャラアイコン
	/// </summary>
	private GameObject mCharaIcon;
	
	/// <summary>
	/// アイテムアイコン
	/// </summary>
	private GameObject mItemIcon;
	

	/// <summary>
	/// This child holds the reward display and is hidden when there is no reward today.
	/// </summary>
	private GameObject mRewardObj;

	void Awake()
	{
		mGetSpr = FTBSUtility.FindObject( this.gameObject, "GetSprite" ).GetComponent<UISprite>();
		mGetRewardLabel = FTBSUtility.FindObject( this.gameObject, "GetRewardLabel" ).GetComponent<UILabelCustom>();

		mCharaIcon = FTBSUtility.FindObject( this.gameObject, "CharaIconSmall" );
		mItemIcon = FTBSUtility.FindObject( this.gameObject, "ItemIconSmall" );
		mRewardObj = FTBSUtility.FindObject( this.gameObject, "GetReward" );
	}

	public void SetRewardObjectActive( bool flg ){
		 mRewardObj.SetActive( flg );
	}


	/// <summary>
	/// データをセット.
	/// </summary>
	public void SetData( MasterItemSetData itemData )
	{
		// Only the first entry of the item set is shown.
		MasterItemSetData.ItemSetData itemSetData = itemData.mData[0]; 
			
		if( itemSetData.mProductType == PRODUCT_KIND.UNIT ){
			// キャラ
			mItemIcon.SetActive( false );
			mCharaIcon.SetActive( true );
	
			// A unit is created from the set's product id and level values, and it supplies both
			// the icon and the name used in the label.
			UnitData unitData = UnitDataManager.CreateUnitData( itemSetData.mProductId, itemSetData.mLv, itemSetData.mSpLv, 0, null );
			UnitIcon unitIcon = UnitDataManager.SetupIcon( unitData.Id, mCharaIcon );
			
			string str2 = StringManager.Instance.GetString( "LOGIN_BONUS_LABEL_REWARD_ITEM" );
			mGetRewardLabel.text = string.Format( str2, unitData.Name, itemSetData.mCount  );
		} else {
			// アイテム
			mItemIcon.SetActive( true );
			mCharaIcon.SetActive( false );

			ItemIcon itemIcon = ItemDataManager.SetupIcon( itemSetData.mProductId, mItemIcon );
			// The money, billing coin and friend point kinds use fixed name strings and a currency
			// or asset marker. Any other item takes its name from item data built from the product
			// id.
			itemIcon.SetHaveNum( itemSetData.mCount );
			// アイテム名取得
			if( itemSetData.mProductType == PRODUCT_KIND.MONEY ){
				// セーブルコイン
				itemIcon.SetMoney( MONEY_TYPE.FREE );
				
				string str2 = StringManager.Instance.GetString( "LOGIN_BONUS_LABEL_REWARD_ITEM" );
				mGetRewardLabel.text = string.Format( str2, StringManager.Instance.GetString( "COMMON_MONEYTYPE_1" ), itemSetData.mCount  );

			} else if( itemSetData.mProductType == PRODUCT_KIND.BILLING ){
				// プレシャスコイン
				itemIcon.SetMoney( MONEY_TYPE.BILLING );
				
				string str2 = StringManager.Instance.GetString( "LOGIN_BONUS_LABEL_REWARD_ITEM" );
				mGetRewardLabel.text = string.Format( str2, StringManager.Instance.GetString( "COMMON_MONEYTYPE_3" ), itemSetData.mCount  );

			} else if( itemSetData.mProductType == PRODUCT_KIND.POINT ){
				// フレポ
				itemIcon.SetAsset( ASSETS_KIND.POINT_FRIEND );
				
				string str2 = StringManager.Instance.GetString( "LOGIN_BONUS_LABEL_REWARD_ITEM" );
				mGetRewardLabel.text = string.Format( str2, StringManager.Instance.GetString( "COMMON_POINTTYPE_1" ), itemSetData.mCount  );

			} else {
				ItemData data = ItemDataManager.CreateItemData( itemSetData.mProductId );
				
				string str2 = StringManager.Instance.GetString( "LOGIN_BONUS_LABEL_REWARD_ITEM" );
				mGetRewardLabel.text = string.Format( str2, data.Name, itemSetData.mCount  );
			}
		}

		// The get sprite is turned on after the icon and label are set, and nothing here turns it
		// off again.
		mGetSpr.gameObject.SetActive( true );
	}

}
