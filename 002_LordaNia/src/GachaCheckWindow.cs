/*
 * Shows a yes/no confirmation popup before a gacha draw, giving the chosen draw's name and
 * description and what it costs against what the player holds. The public Open stores the draw
 * data. The private Open then builds or reuses the window, wires both buttons through SetBtn,
 * fills the name, description, cost and holdings labels, and plays the popup and background fade.
 * UI-wide button input is switched off while the popup animates and switched back on when its open
 * or close finishes. Close hides the window but keeps it for the next Open.
 */
using UnityEngine;
using System;
using SydeRel;

public class GachaCheckWindow {
	/// <summary>
	/// Root of the window prefab. It is created on the first Open and afterwards only shown or
	/// hidden, so null means the window has never been opened.
	/// </summary>
	private GameObject mUIWinRootObject = null;
	/// <summary>
	/// The "Window" child, which carries the PopupObject that animates opening and closing.
	/// </summary>
	private GameObject mUIWinObject = null;

	/// <summary>
	/// Draw data from the last public Open. Button handlers read this field when clicked, not when
	/// they are wired.
	/// </summary>
	private GachaUITop.RelateData relateData = null;
	private FadeBg mFadeBg = new FadeBg();

	public bool IsActive() {
		if (mUIWinRootObject != null) {
			return mUIWinRootObject.activeSelf;
		}
		return false;
	}
	
	public UIButtonOnClick GetBtn(int idx) {
		if (mUIWinRootObject == null) {
			return null;
		}
		// Index 0 is the Yes button and 1 the No button; any other index falls outside this array.
		string[] btns = {"BtnYes", "BtnNo"};
		var obj = FTBSUtility.FindObject(mUIWinRootObject, btns[idx]);
		return obj.GetComponent<UIButtonOnClick>();
	}
	
    public void Open(GameObject ui_root, GachaUITop.RelateData rData , bool isMulti , bool isAgain , Func<GachaUITop.RelateData, bool> btnYesFunc=null, Func<GachaUITop.RelateData, bool> btnNoFunc=null) {
		relateData = rData;
		// Button wiring is passed in as an action so that it runs only after the window exists,
		// because SetBtn looks the buttons up under the root.
		Open(ui_root, isMulti, isAgain, () => {
			SetBtn ("BtnYes", btnYesFunc);
			SetBtn ("BtnNo",  btnNoFunc);
		});
	}

