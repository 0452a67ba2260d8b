/*
 * Singleton that opens the four billing limit popups: birth year-month entry, its confirmation,
 * the purchase limit amount check and the purchase error. Each popup is built under UIRoot from
 * its prefab on first use and reused after that. The amount check and error popups are not opened
 * at once: their Open is stored as a pending callback, a request for this month's charge amount is
 * sent, and the response handler calls it. The birth registration response either shows an error
 * window or closes the confirmation and opens the point shop with the hooks set by SetCallBack.
 */
using SydeRel;
using static LordaNia.CGameClientProtocol;
using UnityEngine;

public class BillingLimitManager
    : SingletonTemplate<BillingLimitManager>
{
    // パス
    private const string LIMIT_ENTRY_PATH = "AssetBundleData/Common/OnMemory/Prefab/UI/BillingLimitUI_Entry.prefab";
    private const string LIMIT_ENTRY_CON_PATH = "AssetBundleData/Common/OnMemory/Prefab/UI/BillingLimitUI_EntryCon.prefab";
    private const string LIMIT_MONEY_CONF_PATH = "AssetBundleData/Common/OnMemory/Prefab/UI/BillingLimitUI_MoneyConf.prefab";
    private const string LIMIT_BUY_ERROR_PATH = "AssetBundleData/Common/OnMemory/Prefab/UI/BillingLimitUI_BuyError.prefab";

    // 生年登録オブジェクト
    private RootBillingLimitEntry mBillingLimitEntry = null;
    // 生年登録確認オブジェクト
    private RootBillingLimitEntryCon mBillingLimitEntryCon = null;
    // 購入上限金額確認オブジェクト
    private RootBillingLimitMoneyConf mBillingLimitMoneyConf = null;
    // 購入失敗オブジェクト
    private RootBillingLimitBuyError mBillingLimitBuyError = null;
    
    // フック機能
    private System.Action mOpenEndAct = null;//開始時のコールバック
    private System.Action mCloseEndAct = null;//終了時のコールバック
    /// <summary>
    /// Open and close hooks and the fade flag from SetCallBack, passed on to
    /// BillingPointShopManager.Open only after a successful birth registration.
    /// </summary>
    private bool mFadeOn = false;

    // BillingChargeMoneyThisMonthInto受信後に呼ばれるコールバック
    // チャージ金額確認とBuyError画面.
    private System.Action mCallAfterBillingChargeProtocol = null;


    public BillingLimitManager()
    {
    }

    /// <summary>
    /// All three values are overwritten on each call, so omitted arguments reset earlier hooks to
    /// null and the fade flag to false.
    /// </summary>
    public void SetCallBack(System.Action openEndAct = null, System.Action closeEndAct = null, bool fadeOn = false)
    {
        mOpenEndAct = openEndAct;
        mCloseEndAct = closeEndAct;
        mFadeOn = fadeOn;
    }


    /// <summary>
    /// 生年月日登録
    /// </summary>
    /// <param name="closeEndAct"></param>
    public void OpenLimitEntry(System.Action closeEndAct = null)
    {
        // 開く
        if (mBillingLimitEntry == null)
        {
            // 生成
            GameObject uiRootObject = GameObject.Find("UIRoot");
            // The created object is kept in the field, so the prefab is loaded once and later
            // calls only reopen the same popup with the new close callback.
            GameObject enlistPartyUIObj = FTBSUtility.createUIGameObject(uiRootObject, LIMIT_ENTRY_PATH);
            mBillingLimitEntry = enlistPartyUIObj.AddComponent<RootBillingLimitEntry>();
        }

        mBillingLimitEntry.Open(closeEndAct);
    }

    /// <summary>
    /// 生年月日登録確認
    /// </summary>
    /// <param name="year"></param>
    /// <param name="month"></param>
    /// <param name="closeEndAct"></param>
    public void OpenLimitEntryCon(string year, string month, System.Action closeEndAct)
    {
        // 開く
        if (mBillingLimitEntryCon == null)
        {
            // 生成
            GameObject uiRootObject = GameObject.Find("UIRoot");
            GameObject enlistPartyUIObj = FTBSUtility.createUIGameObject(uiRootObject, LIMIT_ENTRY_CON_PATH);
            mBillingLimitEntryCon = enlistPartyUIObj.AddComponent<RootBillingLimitEntryCon>();
        }

        mBillingLimitEntryCon.Open(year, month, closeEndAct);
    }

    /// <summary>
    /// 購入上限金額確認
    /// </summary>
    /// <param name="closeEndAct"></param>
    public void OpenLimitMoneyConf(System.Action closeEndAct = null)
    {
        // 開く
        if (mBillingLimitMoneyConf == null)
        {
            // 生成
            GameObject uiRootObject = GameObject.Find("UIRoot");
            GameObject enlistPartyUIObj = FTBSUtility.createUIGameObject(uiRootObject, LIMIT_MONEY_CONF_PATH);
            mBillingLimitMoneyConf = enlistPartyUIObj.AddComponent<RootBillingLimitMoneyConf>();
        }

        // The close callback is set now, but the popup opens only when
        // recv_billing_get_charge_money_this_month_r runs.
        mBillingLimitMoneyConf.SetCloseCallback(closeEndAct);

        // 今月のチャージ金額受信後に開く
        mCallAfterBillingChargeProtocol = mBillingLimitMoneyConf.Open;
        // The pending callback is a single slot: if OpenLimitBuyError is called before this
        // response arrives, it replaces the stored Open and only the error popup opens.
        NetworkManager.Instance.Protocol.send_billing_get_charge_money_this_month();
    }

    /// <summary>
    /// 購入失敗
    /// </summary>
    /// <param name="closeEndAct"></param>
    public void OpenLimitBuyError(System.Action closeEndAct = null)
    {
        // 開く
        if (mBillingLimitBuyError == null)
        {
            // 生成
            GameObject uiRootObject = GameObject.Find("UIRoot");
            GameObject enlistPartyUIObj = FTBSUtility.createUIGameObject(uiRootObject, LIMIT_BUY_ERROR_PATH);
            mBillingLimitBuyError = enlistPartyUIObj.AddComponent<RootBillingLimitBuyError>();
        }

        mBillingLimitBuyError.SetCloseCallback(closeEndAct);

        // 今月のチャージ金額受信後に開く
        mCallAfterBillingChargeProtocol = mBillingLimitBuyError.Open;
        NetworkManager.Instance.Protocol.send_billing_get_charge_money_this_month();
    }




    // 生年月日登録プロトコルの応答を受け取る
    public void recv_billing_send_birth_year_month_r(CJsonRecvParamBillingSendBirthYearMonthR param)
    {
        // Result 56 shows the registration error window and returns, leaving the confirmation
        // popup open; any other result closes that popup, so OpenLimitEntryCon must have created
        // it first.
        if (param.result == 56)
        {
            // 登録エラーのポップアップを出す
            SystemWindow sw = new SystemWindow();
            sw.Open(string.Empty,
                        SingletonTemplate<StringManager>.Instance.GetString("BILLING_ENTRY_ERROR"),
                        () => { return true; });
            return;
        }

        // 登録確認ウインドウを閉じる
        mBillingLimitEntryCon.PopupClose();

        // 課金ポイントショップ表示
        SingletonTemplate<BillingPointShopManager>.Instance.Open(mOpenEndAct, mCloseEndAct, mFadeOn);
    }

    // 今月のチャージ購入情報取得の応答を受けてコールバックを呼ぶ
    public void recv_billing_get_charge_money_this_month_r(CJsonRecvParamBillingGetChargeMoneyThisMonthR param)
    {
        // 金額確認とBuyError
        if (mCallAfterBillingChargeProtocol != null)
        {
            // The callback is not cleared after the call, so each later response reopens the popup
            // stored last.
            mCallAfterBillingChargeProtocol();
        }
    }

    // 今月のチャージ購入情報受信プロトコルを受け取る
    public void recv_billing_charge_money_this_month_info_r(CJsonRecvParamBillingChargeMoneyThisMonthInfoR param)
    {
        // Windowなので開いてるかどうかは内部処理に任せる.
        if (mBillingLimitMoneyConf != null)
        {
            // The info goes to whichever of the two popups exist, open or not; each popup decides
            // for itself whether to use it.
            mBillingLimitMoneyConf.recv_billing_charge_money_this_month_info_r(param);
        }

        // Windowなので開いてるかどうかは内部処理に任せる.
        if (mBillingLimitBuyError != null)
        {
            mBillingLimitBuyError.recv_billing_charge_money_this_month_info_r(param);
        }
    }

}
