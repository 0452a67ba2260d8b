/*
 * Purchase-error popup for a reached monthly billing limit. Awake finds the popup and its child
 * controls by name, skipping any that are missing, and wires the close and limit-detail buttons.
 * Open dims the background, shows the popup and clears the pending billing transaction id in saved
 * data. Close runs the optional callback from SetCloseCallback and then removes the dim. The
 * current month's amount arrives through recv_billing_charge_money_this_month_info_r.
 */
using UnityEngine;
using System;
using SydeRel;

public class RootBillingLimitBuyError : MonoBehaviour
{
	private PopupObject mPopup;
	private UIButtonOnClick mCloseButton;
	private Action cbCloseButton;
	private UILabelCustom mLimitMoneyLabel;
	private UIButtonOnClick mLimitDetailButton;
	private FadeBg mFadeBg;

	void Awake()
	{
		this.mPopup = this.gameObject.GetComponent<PopupObject>();
		if (this.mPopup != null)
		{
			this.mPopup.Close();
		}

		// Each child is optional here: a missing object or component leaves its field null and its
		// handler unregistered.
		if (FTBSUtility.FindObject(this.gameObject, "Button_Close") != null)
		{
			this.mCloseButton = FTBSUtility.FindObject(this.gameObject, "Button_Close").GetComponent<UIButtonOnClick>();
			if (this.mCloseButton != null)
			{
				this.mCloseButton.enabled = true;
				this.mCloseButton.onClickEvent += ClickCloseButton;
			}
		}

		if (FTBSUtility.FindObject(this.gameObject, "BillingLimitDetailButton") != null)
		{
			this.mLimitDetailButton = FTBSUtility.FindObject(this.gameObject, "BillingLimitDetailButton").GetComponent<UIButtonOnClick>();
			if (this.mLimitDetailButton != null)
			{
				this.mLimitDetailButton.onClickEvent += ClickLimitDetailButton;
			}
		}

		if (FTBSUtility.FindObject(this.gameObject, "BillingMoneyLabel") != null)
		{
			this.mLimitMoneyLabel = FTBSUtility.FindObject(this.gameObject, "BillingMoneyLabel").GetComponent<UILabelCustom>();
		}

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
        cbCloseButton = cbCloseBtn;
    }

    // その時点の購入のリセット
    public void Open()
    {
		AppManager.FadeBgOn(mFadeBg, this.gameObject);

		// 引数はコールバックを渡す
		mPopup.Open(() =>
		{
		});

		// 購入処理
		BillingData billingData = GameSaveData.GetBillingData();
		// Clears the stored transaction id and writes the billing data to the save at once.
		billingData.billing_trans_id = string.Empty;
		
		// シリアライズデータ保存
		GameSaveData.SaveBillingData();
		
		// Turns all buttons back on through UIButtonOnClick's static switch.
		UIButtonOnClick.SetAllActive(true);
    }

    // 閉じるを押下
    private void ClickCloseButton(GameObject clickObj)
    {
        Close();
    }

    // 限度制確認ボタンを押したそのページに飛ぶ
    private void ClickLimitDetailButton(GameObject clickObj)
    {
        // Leaves this popup open and asks BillingLimitManager to show the money confirmation
        // screen.
        BillingLimitManager.Instance.OpenLimitMoneyConf();
    }

    // 閉じる
    private void Close()
    {
        if (this.cbCloseButton != null)
        {
            // The callback runs before the dim is removed, both inside the completion action given
            // to PopupObject.Close.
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
		// The label is the localized prefix followed by the raw amount, so 3000 is appended as
		// "3000" with no separators.
		label += param.charge_money_this_month.ToString();
		
		if (this.mLimitMoneyLabel != null)
		{
			this.mLimitMoneyLabel.text = label;
		}
	}
}
