/*
 * Controls the sub-menu data page. Awake builds a WebView under the sub-menu UI root, attaches
 * slide animations to the title and background, finds the back and OK buttons, and hides the page.
 * OpenMenu and CloseMenu slide both parts in or out with every button disabled. Only the title
 * animation's callback re-enables the buttons, hides the page on close and runs the caller's
 * action. Back closes the page and returns the sub-menu to its top state, while OK reads the
 * cached UUID and opens a login page in the WebView.
 */
using UnityEngine;
using SydeRel;
using Talvorix.Application.Cache;

public class SubMenuData : MonoBehaviour {
    SlideFadeObject mTopSlideObj;
    SlideFadeObject mDataBgSlideObj;

    UIButtonOnClick mBackBtn;
    UIButtonOnClick mOkBtn;
    
    GameObject  mWebViewObject;

    /// <summary>
    /// Handlers are attached on each enable and removed on each disable, so repeated open and close
    /// cycles leave one subscription per button.
    /// </summary>
    void OnEnable()
    {
        mBackBtn.onClickEvent += ClickBackBtn;
        mOkBtn.onClickEvent += ClickOkBtn;
    }

    void OnDisable()
    {
        mBackBtn.onClickEvent -=ClickBackBtn;
        mOkBtn.onClickEvent -= ClickOkBtn;
    }

    void Awake()
    {
        // WebViewオブジェクト
        GameObject resource     = (GameObject)FTBSUtility.getResource("LocalData/Prefab/UI/WebView.prefab", typeof(GameObject));
        mWebViewObject          = GameObject.Instantiate(resource) as GameObject;
        mWebViewObject.transform.parent = SubMenuScene.Instance.UIRootObj.transform;
        mWebViewObject.transform.localScale = Vector3.one;

        mTopSlideObj              = FTBSUtility.FindObject(gameObject, "PageTitle").AddComponent<SlideFadeObject>();
        mDataBgSlideObj           = FTBSUtility.FindObject(gameObject, "DataBg").AddComponent<SlideFadeObject>();

        FTBSUtility.SetUIPageTitle(                 gameObject, SingletonTemplate< StringManager >.Instance.GetString( "SUBMENU_DATA" ), null);

        mBackBtn                    = FTBSUtility.FindObject( gameObject, "BackBtn" ).GetComponent<UIButtonOnClick>();
        // The OK button gets a new UIButtonOnClick added, whereas the back button's existing
        // component is fetched.
        mOkBtn                      = FTBSUtility.FindObject( gameObject, "OkButton" ).AddComponent<UIButtonOnClick>();

        gameObject.SetActive(false);
    }

    public void OpenMenu( System.Action endAct = null)
    {
        gameObject.SetActive( true );

        UIButtonOnClick.SetAllActive( false );
        
        mTopSlideObj.StartSlideIn
        (
            SlideFadeObject.STYLE.RIGHT,
            0.4f,
            0.0f,
            () =>
            {
                UIButtonOnClick.SetAllActive( true );
                
                endAct.Call();
            }
        );
        
        // The background slides from the opposite side over the same 0.4 time with an empty
        // callback, so completion is driven by the title slide alone.
        mDataBgSlideObj.StartSlideIn
        (
            SlideFadeObject.STYLE.LEFT,
            0.4f,
            0.0f,
            () =>
            {
            }
        );
    }

    void CloseMenu(System.Action endAct = null)
    {
        UIButtonOnClick.SetAllActive( false );

        mTopSlideObj.StartSlideOut
        (
            SlideFadeObject.STYLE.LEFT,
            0.4f,
            0.0f,
            () =>
            {
                // The page is hidden only after the title has finished sliding out.
                gameObject.SetActive( false );

                UIButtonOnClick.SetAllActive( true );
                
                endAct.Call();
            }
        );

        mDataBgSlideObj.StartSlideOut
        (
            SlideFadeObject.STYLE.RIGHT,
            0.4f,
            0.0f,
            () =>
            {
            }
        );
    }
    
    public void ClickBackBtn( GameObject obj )
    {
        CloseMenu(
            () =>
            {
                SubMenuScene.Instance.SetState(SubMenuScene.STATE.MENU_TOP);
            }
        );
    }

    public void ClickOkBtn( GameObject obj )
    {
        // ゲームID
        string gameId = string.Empty;
        gameId = "34";

        // type
        int typeId = 0;
        typeId = 2;

        // The UUID is read asynchronously. The WebView is configured and opened only inside the
        // callback, with the game id, UUID and type placed in the login URL's query.
        ApplicationCache.Load(
            "UUID",
            (string value) =>
            {
                // UUID
                string uuId = value;

                // 使うLOGIN URL.
                string loginUrl = string.Empty;
                loginUrl = string.Format( "https://portal.example/app/{0}/reg/top?UUID={1}&type={2}" , gameId , uuId , typeId.ToString() );

                // WebView作成
                WebView webView = mWebViewObject.GetComponent<WebView>();
				webView.SetCaption( SingletonTemplate<StringManager>.Instance.GetString( "LOCAL_STARTUP_BRIDGE_LOGIN_WEBVIEW_CAPTION" ) );
                webView.SetUrl(loginUrl);
                webView.Open();
            }
        );
    }
}
