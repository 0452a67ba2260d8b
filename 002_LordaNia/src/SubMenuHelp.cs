/*
 * Shows the help screen. It slides the title and menu panels in and out, opens a web view on a
 * help page under the resource URL, and turns a "mailto" message from that page into a mail link.
 * Awake caches the parts and hides the object. OpenMenu shows it and builds the web view once the
 * title slide ends. CloseMenu tears the web view down before sliding out and deactivating. The
 * back button closes the menu, then _Click returns the submenu scene to its top state.
 */
using UnityEngine;
using System;
using SydeRel;
using WebViewLibrary;


public class SubMenuHelp : MonoBehaviour
{
    SlideFadeObject mTopSlideObj = null; 
    SlideFadeObject mMenuSlideObj = null;
    IWebView mWebViewObject;
    UIButtonOnClick mBackBtn;
    
    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable keeps a single ClickBackBtn handler per
    /// activation; mBackBtn itself is found in Awake.
    /// </summary>
    void OnEnable()
    {
        mBackBtn.onClickEvent 	+= ClickBackBtn;
    }
    
    void OnDisable()
    {       
        mBackBtn.onClickEvent 	-= ClickBackBtn;
    }   
    
    void Awake()
    {
        mTopSlideObj = FTBSUtility.FindObject(gameObject, "PageTitle").AddComponent<SlideFadeObject>();         
        
        FTBSUtility.SetUIPageTitle(this.gameObject, StringManager.Instance.GetString("SUBMENU_HELP"));
        
        mBackBtn = FTBSUtility.FindObject(gameObject, "BackBtn").GetComponent<UIButtonOnClick>();
        mMenuSlideObj = FTBSUtility.FindObject(gameObject, "MenuItem").AddComponent<SlideFadeObject>();
        
        // The field initializer runs before Awake, so the {0} placeholder is still present and
        // gets the resource root exactly once; a root of "res" gives
        // "res/Help/ftbs_help_main.html".
        url = string.Format(url, Config.mResUrl);

        gameObject.SetActive(false);
    }
    
    string url = "{0}/Help/ftbs_help_main.html";
    public void OpenMenu( Action endAct=null )
    {
        gameObject.SetActive(true);
        
        UIButtonOnClick.SetAllActive( false );
        // All buttons stay disabled until the title slide finishes, and only then is the web view
        // created, so it appears after the panel is in place.
        mTopSlideObj.StartSlideIn( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, ()=>{
            UIButtonOnClick.SetAllActive( true );
            endAct.Call();
            

            GameObject obj = GameObject.Find ("UIRoot");
            UIRootScale rootScale = obj.GetComponent<UIRootScale>();

            int scWidth = (int)(AppManager.ScreenWidth * rootScale.ratio);
            int scHeight = (int)(AppManager.ScreenHeight * rootScale.ratio);            

            // Half of the gap between the real screen and the scaled app area on each axis; a
            // 1080-wide screen with a 960-wide scaled area gives 60.
            int SpaceW = (Screen.width - scWidth) / 2;
            int SpaceH = (Screen.height - scHeight) / 2;
            // The horizontal gap fills both side slots, while the two vertical slots add 200 and
            // 110 units scaled by the root ratio to the vertical gap.
            Rect newRect = new Rect(SpaceW, SpaceH + 200 * rootScale.ratio, SpaceW, SpaceH + 110 * rootScale.ratio);
            mWebViewObject = WebViewManager.CreateWebViewObject("SubMenuHelpWebViewObject", null);
            mWebViewObject.SetMargins(newRect);
            mWebViewObject.AddCallbackEvent(this.RecvMessage);
            mWebViewObject.LoadURL(url);
            mWebViewObject.SetVisibility(true);

        });
        
        mMenuSlideObj.StartSlideIn( SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, ()=>{
        });
    }
    
    public void CloseMenu( Action endAct=null )
    {    
        // The web view is detached, hidden and destroyed before the slide-out, found by the same
        // name it was created with, so every OpenMenu builds a new one.
        mWebViewObject.RemoveCallbackEvent(this.RecvMessage);
        mWebViewObject.SetVisibility(false);
        GameObject viewObject = GameObject.Find ("SubMenuHelpWebViewObject");
        UnityEngine.Object.Destroy(viewObject);
        viewObject = null;
        mWebViewObject = null;
        
        UIButtonOnClick.SetAllActive( false );
        mTopSlideObj.StartSlideOut( SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, ()=>{
            gameObject.SetActive(false);
            UIButtonOnClick.SetAllActive( true );
            endAct.Call();
        });
        
        mMenuSlideObj.StartSlideOut( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, ()=>{
        });
    }
    
    public void ClickBackBtn( GameObject obj )
    {      
        CloseMenu (() => { _Click();});
    }
    

    protected virtual void _Click() 
    {
        SubMenuScene.Instance.SetState( SubMenuScene.STATE.MENU_TOP );
    }

    // WebView message
    public void RecvMessage(string message)
    {
        // Only the "mailto" message is acted on; any other message from the page is ignored.
        if (message.Equals("mailto"))
        {
            string mailaddr = StringManager.Instance.GetString("SUBMENU_HELP_CONTACT_MAIL");
            mailaddr = EscapeURL(mailaddr);
            string subject = StringManager.Instance.GetString("SUBMENU_HELP_CONTACT_SUBJECT");
            subject = EscapeURL(subject);
            string bodytemp = StringManager.Instance.GetString("SUBMENU_HELP_CONTACT_BODY");
            // Placeholders are filled before escaping, so the inserted player and device values
            // are escaped along with the rest of the body.
            string body = EscapeURL(DeviceInfoReplace(bodytemp));
            
            string recvmessage = StringManager.Instance.GetString("SUBMENU_HELP_CONTACT");
            // The localized template receives the escaped address, subject and body as {0}, {1}
            // and {2}, and the finished string is opened as a URL.
            recvmessage = string.Format(recvmessage, mailaddr, subject, body);
            Application.OpenURL(recvmessage);
            return;
        }
    }

    // mail message
    private string EscapeURL(string str) 
    {
        return WWW.EscapeURL(str).Replace("+", "%20");
    }
    
    private string DeviceInfoReplace(string str)
    {

        // Each placeholder is replaced wherever it occurs, and the template may use any of them or
        // none.
        str = str.Replace("<player_id>", PlayerData.Instance.PlayerInfoData.player_id);
        str = str.Replace("<player_os>", SystemInfo.operatingSystem);
        str = str.Replace("<player_device>", SystemInfo.deviceModel);
        return str;
    }
}
