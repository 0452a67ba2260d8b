/*
 * Shows a modal popup with paid, free and total billing-point counts read from
 * SubMenuScene.point_details_info. Open raises a fade background, pushes every child widget above
 * the scene's highest depth, fills the labels and pops the window in. Close pops it out, subtracts
 * the same depth offset and hides it. Open and Close must alternate, because Close removes
 * whatever offset the last Open stored in mDepth.
 */
using UnityEngine;

/// <summary>
//--課金ポイント参照ウィンドウ
/// </summary>
public class SubMenuPlayerInfoUI_BillingPointWindow : MonoBehaviour
{
    /// <summary>
    //--OKボタン
    /// </summary>
    private UIButtonOnClick mOkBtn = null;
    private PopupObject mPopObj;
    private UILabelCustom mPaidLabel;
    private UILabelCustom mFreeLabel;
    private UILabelCustom mTotalLabel;
    private FadeBg mFadeBg = new FadeBg();
    /// <summary>
    /// Holds the scene's highest widget depth plus one, as measured by the latest Open; Close needs
    /// this same value to undo the shift.
    /// </summary>
    private int mDepth;

    /// <summary>
    //--初期化
    /// </summary>
    private void Awake()
    {
        mPopObj = this.gameObject.AddComponent<PopupObject>();

        mOkBtn = FTBSUtility.FindObject(this.gameObject, "OkBtn").GetComponent<UIButtonOnClick>();
        mOkBtn.onClickEvent = ClickOkBtn;

        var paidLabelObj = FTBSUtility.FindObject(this.gameObject, "PaidCoinsLabel");
        mPaidLabel = FTBSUtility.FindObject(paidLabelObj, "CoinsNumLabel").GetComponent<UILabelCustom>();

        var freeLabelObj = FTBSUtility.FindObject(this.gameObject, "FreeCoinsLabel");
        mFreeLabel = FTBSUtility.FindObject(freeLabelObj, "CoinsNumLabel").GetComponent<UILabelCustom>();


        var totalLabelObj = FTBSUtility.FindObject(this.gameObject, "TotalCoinsLabel");
        mTotalLabel = FTBSUtility.FindObject(totalLabelObj, "CoinsNumLabel").GetComponent<UILabelCustom>();

        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// OKボタン押した時のイベント処理
    /// </summary>
    public void ClickOkBtn(GameObject obj)
    {
        Close();
    }

    /// <summary>
    //--　ウィンドウを表示
    /// </summary>
    public void Open()
    {
        this.gameObject.SetActive(true);

        AppManager.FadeBgOn(mFadeBg, SubMenuScene.Instance.UIRootObj, AppManager.FadeBgDepthType.MAX);

        // Example: if the highest widget depth under the UI root is 50, mDepth becomes 51 and
        // every widget here is raised by 52, so a child at depth 3 draws at 55.
        mDepth = UIDepthManager.GetWidgetDepthMax(SubMenuScene.Instance.UIRootObj.GetComponent<UIPanel>());
        mDepth++;
        foreach (UIWidget wdt in this.gameObject.GetComponentsInChildren<UIWidget>())
        {
            wdt.depth += (mDepth + 1);
        }

        //--表示データをセットする
        SetData();

        mPopObj.Open(() =>
        {
            // UIのボタンを操作可能に
            UIButtonOnClick.SetAllActive(true);
        });
    }

    /// <summary>
    //--ウィンドウを閉じる
    /// </summary>
    public void Close()
    {
        mPopObj.Close(() =>
        {
            // Subtracts the same mDepth + 1 added in Open, restoring the prefab's own depths
            // before the window is hidden.
            foreach (UIWidget wdt in this.gameObject.GetComponentsInChildren<UIWidget>())
            {
                wdt.depth -= (mDepth + 1);
            }

            this.gameObject.SetActive(false);
            UIButtonOnClick.SetAllActive(true);
        }, 0.15f);

        // The fade background is removed at once, while the depth restore and hiding wait for the
        // popup's close callback.
        AppManager.FadeBgOff(mFadeBg);
    }

    /// <summary>
    /// 表示データを設定
    /// </summary>
    public void SetData()
    {
        // テーブルから情報
        string format = StringManager.Instance.GetString("GACHA_INFO_LABEL_BILLINGPOINT_AMOUNT");

        mPaidLabel.text = string.Format(format, SubMenuScene.Instance.point_details_info.has_paid_coins);
        mFreeLabel.text = string.Format(format, SubMenuScene.Instance.point_details_info.has_free_coins);
        mTotalLabel.text = string.Format(format, SubMenuScene.Instance.point_details_info.has_coins);
    }
}
