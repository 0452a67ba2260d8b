/*
 * Confirmation popup showing the birth year and month chosen on the entry screen. Open stores both
 * strings, formats them into the label and keeps the close callback. The register button sends
 * them to the server as one year-month string. The modify button closes this popup and reopens the
 * entry screen with the same callback. PopupClose closes it without the callback or removing the
 * dim.
 */
using UnityEngine;
using System;
using SydeRel;

/// <summary>
/// 確認画面
/// </summary>
public class RootBillingLimitEntryCon : MonoBehaviour {

    private PopupObject mPopup;
    private UIButtonOnClick mCloseButton;
    private Action cbCloseButton;
    private string mYear = string.Empty;
    private string mMonth = string.Empty;
    private UIButtonOnClick mEntryButton;
    private UIButtonOnClick mCancelButton;
    private UILabelCustom mYearMonthLabel;
	private FadeBg mFadeBg;

    void Awake()
    {
        this.mPopup = this.gameObject.GetComponent<PopupObject>();
        this.mPopup.Close();

        this.mCloseButton = FTBSUtility.FindObject(this.gameObject, "Button_Close").GetComponent<UIButtonOnClick>();
        this.mCloseButton.onClickEvent += ClickCloseButton;

        this.mEntryButton = FTBSUtility.FindObject(this.gameObject, "EntryConButton").GetComponent<UIButtonOnClick>();
        this.mEntryButton.onClickEvent += this.ClickEntry;

        this.mCancelButton = FTBSUtility.FindObject(this.gameObject, "EntryModfButton").GetComponent<UIButtonOnClick>();
        this.mCancelButton.onClickEvent += this.ClickModf;

        this.mYearMonthLabel = FTBSUtility.FindObject(this.gameObject, "BillingBornLabel").GetComponent<UILabelCustom>();
        
        // FadeBg
		this.mFadeBg = new FadeBg ();
    }

    // 登録
    private void ClickEntry(GameObject clickObj)
    {
        //送信するはずの月のフォーマット変更
        string yearCorrent = string.Format("{0:D2}", int.Parse(this.mMonth));
        //生年月開ける　YYYY-MM
        string bornDate = this.mYear + "-" + yearCorrent;

        // ※生年月を送る
        NetworkManager.Instance.Protocol.send_billing_send_birth_year_month( bornDate );
    }

    // 戻る
    private void ClickModf(GameObject clickObj)
    {
        // The close callback moves back to the entry screen, so closing from there still runs it.
        this.mPopup.Close();
        BillingLimitManager.Instance.OpenLimitEntry(this.cbCloseButton);
    }

    void Start()
    {
    }

    void Update()
    {
    }

    public void Open(string year, string month, Action cbCloseBtn)
    {
		AppManager.FadeBgOn(mFadeBg, this.gameObject);

        this.mYear = year;
        this.mMonth = month;

        // 生年月の文字指定
        string yearMonthFix = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("BILLING_LIMIT_YEAR_MONTH_BORN");
        // The format string gets the year as {0} and the month as {1}.
        this.mYearMonthLabel.text = string.Format(yearMonthFix, year, month);

        this.cbCloseButton = cbCloseBtn;

        // 引数はコールバックを渡す
        this.mPopup.Open(() =>
        {
        });
    }

    // 閉じるを押下
    private void ClickCloseButton(GameObject clickObj)
    {
        this.Close();
    }

    // 閉じる
    private void Close()
    {
        if (this.cbCloseButton != null)
        {
            this.mPopup.Close(() =>
            {
                this.cbCloseButton();
				AppManager.FadeBgOff(this.mFadeBg);
            });
        }
        else
        {
            this.mPopup.Close(() =>
            {
				AppManager.FadeBgOff(this.mFadeBg);
            });
        }

    }
        
    public void PopupClose()
    {
        this.mPopup.Close();
    }
}