	void Open( GameObject ui_root , bool isMulti , bool isAgain , Action act )
	{
		UIButtonOnClick.SetAllActive(true);
		// If the window is already showing, input is switched back on and nothing is rebuilt or
		// rewired. The existing handlers still see the new relateData, because they read the field
		// at click time.
		if (IsActive()) {
			return;
		}
		// Input stays off until the popup's open animation completes further below.
		UIButtonOnClick.SetAllActive(false);

		if (mUIWinRootObject != null) {
			mUIWinRootObject.SetActive (true);
		} else {
		    mUIWinRootObject = FTBSUtility.createUIGameObject(ui_root, "AssetBundleData/Scene/Home/Prefab/UI/GachaUI/GachaUI_CheckWindow.prefab");
			mUIWinObject     = FTBSUtility.FindObject(mUIWinRootObject, "Window");
		}

		act.Call ();

		//ガチャ名前
		UILabelCustom label = FTBSUtility.FindObject(mUIWinRootObject, "Name").GetComponent<UILabelCustom>();
		
		// baseData holds the single draw at index 0 and the multi draw at index 1; most of the
		// values below are picked with this same split.
		if( !isMulti ) {
			label.text = relateData.baseData[0].gachaName;
		} 
		else {
			label.text = relateData.baseData[1].gachaName;
		}

		//説明文
		label = FTBSUtility.FindObject(mUIWinRootObject, "Disc").GetComponent<UILabelCustom>();
		
		// A repeat draw replaces the usual detail text. A multi repeat fills its format with the
		// multi entry's getValue, while a single repeat uses fixed text.
		if( isAgain ) {
			if (isMulti) {
				uint value = relateData.baseData[1].getValue;
				string text = string.Format(StringManager.Instance.GetString("GACHA_CHECK_WINDOW_AGAIN_MULTI"),value);
				label.text = text;
			}
			else {
				label.text = StringManager.Instance.GetString("GACHA_CHECK_WINDOW_AGAIN_SINGLE");
			}
		}
		else if( !isMulti ) {
			label.text = relateData.baseData[0].gachaDetail;
		} 
		else {
			label.text = relateData.baseData[1].gachaDetail;
		}

		// These stay empty if no branch sets them. For example, a currency draw whose useMoneyType
		// is neither friend points nor billing money leaves both captions and havetext blank.
		string needlabel = string.Empty ;
		string needtext  = string.Empty ;
		string havelabel = string.Empty ;
		string havetext  = string.Empty ;

		// Friend-point draws show the chosen draw's price against the player's current friend
		// points.
		if( relateData.gachaType == CEnumGachaKind.toString((int)GACHA_KIND.NORMAL )) {
			needlabel = StringManager.Instance.GetString("GACHA_INFO_LABEL_USE_FRIENDPOINT");
			needtext  = StringManager.Instance.GetString("GACHA_INFO_LABEL_FRIENDPOINT_AMOUNT" );

			havelabel = StringManager.Instance.GetString("GACHA_INFO_LABEL_FRIENDPOINT");
			havetext  = StringManager.Instance.GetString("GACHA_INFO_LABEL_FRIENDPOINT_AMOUNT" );

			havetext  = string.Format( havetext ,PlayerData.Instance.GetPoint((int)POINT_TYPE.FRIEND).ToString());
	
			if( isMulti ) {
				needtext  = string.Format( needtext , relateData.baseData[1].price.ToString() );
			}
			else {
				needtext  = string.Format( needtext , relateData.baseData[0].price.ToString() );
			}
		}
		else if( relateData.gachaType == CEnumGachaKind.toString((int)GACHA_KIND.TICKET ) ) {
			// Ticket draws always read the single entry's first ticket id and price, whatever
			// isMulti is. uint.Parse throws if that id is not a number.
			ItemDataManager.HaveInfo mInfo = ItemDataManager.Instance.GetHaveInfo(uint.Parse(relateData.baseData[0].ticketIds[0]));
			needlabel = StringManager.Instance.GetString("GACHA_INFO_LABEL_USE_TICKETPOINT");
			needtext  = StringManager.Instance.GetString("GACHA_INFO_LABEL_TICKETPOINT_AMOUNT");
			needtext  = string.Format( needtext , relateData.baseData[0].price.ToString() );
			
			havelabel = StringManager.Instance.GetString("GACHA_INFO_LABEL_TICKETPOINT");
			havetext  = StringManager.Instance.GetString("GACHA_INFO_LABEL_TICKETPOINT_AMOUNT");
			havetext  = string.Format( havetext , mInfo.inf.amount.ToString() );
		}
		else
		{
			// Other kinds check, in this order, for a daily free draw, then an owned ticket, then
			// currency.
			int i = 0;
			//  n回目
			if( isMulti ) {
				i = 1;
			}

			//  ライフ消費
			if( relateData.baseData[i].isFreeDaily != 0 ) {

				// A daily free draw shows a cost of 0 billing money next to the player's billing
				// balance.
				needlabel = StringManager.Instance.GetString("GACHA_INFO_LABEL_USE_BILLINGPOINT");
				needtext  = StringManager.Instance.GetString("GACHA_INFO_LABEL_BILLINGPOINT_AMOUNT" );
				needtext  = string.Format( needtext , "0" );
				
				havelabel = StringManager.Instance.GetString("GACHA_INFO_LABEL_BILLINGPOINT");
				havetext  = StringManager.Instance.GetString("GACHA_INFO_LABEL_BILLINGPOINT_AMOUNT");
				havetext  = string.Format( havetext , PlayerData.Instance.GetMoney(MONEY_TYPE.BILLING).ToString() );
			}
			//  チケット消費
			else if( relateData.baseData[i].isHaveTicket ) {
				ItemDataManager.HaveInfo mInfo = ItemDataManager.Instance.GetHaveInfo(uint.Parse(relateData.baseData[i].ticketIds[0]));
				// A ticket-backed draw shows a cost of 1 against the count held of the entry's
				// first ticket id.
				needlabel = StringManager.Instance.GetString("GACHA_INFO_LABEL_USE_TICKETPOINT");
				needtext  = StringManager.Instance.GetString("GACHA_INFO_LABEL_TICKETPOINT_AMOUNT");
				needtext  = string.Format( needtext , "1" );
				
				havelabel = StringManager.Instance.GetString("GACHA_INFO_LABEL_TICKETPOINT");
				havetext  = StringManager.Instance.GetString("GACHA_INFO_LABEL_TICKETPOINT_AMOUNT");
				havetext  = string.Format( havetext , mInfo.inf.amount.ToString() );
			}
			//  通貨
			else {
				//フレンドポイント
				if( relateData.useMoneyType == CEnumAssetsKind.toString( (int)ASSETS_KIND.POINT_FRIEND )) {
					needlabel = StringManager.Instance.GetString("GACHA_INFO_LABEL_USE_FRIENDPOINT");
					needtext  = StringManager.Instance.GetString("GACHA_INFO_LABEL_FRIENDPOINT_AMOUNT");

					havelabel = StringManager.Instance.GetString("GACHA_INFO_LABEL_FRIENDPOINT" );
					havetext  = StringManager.Instance.GetString("GACHA_INFO_LABEL_FRIENDPOINT_AMOUNT");
					havetext  = string.Format( havetext , PlayerData.Instance.GetPoint((int)POINT_TYPE.FRIEND).ToString());
				}
				//クリスタル
				else if( relateData.useMoneyType == CEnumAssetsKind.toString( (int)ASSETS_KIND.MONEY_BILLING )) {

					needlabel = StringManager.Instance.GetString("GACHA_INFO_LABEL_USE_BILLINGPOINT");
					needtext  = StringManager.Instance.GetString("GACHA_INFO_LABEL_BILLINGPOINT_AMOUNT");

					havelabel = StringManager.Instance.GetString("GACHA_INFO_LABEL_BILLINGPOINT");
					havetext  = StringManager.Instance.GetString("GACHA_INFO_LABEL_BILLINGPOINT_AMOUNT");
					havetext  = string.Format( havetext , PlayerData.Instance.GetMoney(MONEY_TYPE.BILLING).ToString());
				}
				//所持通貨 .使用通貨 / 必要通貨 . 所持通貨
				if( isMulti ) {
					if( relateData.baseData[1].gachaData.usePoint != relateData.baseData[1].price ) {
						needtext  = string.Format( needtext , relateData.baseData[1].gachaData.usePoint );
						needtext  = needtext + "=>" +  string.Format(StringManager.Instance.GetString("GACHA_INFO_LABEL_BILLINGPOINT_AMOUNT") , relateData.baseData[1].price.ToString());
					}
					else {
						needtext  = string.Format( needtext , relateData.baseData[1].price.ToString() );
					}
				}
				else {
					if( relateData.baseData[0].gachaData.usePoint != relateData.baseData[0].price ) {
						needtext  = string.Format( needtext , relateData.baseData[0].gachaData.usePoint );
						needtext  = needtext + "=>" + string.Format(StringManager.Instance.GetString("GACHA_INFO_LABEL_BILLINGPOINT_AMOUNT") , relateData.baseData[0].price.ToString());
					}
					else { 
						needtext  = string.Format( needtext , relateData.baseData[0].price.ToString() );
					}
				}
			}
		}

		// Each label is built as its caption, then a colour code string, then the value.
		string colorCode_item = StringManager.Instance.GetString("GACHA_WINDOW_NUM_COLOR_U");
		label       = FTBSUtility.FindObject(mUIWinRootObject, "needlabel").GetComponent<UILabelCustom>();
		label.text  = needlabel;
		label.text  = label.text + colorCode_item + needtext;
		
		string colorCode_own = StringManager.Instance.GetString("GACHA_WINDOW_NUM_COLOR_D");
		label      = FTBSUtility.FindObject(mUIWinRootObject, "havelabel").GetComponent<UILabelCustom>();
		label.text = havelabel;
		label.text = label.text + colorCode_own + havetext;

		var mPop = mUIWinObject.SafeGetComponent<PopupObject>();
		// UI-wide button input comes back only once the open animation finishes.
		mPop.Open( ()=>{			
			UIButtonOnClick.SetAllActive( true );
		});

		// The fade background is attached under the root here and removed again in Close.
		AppManager.FadeBgOn (mFadeBg, mUIWinRootObject, AppManager.FadeBgDepthType.MIN);
	}

