/*
 * Controls one treasure box. A click reports the box's index through onBoxBtnAct, SetCheckSpr
 * marks the box as picked, and SetReward plays an opening animation and then swaps the box for the
 * reward's icon. The animation is an LWF object created as a child in Awake. Either end event
 * hides it and runs the action stored by the latest SetReward, which then calls the caller's
 * callback.
 */
using UnityEngine;
using System;
using SydeRel;

public class LoginBonusBoxObject : MonoBehaviour {

	/// <summary>
	/// This starts as a no-op, so clicks made before the owner assigns a handler do nothing.
	/// </summary>
	public System.Action<int> onBoxBtnAct = (_)=>{};
	
	private int mIndex;						// 自身の何番目に生成されているか
	private UISprite mBoxSpr;				// 宝箱スプライト
	private GameObject mCharaIcon;			// キャラアイコン
	private GameObject mItemIcon;			// アイテムアイコン
	private UISprite mCheckSpr;				// チェックマークスプライト
	private UIButtonOnClick mBoxBtn;		// 宝箱ボタン
	private UILWFObject mBoxLwf;			// 汎用LWF
	
	// オープン終了処理
	private System.Action mOpenEndAct = ()=>{};
	
	void Awake()
	{
		GameObject lwfObj = NGUITools.AddChild( this.gameObject, LoginBonusScene.Instance.LwfWidgetPrefab );
		mBoxLwf = lwfObj.GetComponent<UILWFObject>();
		mBoxLwf.SetLwfResouce( "AssetBundleData/Scene/Home/LWF/LoginBonus/login_bonus_open.lwfdata/login_bonus_open", Vector3.zero, 15 );
		
		// ノーマルエンド
		mBoxLwf.setLwfEventHandle( "End_normal", ()=>{
			mBoxLwf.SetActive( false );
			mOpenEndAct.Call();
		});
		// タッチエンド
		mBoxLwf.setLwfEventHandle( "End_touch", ()=>{
			mBoxLwf.SetActive( false );
			mOpenEndAct.Call();
		});
		// The animation stays hidden until OpenTouch or OpenNormal activates it.
		lwfObj.SetActive( false );
		
		// The index stays 0 until SetIndex is called, so a box that was never indexed reports 0.
		mIndex = 0;
		mBoxSpr = FTBSUtility.FindObject(this.gameObject, "BoxSprite").GetComponent<UISprite>();
		mBoxBtn = mBoxSpr.GetComponent<UIButtonOnClick>();
		mBoxBtn.onClickEvent = ClickBoxBtn;
		mCharaIcon = FTBSUtility.FindObject(this.gameObject, "CharaIconSmall");
		mCharaIcon.SetActive(false);
		mItemIcon = FTBSUtility.FindObject(this.gameObject, "ItemIconSmall");
		mItemIcon.SetActive(false);
		mCheckSpr = FTBSUtility.FindObject(this.gameObject, "SelectCheck").GetComponent<UISprite>();
		mCheckSpr.gameObject.SetActive(false);
	}
	
	public void SetIndex(int index)
	{
		this.mIndex = index;
	}
	
	public void ClickBoxBtn(GameObject obj)
	{
		onBoxBtnAct.Call(mIndex);
	}
	
	public void SetCheckSpr(bool flg)
	{
		mCheckSpr.gameObject.SetActive(flg);
	}
	
	public void SetReward( uint item_set_id, bool isSelect, System.Action act )
	{
		// The icon setup is deferred into mOpenEndAct. The box sprite stays hidden with no icon
		// until the animation's end event fires, and act runs only after the icon is set.
		mOpenEndAct = () => {
			MasterItemSetData itemData = ItemDataManager.Instance.GetItemSetData( item_set_id );
			MasterItemSetData.ItemSetData itemSetData = itemData.mData[0];
			
			if( itemSetData.mProductType == PRODUCT_KIND.UNIT ){
				// キャラ
				mItemIcon.SetActive( false );
				mCharaIcon.SetActive( true );
				
				UnitData unitData = UnitDataManager.CreateUnitData( itemSetData.mProductId, itemSetData.mLv, itemSetData.mSpLv, 0, null );
				UnitIcon unitIcon = UnitDataManager.SetupIcon( unitData.Id, mCharaIcon );
			} else {
				// アイテム
				mItemIcon.SetActive( true );
				mCharaIcon.SetActive( false );
				
				ItemIcon itemIcon = ItemDataManager.SetupIcon(itemSetData.mProductId, mItemIcon);
				itemIcon.SetHaveNum(itemSetData.mCount);
				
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
			
			act.Call();
		};
		
		// A picked box plays the touch label and any other box plays the normal label. The open
		// sound plays right away, not when the animation ends.
		if(isSelect){
			OpenTouch();
		}else{
			OpenNormal();
		}
		
		CSoundManager.PlaySe( LoginBonus.SE_OPEN_REWARD );
	}
	
	public void OpenTouch()
	{
		mBoxLwf.SetActive(true);
		mBoxSpr.SetActive(false);
		mBoxLwf.play("Label_touch");
	}
	
	public void OpenNormal()
	{
		mBoxLwf.SetActive(true);
		mBoxSpr.SetActive(false);
		mBoxLwf.play("Label_normal");
	}
}
