/*
 * Shows a modal system dialog with a title, a message and one to three buttons, built from a
 * prefab under AppManager.SystemUIRoot and reused across openings. Every public Open overload
 * leads into the private Open. That method looks up the title and message through StringManager,
 * hides all button groups, and then runs a setup action that calls SetBtn to show one group and
 * bind its buttons. UIButtonOnClick input is off while the popup animates. A click runs the
 * matching Func and closes the dialog only when it returns true.
 */
using UnityEngine;
using SydeRel;
using System;
/// システムのUI上に出すやつ
public class SystemWindow
{
	private	const int PTN_NUM = 3;
	private	const int BTN_MAX = 3;
	private	const string ptn_prefix = "ptn";
	private	const string btn_prefix = "button";
	
	//シーンで使い回すオブジェクト
	GameObject				mRootObject;	///作成するルートオブジェクト
	GameObject				mWindowObject;	///使用するウィンドウオブジェクト
	
	public bool IsActive()
	{
		// This stays true through the close animation, because the root is deactivated only in the
		// close callback, so an Open during that time is ignored.
		return (mRootObject != null)?(mRootObject.activeSelf):false;
	}
	
	GameObject				mUIRootObject;	///UIのルートのオブジェクト
	
	FadeBg					mFadeBg = new FadeBg();
	
	bool					mIsClose = false;
	
	//ボタン系
	System.Func<bool>[]		mBtnAct = new System.Func<bool>[BTN_MAX];
	/// <summary>
	/// Slot i holds the action, label, sprite and click handler of the child named button(i+1) in
	/// the group that SetBtn showed on the latest Open.
	/// </summary>
	UILabelCustom[] 		mBtnLabel = new UILabelCustom[BTN_MAX];
	UISprite[]				mBtnSp = new UISprite[BTN_MAX];
	UIButtonOnClick[]		mBtnBoc = new UIButtonOnClick[BTN_MAX];
	public UIButtonOnClick GetBtn(int idx)
	{
		// A slot is null until some Open has bound that many buttons.
		return mBtnBoc[idx];
	}
	
	
	public enum	BtnType
	{
		YES,
		NO,
	}
	//------------------------------------------------------------------------------
	/*
	 * 通常のボタンシンプルよう
	 */
	public void Open(string title_str,string desc_str,string btn_str,System.Func<bool> btn_act)
	{
		Open(title_str,desc_str,
			()=>{
				//ボタンの設定	
				SetBtn(1);
				mBtnAct[0]=btn_act;
				// The button text is used as given, unlike the title and message, which are looked
				// up as StringManager keys.
				mBtnLabel[0].text = btn_str;
			}
		);
	}
	//------------------------------------------------------------------------------
	/*
	 * OKよう
	 */
	public void Open(string title_str,string desc_str,System.Func<bool> btn_act)
	{
		// The OK text is looked up here and then passed on as literal button text.
		Open(title_str,desc_str,StringManager.Instance.GetString("LOCAL_STARTUP_DIALOG_OK"),btn_act);
	}
	//------------------------------------------------------------------------------
	/*
	 * はいいえよう
	 */
	public void Open(string title_str,string desc_str,string btnL_str,SystemWindow.BtnType btnL_type,System.Func<bool> btnL_act,string btnR_str,SystemWindow.BtnType btnR_type,System.Func<bool> btnR_act)
	{
		Open(title_str,desc_str,
			()=>{
				//ボタンの設定	
				SetBtn(2);
				
				mBtnAct[0]=btnL_act;
				mBtnLabel[0].text = btnL_str;
				
				mBtnAct[1]=btnR_act;
				mBtnLabel[1].text = btnR_str;
				
				SetYesNo(mBtnSp[0],mBtnBoc[0],btnL_type);
				SetYesNo(mBtnSp[1],mBtnBoc[1],btnR_type);
			}
		);
	}
	//------------------------------------------------------------------------------
	/*
	 * はいいえよう
	 */
	public void Open(string title_str,string desc_str,string btnL_str,System.Func<bool> btnL_act,string btnR_str,System.Func<bool> btnR_act)
	{
		// By default the left button is treated as YES (blue, se02) and the right as NO (red,
		// se03).
		Open(title_str,desc_str,btnL_str,BtnType.YES,btnL_act,btnR_str,BtnType.NO,btnR_act);
	}
	//------------------------------------------------------------------------------
	/*
	 * はいいいえ文言固定よう
	 */
	public void Open(string title_str,string desc_str,System.Func<bool> btnL_act,System.Func<bool> btnR_act)
	{
		Open(title_str,desc_str,StringManager.Instance.GetString("LOCAL_STARTUP_DIALOG_YES"),btnL_act,StringManager.Instance.GetString("LOCAL_STARTUP_DIALOG_NO"),btnR_act);
	}
	//------------------------------------------------------------------------------
	/*
	 * 選択よう
	 */
	public void Open(string title_str,string desc_str,string btnL_str,System.Func<bool> btnL_act,string btnM_str,System.Func<bool> btnM_act,string btnR_str,System.Func<bool> btnR_act)
	{
		Open(title_str,desc_str,
			()=>{
				//ボタンの設定	
				SetBtn(3);
				
				mBtnAct[0]=btnL_act;
				mBtnLabel[0].text = btnL_str;
				
				mBtnAct[1]=btnM_act;
				mBtnLabel[1].text = btnM_str;
				
				mBtnAct[2]=btnR_act;
				mBtnLabel[2].text = btnR_str;
			}
		);
	}
	
	//------------------------------------------------------------------------------
	/*
	 *テキストのピポットセット
	 */
	public void SetDescPivot(UIWidget.Pivot pvt)
	{
		// This works only after the first Open has set mWindowObject.
		Transform label_tra = mWindowObject.transform.FindChild("Label");
		
		UIWidget widget = label_tra.GetComponent<UIWidget>();
		
		widget.pivot = pvt;
	}
	//------------------------------------------------------------------------------
	