	/// <summary>
	/// Does nothing if the window has never been opened.
	/// </summary>
	public void Close(System.Action OnCloseEnd = null) {
		if (mUIWinRootObject == null) {
			return;
		}
		// Input is off during the close animation. After it ends, the fade is removed, input is
		// restored, the root is hidden and OnCloseEnd runs, in that order.
		UIButtonOnClick.SetAllActive (false);

		var mPop   = mUIWinObject.SafeGetComponent<PopupObject>();

		mPop.Close(()=>{
			AppManager.FadeBgOff( mFadeBg );

			UIButtonOnClick.SetAllActive( true );
			mUIWinRootObject.SetActive(false);
			OnCloseEnd.Call();
		});
	}

    #region プライベート関数
    /// <summary>
    /// ボタン設定
    /// </summary>
    private void SetBtn( string btn_name , Func<GachaUITop.RelateData, bool> func ) {
		// A null callback hides its button, so the window can offer a single choice.
		GameObject obj = FTBSUtility.FindObject(mUIWinRootObject,btn_name);
		obj.SetActive(func != null);
		if (func == null) {
			return;
		}

		var btn = obj.GetComponent<UIButtonOnClick>();
		// Both buttons behave the same way: the callback receives the current relateData, and the
		// window closes only if it returns true. Returning false keeps the window open.
		if (btn_name == "BtnYes") {
			btn.onClickEvent = (clickObj) => {
				if (func.Call(relateData)) {
					this.Close();
				}
			};
		} else {
			btn.onClickEvent = (clickObj) =>
			{
				if(func.Call(relateData))
				{
					this.Close();
				}
			};
		}
    }
    #endregion
}
