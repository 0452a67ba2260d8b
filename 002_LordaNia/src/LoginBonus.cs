/*
 * Shows the login-bonus calendar: up to ten reward slots, each marked with its day count and
 * whether it was already received, plus a panel for today's reward or for the days until the next
 * one. SetData reads login_count from LoginBonusScene and fills the slots. For today's entry it
 * stores the get effect and the reward panel in mOnSetData, and OpenMenu runs that only after its
 * slide-in ends. Pressing OK slides the panel out and moves the scene to its
 * LOGIN_BONUS_CHECK_RECV_WAIT state.
 */
using UnityEngine;
using System;
using System.Text;
using LordaNia;

using SydeRel;

public class LoginBonus : MonoBehaviour  {

	/// <summary>
	/// This is the number of slot objects looked up in Awake; SetData ignores any reward entries
	/// past this count.
	/// </summary>
	private const int REWARD_MAX = 10;

	/// <summary>
	/// These sound keys are also read by LoginBonusBoxObject and LoginBonusRewardObject.
	/// </summary>
	public const string SE_OPEN_REWARD = "se99";
	public const string SE_GET_REWARD  = "se101";

	/// <summary>
	/// 総ログイン回数
	/// </summary>
	private UILabelCustom mTotalLoginLabel;

	/// <summary>
	/// 報酬なしメッセージ
	/// </summary>
	private UILabelCustom mGetRewardLoginMessageLabel;

	/// <summary>
	/// 報酬なしメッセージ2
	/// </summary>
	private UILabelCustom mGetRewardLoginMessageLabel2;

	/// <summary>
	/// 報酬達成状態
	/// </summary>
	private LoginBonusRewardObject[] mLoginBonusRewardObj;

	/// <summary>
	/// 今回の報酬獲得オブジェクト
	/// </summary>
	private LoginBonusGetRewardObject mLoginBonusGetRewardObj;

	/// <summary>
	/// 取得報酬オブジェクト
	/// </summary>
	private SlideFadeObject mSlideObj;

	/// <summary>
	/// 次報酬取得日数
	/// </summary>
	private uint mNextRewardDay;

	/// <summary>
	/// 初期化完了後に呼ばれるデリゲート
	/// </summary>
	private System.Action mOnSetData = () => { };

	void Awake()
	{
		mSlideObj = this.gameObject.AddComponent<SlideFadeObject>();

		GameObject getRewardObj = FTBSUtility.FindObject(this.gameObject, "GetRewardObj");

		mTotalLoginLabel = FTBSUtility.FindObject(this.gameObject, "TotalLoginNumberLabel").GetComponent<UILabelCustom>();
		mTotalLoginLabel.text = string.Empty;

		mGetRewardLoginMessageLabel = FTBSUtility.FindObject( this.gameObject, "GetRewardMessage" ).GetComponent<UILabelCustom>(); 
		mGetRewardLoginMessageLabel2 = FTBSUtility.FindObject( this.gameObject, "GetRewardMessage2" ).GetComponent<UILabelCustom>(); 
		
		GameObject rewardObj = FTBSUtility.FindObject(this.gameObject, "RewardObj"); 
		mLoginBonusRewardObj = new LoginBonusRewardObject[ REWARD_MAX ];
		for( int i = 0; i < REWARD_MAX; i++ ){
			// Each slot gets a LoginBonusRewardObject added and starts hidden; SetData shows only
			// as many slots as there are reward entries.
			mLoginBonusRewardObj[i] = FTBSUtility.FindObject(rewardObj, LoginBonusUIObjName.Get_RewardX(i)).AddComponent<LoginBonusRewardObject>();
			mLoginBonusRewardObj[i].SetActive( false );
		}
		
		mLoginBonusGetRewardObj = getRewardObj.AddComponent<LoginBonusGetRewardObject>();
		mLoginBonusGetRewardObj.SetActive( false );
		

		// はい
		UIButtonOnClick button = FTBSUtility.FindObject(this.gameObject, "OkBtn").GetComponent<UIButtonOnClick>();
		button.onClickEvent += ClickOkBtn;
	}

	/// <summary>
	/// 総ログイン回数を設定.
	/// </summary>
	public void SetTotalLoginCount( uint num )
	{
		mTotalLoginLabel.text = num.ToString();
	}

