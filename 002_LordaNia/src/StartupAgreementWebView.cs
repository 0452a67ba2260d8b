/*
 * Shows a popup with an embedded web view and agree and disagree buttons. Start finds the panel
 * and buttons by scene object name, hides the panel and creates an invisible web view whose
 * margins are offset to centre the scaled UI. Open activates the panel, loads url, and makes the
 * web view visible once the popup has opened. Either button hides the web view, closes the popup
 * and invokes the matching callback from SetCallBack if one was set.
 */
using UnityEngine;
using System;
using WebViewLibrary;

public class StartupAgreementWebView : MonoBehaviour
{
  private IWebView mWebViewObject;
  private PopupObject mPopup;
  private UIButtonOnClick mAgreementButton;
  private UIButtonOnClick mDissentButton;
  private GameObject mPanel;
  private System.Action mClickAgreement;
  private System.Action mClickDissent;
  private string url = "{0}/FtbsHelp/ftbs_help_main.html";

  void Start()
  {
    mPanel = GameObject.Find("webview_panel");
    GameObject obj = GameObject.Find("agreement_btn");
    mAgreementButton = obj.GetComponent<UIButtonOnClick>();
    mAgreementButton.onClickEvent += ClickAgreement;
    obj = GameObject.Find("dissent_btn");
    mDissentButton = obj.GetComponent<UIButtonOnClick>();
    mDissentButton.onClickEvent += ClickDissent;
    mPanel.SetActive(false);
    mPopup = mPanel.GetComponent<PopupObject>();

    var u_roor = GameObject.Find("UIRoot");
    var scale = u_roor.GetComponent<UIRootScale>();
    var width_clc = ((int)(AppManager.ScreenWidth * scale.ratio));
    var hight_clc = (int)(AppManager.ScreenHeight * scale.ratio);
    // Half the gap between the screen and the scaled UI: a screen width of 1280 with a scaled UI
    // width of 1136 gives baseX 72.
    var baseX = (Screen.width - width_clc) / 2;
    var baseY = (Screen.height - hight_clc) / 2;

    this.mWebViewObject = WebViewLibrary.WebViewManager.CreateWebViewObject("WebViewObject");

    // With baseY 40 and ratio 1.5, the last Rect field is 40 + 150 = 190.
    var rect = new Rect(baseX, baseY, baseX, (baseY + (100 * scale.ratio)));

    this.mWebViewObject.SetMargins(rect);

    // Stays hidden until Open's popup has finished opening.
    this.mWebViewObject.SetVisibility(false);
  }

  void ClickAgreement(GameObject btn)
  {
    this.mWebViewObject.SetVisibility(false);
    mPopup.Close(null, 0.15f);
    if (mClickAgreement != null)
    {
      mClickAgreement.Invoke();
    }
  }

  void ClickDissent(GameObject btn)
  {
    this.mWebViewObject.SetVisibility(false);
    mPopup.Close(null, 0.15f);
    if (mClickDissent != null)
    {
      mClickDissent.Invoke();
    }
  }

  public void SetCallBack(System.Action agreement, System.Action dissent)
  {
    mClickAgreement = agreement;
    mClickDissent = dissent;
  }

  public void SetUrl(string str)
  {
    url = str;
  }

  public void Open()
  {
    mPanel.SetActive(true);
    this.mWebViewObject.LoadURL(url);
    mPopup.Open(() =>
    {
      this.mWebViewObject.SetVisibility(true);
      UIButtonOnClick.SetAllActive(true);
    });
  }
}
