/*
 * Shows the comeback-bonus panel. SetData fills in the day count, the message for remaining days
 * or for the final day, and the reward icon in the first box, and it returns whether the panel
 * should be shown at all. OpenMenu and CloseMenu slide the panel in and out from the left over 0.4
 * seconds, and every UIButtonOnClick is blocked while the slide runs. The OK button is wired in
 * Awake: it closes the panel and then moves LoginBonusScene either to the login-bonus box state or
 * to its end state.
 */
using UnityEngine;
using System;
using System.Text;
using LordaNia;
using static LordaNia.CGameClientProtocol;

using SydeRel;

public class ComebackBonus : MonoBehaviour
{
	/// <summary>
	/// 総ログイン回数
	/// </summary>
	private UILabelCustom mTotalLoginLabel;

	/// <summary>
	/// 今回の報酬獲得日数
	/// </summary>
	private UILabelCustom mMaxLoginLabel;

	/// <summary>
	/// 取得報酬オブジェクト
	/// </summary>
	private SlideFadeObject mSlideObj;

	/// <summary>
	/// アイテムアイコン
	/// </summary>
	private GameObject[] mItemIcon;

	/// <summary>
	/// キャラアイコン
	/// </summary>
	private GameObject[] mCharaIcon;
	
	System.Action mOnSetData = ()=>{};

	void Awake()
	{
		// The slide component is added at runtime, so OpenMenu and CloseMenu depend on Awake
		// having run first.
		mSlideObj = gameObject.AddComponent<SlideFadeObject>();
		
		// はい
		GameObject btn = FTBSUtility.FindObject( this.gameObject, "OkBtn" );
		UIButtonOnClick button = btn.GetComponent<UIButtonOnClick>();
		button.onClickEvent += ClickOkBtn;
	}

	/// <summary>
	/// データをセット.
	/// </summary>
	public bool SetData( ComebackBonusInfo info, MasterItemSetData itemData1, MasterItemSetData itemData2 )
	{
		// 日数見ての復帰ボーナスなので、日数が無効なら表示しない。
		if (info.remain_days < 0){
			// A negative remain_days returns false before any label is touched, so the caller
			// should not open the panel.
			return  false;
		}
		
		// ログイン回数
		object[] mArray = new object[] {
			info.bonus_days - info.remain_days
		};
		// The day shown is bonus_days minus remain_days. For example, bonus_days 7 with
		// remain_days 3 prints 4 through COMEBACK_BONUS_DAY_MESSAGE.
		GameObject obj = FTBSUtility.FindObject( this.gameObject, "DayLabel");
		UILabelCustom label = obj.GetComponent<UILabelCustom>();
		label.text = string.Format( SingletonTemplate<StringManager>.Instance.GetString( "COMEBACK_BONUS_DAY_MESSAGE" ), mArray );

		// When days are left, MessageLabel gets remain_days (3 in the example above) and
		// LastMessageLabel is hidden. At exactly 0 the final-day text takes its place, so exactly
		// one of the two labels ends up active.
		if(info.remain_days > 0){
			// The same argument array is reused, and its single slot now holds the remaining days.
			mArray[0] = info.remain_days;
			obj= FTBSUtility.FindObject( this.gameObject, "MessageLabel");
			label = obj.GetComponent<UILabelCustom>();
			label.text = string.Format( SingletonTemplate<StringManager>.Instance.GetString( "COMEBACK_BONUS_MESSAGE" ), mArray );
			obj.SetActive(true);
			obj= FTBSUtility.FindObject( this.gameObject, "LastMessageLabel");
			obj.SetActive(false);
		}else{
			obj= FTBSUtility.FindObject( this.gameObject, "LastMessageLabel");
			label = obj.GetComponent<UILabelCustom>();
			label.text = SingletonTemplate<StringManager>.Instance.GetString( "COMEBACK_BONUS_MESSAGE_LAST" );
			obj.SetActive(true);
			obj= FTBSUtility.FindObject( this.gameObject, "MessageLabel");
			obj.SetActive(false);
		}
		
		// Both arrays have two slots, but only Box0 is looked up and only slot 0 is filled here.
		mItemIcon = new GameObject[2];
		mCharaIcon = new GameObject[2];
			
		GameObject iconObj = FTBSUtility.FindObject( this.gameObject, "Box0");
		mItemIcon[0] = iconObj.transform.FindChild( "ItemIconSmall" ).gameObject;
		mCharaIcon[0] = iconObj.transform.FindChild( "CharaIconSmall" ).gameObject;
		
		// Only the first item set's id is used to fill the box.
		SetReward(0, itemData1.mId);

		return true;
	}
	
