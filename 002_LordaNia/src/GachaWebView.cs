/*
 * Shows a web page inside a popup. Start hides the popup, sizes a native web view from the UI root
 * scale and keeps it hidden. SetUrl builds the address from Config.mResUrl and a lineup path, and
 * Open loads it and shows the web view once the popup has opened. The close button hides the web
 * view first, then closes the popup.
 */
using UnityEngine;
using WebViewLibrary;
using SydeRel;

public class GachaWebView : MonoBehaviour 
{
	private IWebView mWebViewObject;
	private PopupObject mPopup;
	UIButtonOnClick		mCloseButton;

	private string 	baseurl = "{0}/GachaLineup/{1}";
	private string 	accessurl = string.Empty;
	
	void Start () 
	{	
		GameObject uiObject = GameObject.Find("webview_panel");		
		GameObject btnObject = GameObject.Find("webview_close_btn");

		mCloseButton = btnObject.GetComponent<UIButtonOnClick>();	
		mCloseButton.onClickEvent += ClickWebClose;

		mPopup = uiObject.GetComponent<PopupObject>();

		mPopup.Close(null, 0.15f);
		
		GameObject uiRootObject = GameObject.Find("UIRoot");
		UIRootScale scl = uiRootObject.GetComponent<UIRootScale>();
				
		int width = (int)(AppManager.ScreenWidth * scl.ratio);
 		int height = (int)(AppManager.ScreenHeight* scl.ratio);
		int left = ((int)Screen.width - width) / 2;	
		int top = ((int)Screen.height - height)/2;	
		
		mWebViewObject = WebViewManager.CreateWebViewObject("WebViewObject");
		// Left and top are the offsets that center the scaled area on the screen; the top is
		// pushed down a further 100 units times the scale ratio.
		Rect view = new Rect(left, top + (100f * scl.ratio), left, top);
		mWebViewObject.SetMargins(view);
		mWebViewObject.SetVisibility(false);		
	}
	
	private void ClickWebClose(GameObject btn)
	{				
		mWebViewObject.SetVisibility(false);
		mPopup.Close(null, 0.15f);
	}
	
	public void SetUrl(string lineupurl)
	{
		accessurl	= string.Format(baseurl, Config.mResUrl, lineupurl);		
	}
	
	public void Open()
	{
		mWebViewObject.LoadURL(accessurl);	
		// The web view becomes visible only in the popup's open callback, so it never shows over a
		// half-opened popup.
		mPopup.Open(delegate {
			mWebViewObject.SetVisibility(true);
		});
	}
}
