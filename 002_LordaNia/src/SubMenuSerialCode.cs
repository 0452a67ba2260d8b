/*
 * Shows a page where the player types a code and sends it to the server, sliding the page in and
 * out over 0.4 s. Awake wires up the input field, the entry button and the back button, then hides
 * the page. OpenMenu shows the page, and the back button closes it and returns the scene to the
 * menu top. The typed code is read back from the same label that the input field writes to.
 */
using SydeRel;
using System;
using UnityEngine;

public class SubMenuSerialCode : MonoBehaviour
{
	private SlideFadeObject mTopSlideObj;
	private SlideFadeObject mSerialSlideObj;

	private UIButtonOnClick mBackBtn;

	private void OnEnable()
	{
		// Paired with OnDisable, so the back handler is attached only while the page is active.
		// Unity runs Awake, which finds mBackBtn, before this.
		mBackBtn.onClickEvent += ClickBackBtn;		
	}
	
	private void OnDisable()
	{
		mBackBtn.onClickEvent -= ClickBackBtn;		
	}
	
	// Use this for initialization
	private void Awake ()
	{
		// PageTitle.
		mTopSlideObj = FTBSUtility.FindObject (this.gameObject, "PageTitle").AddComponent<SlideFadeObject>();
		
		// Window.
		mSerialSlideObj = FTBSUtility.FindObject (this.gameObject, "Window").AddComponent<SlideFadeObject>();

	
		FTBSUtility.SetUIPageTitle (this.gameObject, SingletonTemplate<StringManager>.Instance.GetString("SUBMENU_SERIALCODE"));	
		
		mBackBtn = FTBSUtility.FindObject (this.gameObject, "BackBtn").GetComponent<UIButtonOnClick>();
		// The code is typed into the field over the serialcode label and sent with the entry button.
		FTBSUtility.FindObject (this.gameObject, "inputbg").AddComponent<UIInput>().label = FTBSUtility.FindObject (this.gameObject, "Window").transform.Find("serialcode").GetComponent<UILabelCustom>();
		FTBSUtility.FindObject (this.gameObject, "EntryButton").AddComponent<UIButtonOnClick>().onClickEvent = (GameObject obj) => OnClickSendButton();
		
		// The page starts hidden, and only OpenMenu activates it.
		this.gameObject.SetActive(false);
	}
		
	// メニューを開く.
	public void OpenMenu(Action endAct = null)
	{
		this.gameObject.SetActive(true);
		
		UIButtonOnClick.SetAllActive (false);
		
		// All buttons stay locked until the title slide ends. Both slides last 0.4 s with no
		// delay, so this one callback stands for both.
		mTopSlideObj.StartSlideIn (SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () => {
			UIButtonOnClick.SetAllActive (true);
			endAct.Call();
		});
		
		mSerialSlideObj.StartSlideIn (SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () => {
		});
	}
	
	// メニューを閉じる.
	private void CloseMenu(Action endAct = null)
	{
		UIButtonOnClick.SetAllActive (false);
		
		mTopSlideObj.StartSlideOut (SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () => {
			// Deactivating here also fires OnDisable, which detaches the back handler.
			this.gameObject.SetActive(false);
			UIButtonOnClick.SetAllActive (true);
			endAct.Call();
		});
		
		mSerialSlideObj.StartSlideOut (SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () => {
		});
	}
	
	public void	ClickBackBtn(GameObject obj)
	{
		CloseMenu( () => {
			SubMenuScene.Instance.SetState (SubMenuScene.STATE.MENU_TOP);
		});
	}

	// シリアルコードを送信する
	public void OnClickSendButton()
	{
		string inputSerialCode = FTBSUtility.FindObject (this.gameObject, "Window").transform.Find("serialcode").GetComponent<UILabelCustom>().text;

		// An empty code is not sent; a message box is shown instead.
		if( inputSerialCode.Length == 0 )
		{
			SystemWindow systemWindow = new SystemWindow();
			systemWindow.Open(string.Empty, SingletonTemplate<StringManager>.Instance.GetString("SERIALCODE_EMPTY"), () => true);
			return;
		}

		print ( "OnClickSendButton::" + inputSerialCode );

		CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_serial_code_get_reward( inputSerialCode );
	}
}
