/*
 * Creates a platform web view on start, inset by screen-relative margins, loads a page, and draws
 * two buttons that show or hide it.
 */
using UnityEngine;

using WebViewLibrary;

public class WebViewDemo : MonoBehaviour
{
	private IWebView mWebViewObject;	

	Rect mMargins;
	Rect mOpenButtonRect;
	Rect mCloseButtonRect;

	[System.Diagnostics.Conditional("UNITY_IPHONE")]
	[System.Diagnostics.Conditional("UNITY_ANDROID")]

	// Use this for initialization
	void Start ()
	{
		CreateWebViewObject();

		int width = Screen.width;
		int height = Screen.height;

		// Both buttons are 30% wide and 10% tall near the bottom, at 10% and 60% across.
		mOpenButtonRect = new Rect(width * 0.1f, height * 0.85f, width * 0.3f, height * 0.1f);
		mCloseButtonRect = new Rect(width * 0.6f, height * 0.85f, width * 0.3f, height * 0.1f);
	}

	void CreateWebViewObject()
	{
		mWebViewObject = WebViewManager.CreateWebViewObject();
		
		int width = Screen.width;
		int height = Screen.height;
		// The rect carries left, top, right and bottom insets, not position and size: a 1000x800
		// screen gives 100, 40, 100, 160.
		mMargins = new Rect(width * 0.1f, height * 0.05f, width * 0.1f, height * 0.2f);
		
		mWebViewObject.SetMargins(mMargins);

		mWebViewObject.AddCallbackEvent((string message) =>
		{
		});

		mWebViewObject.LoadURL("http://www.yahoo.co.jp");
	}
	
	[System.Diagnostics.Conditional("UNITY_IPHONE")]
	[System.Diagnostics.Conditional("UNITY_ANDROID")]

	void OnGUI ()
	{
		if (GUI.Button(mOpenButtonRect, "表示"))
		{
			mWebViewObject.SetVisibility(true);
		}

		if (GUI.Button(mCloseButtonRect, "非表示"))
		{
			mWebViewObject.SetVisibility(false);
		}
	}
}