	private void SetYesNo(UISprite sp,UIButtonOnClick boc,BtnType type)
	{
		// YES gives the blue sprite and click sound se02, and NO gives the red sprite and se03.
		sp.spriteName = (type == BtnType.YES)?"Button_blue":"Button_red";
		boc.onClickSEName = (type == BtnType.YES)?"se02":"se03";
	}
	
	/*
	 * ボタンのセット
	 */
	private void SetBtn(int ptn_id)
	{
		//ベースオブジェクトを探し
		GameObject base_obj = mWindowObject.transform.FindChild(ptn_prefix+ptn_id).gameObject;
		
		//使うのでONにしておく
		base_obj.SetActive(true);
		
		//1,2,3ボタンとあるので
		for(int ii = 1,loop = ptn_id;ii <= loop;ii++)
		{
			// ptn_id is also the button count, so group ptn2 holds button1 and button2, bound to
			// slots 0 and 1.
			GameObject btn_obj = base_obj.transform.FindChild(btn_prefix+(ii)).gameObject;
			
			//ボタンを保持
			mBtnSp[ii-1] = btn_obj.GetComponent<UISprite>();
			
			//コールバック設定
			mBtnBoc[ii-1] = btn_obj.GetComponent<UIButtonOnClick>();
			// Every button shares this one handler, which tells them apart by object name.
			mBtnBoc[ii-1].onClickEvent = ClickEvent_Btn;
			
			//ラベル
			mBtnLabel[ii-1] = btn_obj.transform.FindChild("Label").gameObject.GetComponent<UILabelCustom>();
		}
	}
	
	/*
	 * 押したボタンを見分けれるように
	 */
	private void ClickEvent_Btn(GameObject clickObj)
	{
		//ボタン番目
		string one = clickObj.name.Substring(btn_prefix.Length);//"button1"
		// The number after the prefix picks the slot, so "button3" gives "3" and slot 2. A name
		// that doesn't end in a number makes int.Parse throw.
		int num = int.Parse(one)-1;
		
		if(mBtnAct[num] != null)
		{
			// A false return keeps the dialog open, and a null action does nothing and also leaves
			// it open.
			if(mBtnAct[num]())
			{
				Close();	
			}
		}
	}
	
	/*
	 * 文言系の作成
	 */
	void Open(string title_str,string desc_str,System.Action act)
	{
		//アクティブならスルー
		if(IsActive()){ return; }
		// UIButtonOnClick input is turned off here and turned back on by the popup's open callback
		// below.
		UIButtonOnClick.SetAllActive(false);
		//指定ルート
		mUIRootObject = AppManager.SystemUIRoot;
		
		if(mRootObject != null)
		{
			// This reuses the dialog built on an earlier Open, so it is created only the first
			// time.
			mRootObject.SetActive(true);
		}
		else
		{
			//ルートオブジェクトを作成
			mRootObject = CYDELIXUtility.createUIGameObject(mUIRootObject
				, "LocalData/Prefab/UI/SystemWindow.prefab");
		}
		
		mWindowObject = mRootObject.transform.FindChild("window").gameObject;
		
		//タイトル設定
		UILabelCustom text_label = mWindowObject.transform.FindChild("title").gameObject.GetComponent<UILabelCustom>();
		// The title and message are StringManager keys, and an unknown key is shown exactly as
		// written.
		text_label.text = StringManager.Instance.GetString(title_str);
		
		//文章設定
		Transform label_tra = mWindowObject.transform.FindChild("Label");
		text_label = label_tra.GetComponent<UILabelCustom>();
		text_label.text = StringManager.Instance.GetString(desc_str);
		
		
		//ボタン非表示切り替え
		for(int ii = 1;ii <= PTN_NUM;ii++)
		{
			// All three groups are hidden before the setup action shows the one it needs, so a
			// group left from an earlier Open does not stay visible.
			mWindowObject.transform.FindChild(ptn_prefix+ii).gameObject.SetActive(false);
		}
		
		//アクションがあるならば
		act.Call();
		
		//パネルの深度をシステムUIルートの深度に合わせて配置
		UIDepthManager.InsertPanelFromPanelDepth((UIDepthManager.PANEL_DEPTH)mUIRootObject.GetComponent<UIPanel>().depth,mRootObject.GetComponent<UIPanel>());
		
		//ポップアップを開く
		PopupObject po = mWindowObject.SafeGetComponent<PopupObject>();
		po.Open(
			()=>{
				// Buttons come back only after the scale-in has finished.
				UIButtonOnClick.SetAllActive(true);
			}
		);
		//黒い背景のやつ
		AppManager.FadeBgOn(mFadeBg,mRootObject, AppManager.FadeBgDepthType.MIN);
	}
	
	/*
	 * システムを閉じる
	 */
	public void Close(System.Action OnCloseEnd = null)
	{
		// There is nothing to close before the first Open.
		if(mRootObject == null){ return; }
		UIButtonOnClick.SetAllActive(false);
		PopupObject po = mWindowObject.SafeGetComponent<PopupObject>();
		po.Close(
			()=>{
				//黒い背景を外す
				AppManager.FadeBgOff(mFadeBg);
				
				// The background is removed and the root hidden before buttons are re-enabled and
				// the caller's callback runs, so IsActive is already false inside that callback
				// and it may open another dialog.
				mRootObject.SetActive(false);
				
				UIButtonOnClick.SetAllActive(true);				
				
				mIsClose = false;
				
				//コールバック
				OnCloseEnd.Call();
			}
		);
	}
}