	/// <summary>
	/// 獲得した報酬を設定.
	/// </summary>
	public void SetReward( uint index, uint item_set_id )
	{
		// Only index 0 passes this check, which matches the single box that SetData fills. An item
		// set id of 0 counts as no reward and leaves the icons as they are.
		if( index >= 1 ) return;
		if( item_set_id <= 0 ) return;
		
		MasterItemSetData itemData = ItemDataManager.Instance.GetItemSetData( item_set_id );
		// Only the first entry of the item set decides which icon is shown.
		MasterItemSetData.ItemSetData itemSetData = itemData.mData[0];
		
		// A unit shows the character icon, built from a unit created with the set's level values.
		// Every other kind shows the item icon with the set's count, and the money, billing coin
		// and friend point kinds also get their currency or asset marker.
		if( itemSetData.mProductType == PRODUCT_KIND.UNIT ){
			// キャラ
			mItemIcon[index].SetActive( false );
			mCharaIcon[index].SetActive( true );
			
			UnitData unitData = UnitDataManager.CreateUnitData( itemSetData.mProductId, itemSetData.mLv, itemSetData.mSpLv, 0, null );
			UnitIcon unitIcon = UnitDataManager.SetupIcon( unitData.Id, mCharaIcon[index] );
		} else {
			// アイテム
			mItemIcon[index].SetActive( true );
			mCharaIcon[index].SetActive( false );
			
			ItemIcon itemIcon = ItemDataManager.SetupIcon(itemSetData.mProductId, mItemIcon[index]);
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
	}

	/// <summary>
	/// メニューを開く
	/// </summary>
	public void OpenMenu(System.Action endAct = null)
	{
		gameObject.SetActive( true );
		// Buttons stay disabled until the slide-in finishes, so the OK button cannot close the
		// panel in the middle of the animation.
		UIButtonOnClick.SetAllActive( false );

		mSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, ()=>{
			// アニメーション終了
			UIButtonOnClick.SetAllActive( true );
			endAct.Call();
			
			mOnSetData.Call();
			LoginBonusScene.Instance.mUIBaseMessageObj.SetActive( false );
		});
	}

	/// <summary>
	/// メニューを閉じる
	/// </summary>
	public void CloseMenu(System.Action endAct = null)
	{
		UIButtonOnClick.SetAllActive( false );
		// The object is deactivated and the buttons re-enabled only in the slide-out callback, and
		// endAct runs after both.
		mSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, ()=>{
			// アニメーション終了
			gameObject.SetActive( false );
			UIButtonOnClick.SetAllActive( true );
			endAct.Call();
		});
	}
	
	public void ClickOkBtn( GameObject obj ){
		// If the scene reports that a login bonus is due, the base message object is shown again
		// and the box-selection state follows the close. Otherwise the screen fades out and the
		// scene ends once the slide-out finishes.
		if (LoginBonusScene.Instance.IsLoginBonus()){
			// ログインボーナス達成
			LoginBonusScene.Instance.mUIBaseMessageObj.SetActive( true );
			CloseMenu(()=>{
				LoginBonusScene.Instance.SetState( LoginBonusScene.STATE.LOGIN_BONUS_BOX );
			});
		}else{
			// ホーム戻る
			AppManager.FadeOut();
			CloseMenu(()=>{
				LoginBonusScene.Instance.SetState( LoginBonusScene.STATE.END );
			});
		}
	}
}
