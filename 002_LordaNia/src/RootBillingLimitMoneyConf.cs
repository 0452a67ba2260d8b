/*
 * Popup showing the registered birth year and month and the current month's billing. Open dims the
 * background, splits PlayerData.BirthYearMonth on '-' into year and month, and formats them into
 * the born label. The billing line is filled separately, when
 * recv_billing_charge_money_this_month_info_r is called. Close runs the optional callback from
 * SetCloseCallback, then removes the dim.
 */
using UnityEngine;
using System;
using SydeRel;

public class RootBillingLimitMoneyConf : MonoBehaviour
{
	private PopupObject mPopup;
	private UIButtonOnClick mCloseButton;
	private Action cbCloseButton;
	private UILabelCustom mBirthYearMonthLabel;
	private UILabelCustom mLimitMoneyLabel;
	private FadeBg mFadeBg;

	void Awake()
	{
		this.mPopup = this.gameObject.GetComponent<PopupObject>();
		this.mPopup.Close();

		// 閉じる
		this.mCloseButton = FTBSUtility.FindObject(this.gameObject, "Button_Close").GetComponent<UIButtonOnClick>();
		this.mCloseButton.onClickEvent += ClickCloseButton;

		// 生年月
		this.mBirthYearMonthLabel = FTBSUtility.FindObject(this.gameObject, "BillingBornLabel").GetComponent<UILabelCustom>();

		// 使用限度額
		this.mLimitMoneyLabel = FTBSUtility.FindObject(this.gameObject, "BillingMoneyLabel").GetComponent<UILabelCustom>();

		// FadeBg
		this.mFadeBg = new FadeBg();
    }

    void Start ()
    {
    }
    
    void Update ()
    {
    }
    
    public void SetCloseCallback(Action cbCloseBtn)
    {
        this.cbCloseButton = cbCloseBtn;
    }

    public void Open()
    {
		AppManager.FadeBgOn(mFadeBg, this.gameObject);

        // 決済許可年月の取得
		string year = string.Empty;
		string month = string.Empty;

		string yearMonthCur =  SingletonTemplate<PlayerData>.Instance.BirthYearMonth;
		// Expects a string with at least one '-', such as YYYY-MM; otherwise yearMonth[1] throws
		// IndexOutOfRangeException. Parts are used as text, so "03" stays 03.
		string[] yearMonth = yearMonthCur.Split('-');
		year = yearMonth[0];
		month = yearMonth[1];

  		// 生年月の文字指定
        string yearMonthFix = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("BILLING_LIMIT_YEAR_MONTH_BORN");
        yearMonthFix = string.Format(yearMonthFix, year, month);

        mBirthYearMonthLabel.text = yearMonthFix;

        // 引数はコールバックを渡す
		mPopup.Open(() =>
        {
        });

    }

    // 閉じるを押下
    private void ClickCloseButton(GameObject clickObj)
    {
        Close();
    }

    // 閉じる
    private void Close()
    {
        if (this.cbCloseButton != null)
        {
            // Callback first, then the dim is removed, both inside the completion action given to
            // PopupObject.Close.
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

	// 当月の課金金額取得通知受信
	public void recv_billing_charge_money_this_month_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamBillingChargeMoneyThisMonthInfoR param)
    {
        // 現時点の利用状況
        string label = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("BILLING_LIMIT_CUR_BILLING");
		// Localized prefix plus the raw amount. Unlike in the error popup, the label is used
		// without a null check.
		label += param.charge_money_this_month.ToString();

        mLimitMoneyLabel.text = label;
    }
}
