/*
 * Shows a help page in a native web view inside a popup panel, and opens a mail draft when the
 * page sends "mailto". Start finds the panel, close button and caption, hides the panel, and
 * creates the web view hidden with margins based on the UI scale. SetUrl, SetCaption and
 * SetCallBack set state that Open and the close path use. Open loads the URL and subscribes
 * RecvMessage, and the view appears only once the popup has opened. Closing unsubscribes, hides
 * the view and popup, then runs the after-close callback.
 */
using UnityEngine;
using System;
using SydeRel;
using Talvorix.Application;

public class WebView : MonoBehaviour
{
    private WebViewLibrary.IWebView mWebViewObject;

    private PopupObject mPopup;
    private UIButtonOnClick mCloseButton;

    private UILabelCustom mCaption;
    private GameObject mPanel;

    private Action mAfterClose = null;

    public bool IsActive()
    {
        if (mPopup == null) return false;
        return mPopup.IsActive();
    }
    /// <summary>
    /// This default keeps a {0} that nothing here fills; SetUrl replaces the whole value.
    /// </summary>
    string url = "{0}/FtbsHelp/ftbs_help_main.html";

    void Start()
    {
        mPanel = GameObject.Find("webview_panel");

        var close = GameObject.Find("webview_close_btn");
        mCloseButton = close.GetComponent<UIButtonOnClick>();
        mCloseButton.onClickEvent += ClickWebClose;

        mPanel.SetActive(false);
        mPopup = mPanel.GetComponent<PopupObject>();

        mCaption = gameObject.FindObject("webview_caption_label").GetComponent<UILabelCustom>();

        GameObject uiRootObject = GameObject.Find("UIRoot");
        UIRootScale UIRS = uiRootObject.GetComponent<UIRootScale>();
        // The scaled design size in pixels. Half the difference from the real screen is the margin
        // per side; a real width of 1080 against 960 gives 60.
        int WW = (int)(AppManager.ScreenWidth * UIRS.ratio);
        int WH = (int)(AppManager.ScreenHeight * UIRS.ratio);

        int ww = (Screen.width - WW) / 2;
        int hh = (Screen.height - WH) / 2;

        mWebViewObject = WebViewLibrary.WebViewManager.CreateWebViewObject("WebViewObject", null);
        // The top margin gets an extra 100 units times the UI ratio.
        var rect = new Rect(ww, hh + 100 * UIRS.ratio, ww, hh);
        mWebViewObject.SetMargins(rect);
        mWebViewObject.SetVisibility(false);
    }

    public void Close()
    {
        ClickWebClose(null);
    }

    private void ClickWebClose(GameObject btn)
    {
        // The callback is removed before hiding so that page messages stop after closing. Close
        // takes this same path.
        mWebViewObject.RemoveCallbackEvent(RecvMessage);
        mWebViewObject.SetVisibility(false);
        mPopup.Close(null, 0.15f);
        if (mAfterClose != null)
        {
            mAfterClose();
        }
    }

    public void SetCaption(string str) {
        mCaption.text = str;
    }

    public void SetUrl(string str) {
        url = str;
    }

    public void SetCallBack(Action cb)
    {
        mAfterClose = cb;
    }

    public void Open()
    {
        mPanel.SetActive(true);

        mWebViewObject.AddCallbackEvent(RecvMessage);
        mWebViewObject.LoadURL(url);
        mPopup.Open(() =>
        {
            // The web view becomes visible in the popup's completion callback, which also
            // re-enables the buttons.
            mWebViewObject.SetVisibility(true);
            UIButtonOnClick.SetAllActive(true);
        });
    }

    public void RecvMessage(string message)
    {
        // Only the exact message "mailto" acts; every other message is ignored.
        if (message.Equals("mailto")) {
            string mailto = string.Empty;
            
            string mail = SingletonTemplate<StringManager>.Instance.GetString("SUBMENU_HELP_CONTACT_MAIL");
            mail = EscapeURL(mail);
            string subject = SingletonTemplate<StringManager>.Instance.GetString("SUBMENU_HELP_CONTACT_SUBJECT");
            subject = EscapeURL(subject);
            string body = SingletonTemplate<StringManager>.Instance.GetString("SUBMENU_HELP_CONTACT_BODY");
            // Placeholders are replaced before escaping, so the player id, OS and device strings
            // are encoded too.
            body = EscapeURL(DeviceInfoReplace(body));
            
            string param = SingletonTemplate<StringManager>.Instance.GetString("SUBMENU_HELP_CONTACT");
            // The contact template receives the address as {0}, the subject as {1} and the body as
            // {2}.
            param = string.Format(param, mail, subject, body);

            mailto = param;

            Application.OpenURL(mailto);
        }
    }
    
    private string EscapeURL(string str)
    {
        return WWW.EscapeURL (str).Replace ("+", "%20");
    }
    
    private string DeviceInfoReplace(string str)
    {
        str = str.Replace ("<player_id>", SingletonTemplate<PlayerData>.Instance.PlayerInfoData.player_id);
        str = str.Replace ("<player_os>", SystemInfo.operatingSystem);
        str = str.Replace ("<player_device>", SystemInfo.deviceModel);
        return str;
    }
}