	/// <summary>
	/// データをセット.
	/// </summary>
	public bool SetData( MasterLoginBonusRewardData data )
	{
		uint login_count = LoginBonusScene.Instance.login_bonus_info.login_count;
		SetTotalLoginCount( login_count );

		// 次報酬有無
		mNextRewardDay = 0;

		// ログイン報酬なし
		bool no_reward = true;
		// Each entry is checked against login_count. Example: with counts 1, 3, 5, 7 and
		// login_count 4, days 1 and 3 are marked received, mNextRewardDay becomes 5 and no_reward
		// stays true. With login_count 5, the day-5 entry is not marked received and becomes
		// today's reward.
		data.mData.Count.Times( ( i )=>{
			// Entries beyond the ten slots return here before any check, so they never count as
			// the next reward or today's reward.
			if( i >= mLoginBonusRewardObj.Length ) return;
			mLoginBonusRewardObj[i].SetActive( true );
			
			// アイテム情報取得
			MasterItemSetData itemData = ItemDataManager.Instance.GetItemSetData( data.mData[i].item_set_id );
			
			mLoginBonusRewardObj[i].SetData( data.mData[i].count, data.mData[i].count < login_count, itemData );
			
			// The first entry in list order whose count reaches login_count becomes the next
			// reward day.
			if(  mNextRewardDay == 0 && data.mData[i].count >= login_count ){
				// 次報酬あり
				mNextRewardDay = data.mData[i].count;
			}
			
			if( data.mData[i].count == login_count ){
				// The loop index is copied for the delayed effect. Each match replaces the earlier
				// closure, so if several entries share today's count, the last one wins.
				int index = i;
				no_reward = false;
				// デリゲート
				mOnSetData = ()=>{ 
					mLoginBonusRewardObj[index].SetLwfGet();
					
					// 報酬あり
					// 獲得した報酬を設定
					SetGetRewardData( true, data.mData[i] );
				};
			}
		} );
		
		// 次の報酬がない
		if( mNextRewardDay == 0 ){
			// If no entry is at or after login_count, there is nothing left to show, so the panel
			// is hidden and false is returned before the reward panel is touched.
			this.gameObject.SetActive( false );
			return false;
		}
		
		// ログイン報酬なし
		if( no_reward ){
			// 報酬なし
			SetGetRewardData( false, null );
		}

		return true;
	}

	/// <summary>
	/// 獲得した報酬を設定.
	/// </summary>
	public void SetGetRewardData(bool flg, MasterLoginBonusRewardData.LoginBonusRewardData data)
	{
		// The get-reward panel is shown in both cases. flg chooses between today's reward with its
		// message and the countdown message.
		mLoginBonusGetRewardObj.SetActive( true );
		if( flg ){
			MasterItemSetData itemData = ItemDataManager.Instance.GetItemSetData( data.item_set_id );

			mLoginBonusGetRewardObj.SetRewardObjectActive( true );
			mLoginBonusGetRewardObj.SetData( itemData );

			// メッセージ
			mGetRewardLoginMessageLabel.SetActive( true );
			mGetRewardLoginMessageLabel2.SetActive( false );
		} else {
			string str = StringManager.Instance.GetString( "LOGIN_BONUS_LABEL_REWARD_MESSAGE2" );
			uint login_count = LoginBonusScene.Instance.login_bonus_info.login_count;
			// This gives the days until the next reward: mNextRewardDay 5 with login_count 4 puts
			// 1 in the message. SetData only reaches here when mNextRewardDay is above
			// login_count, so the uint subtraction does not wrap.
			str = string.Format( str, ( mNextRewardDay - login_count ) );
			
			mGetRewardLoginMessageLabel2.text = str;
			mLoginBonusGetRewardObj.SetRewardObjectActive( false );

			// メッセージ
			mGetRewardLoginMessageLabel.SetActive( false );
			mGetRewardLoginMessageLabel2.SetActive( true );
		}
	}

	/// <summary>
	/// メニューを開く
	/// </summary>
	public void OpenMenu(System.Action endAct = null)
	{
		this.gameObject.SetActive( true );
		UIButtonOnClick.SetAllActive( false );

		mSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, () => {
			// アニメーション終了
			UIButtonOnClick.SetAllActive( true );
			endAct.Call();

			// This runs the delayed reward display stored by SetData, after the caller's callback.
			// It does nothing unless SetData found an entry for today's count.
			mOnSetData.Call();
		});
	}

	/// <summary>
	/// メニューを閉じる
	/// </summary>
	public void CloseMenu(System.Action endAct = null)
	{
		// Buttons are blocked during the slide-out, and the object is deactivated before endAct
		// runs.
		UIButtonOnClick.SetAllActive( false );
		mSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, ()=>{
			// アニメーション終了
			this.gameObject.SetActive( false );
			UIButtonOnClick.SetAllActive( true );
			endAct.Call();
		});
	}
	
	/// <summary>
	/// OK always closes the panel and then sends the scene to LOGIN_BONUS_CHECK_RECV_WAIT.
	/// </summary>
	public void ClickOkBtn( GameObject obj ){
		CloseMenu(()=>{
			LoginBonusScene.Instance.SetState( LoginBonusScene.STATE.LOGIN_BONUS_CHECK_RECV_WAIT );
		});
	}
}
