/*
 * Age-entry popup where the user picks a birth year and month from two scroll lists. Awake wires
 * the close and entry buttons and fills both lists. Each pooled ScrollItem gets a ChangeAct that
 * writes its label from the data index and hooks the click handler. Clicking an item passes its
 * text to that list's RootBillingLimitScrView, which shows it in its SelectLabel. The entry button
 * reads both SelectLabels, closes this popup and hands year, month and the close callback to
 * BillingLimitManager for the confirmation screen.
 */
using UnityEngine;
using System;

public class RootBillingLimitEntry : MonoBehaviour {

    /// <summary>
    /// Number of year rows. The newest row is the current year, so the list covers that year and
    /// the 99 before it.
    /// </summary>
    private const int YEAR_VALUE = 100;
    private const int MONTH_VALUE = 12;
    private PopupObject mPopup;
    private UIButtonOnClick mCloseButton;
    private Action cbCloseButton;
    private ScrollView mYearScrollView;
    private ScrollView mMonthScrollView;
    private UIButtonOnClick mEntryButton;
	private FadeBg mFadeBg;

    void Awake()
    {
        this.mPopup = this.gameObject.GetComponent<PopupObject>();
        this.mPopup.Close();

        // Unlike the error popup, these lookups assume every named child and component exists.
        this.mCloseButton = FTBSUtility.FindObject(this.gameObject, "Button_Close").GetComponent<UIButtonOnClick>();
        this.mCloseButton.onClickEvent += ClickCloseButton;

        GameObject RootBillingLimitScrollViewObjYear = FTBSUtility.FindObject(this.gameObject, "RootBillingLimitScrollViewYear");
        this.mYearScrollView = FTBSUtility.FindObject(RootBillingLimitScrollViewObjYear, "ScrollView").GetComponent<ScrollView>();
        this.mYearScrollView.SetPrefab((GameObject)FTBSUtility.getResource(PrefabPathName.BillingLimitUI_ScrlItem, typeof(GameObject)));
        this.CreateYearItem();

        GameObject RootBillingLimitScrollViewObjMonth = FTBSUtility.FindObject(this.gameObject, "RootBillingLimitScrollViewMonth");
        this.mMonthScrollView = FTBSUtility.FindObject(RootBillingLimitScrollViewObjMonth, "ScrollView").GetComponent<ScrollView>();
        this.mMonthScrollView.SetPrefab((GameObject)FTBSUtility.getResource(PrefabPathName.BillingLimitUI_ScrlItem, typeof(GameObject)));
        this.CreateMonthItem();

        this.mEntryButton = FTBSUtility.FindObject(this.gameObject, "EntryButton").GetComponent<UIButtonOnClick>();
        this.mEntryButton.onClickEvent += ClickEntryButton;

        // FadeBg
		this.mFadeBg = new FadeBg ();
    }

    //年をScrollView完成
    private void CreateYearItem()
    {
        // The view is sized for 100 data entries, but only a pool of items exists. The loop sets
        // up each pooled item, not each year.
        this.mYearScrollView.SetScrollView(YEAR_VALUE);
        for(int i=0; i<this.mYearScrollView.GetPoolSize(); ++i)
        {
            ScrollItem item = this.mYearScrollView.GetScrollItemObject(i);
            // ChangeAct runs whenever a pooled item is bound to a data index, so the label is
            // rewritten on every reuse.
            item.ChangeAct = (dataIndex) =>
            {
                // 見えている状態になったら値の受け渡しを行う
                UILabelCustom item_label = FTBSUtility.FindObject(item.gameObject, "Label").GetComponent<UILabelCustom>();

                DateTime dateNow = DateTime.Now;
                // ScrollItem再利用
                item_label.text = (dateNow.Year-YEAR_VALUE+dataIndex+1).ToString();

                // クリック登録
                UIButtonOnClick objButton = item.gameObject.GetComponent<UIButtonOnClick>();
                // Removing before adding keeps exactly one ClickYearLabel subscription, however
                // many times the item is rebound.
                objButton.onClickEvent -= ClickYearLabel;
                objButton.onClickEvent += ClickYearLabel;

            };
            // Binds each item once now, so labels show before any scrolling.
            item.ChangeItem(item.itemDataIndex);
        }
        // Starts the list at index 63, which the label formula turns into the year 36 before the
        // current one.
        this.mYearScrollView.JumpIndex(63);
    }

    // 月をScrollView完成
    private void CreateMonthItem()
    {
        this.mMonthScrollView.SetScrollView(MONTH_VALUE);
        for (int i = 0; i < this.mMonthScrollView.GetPoolSize(); ++i)
        {
            ScrollItem item = this.mMonthScrollView.GetScrollItemObject(i);
            item.ChangeAct = (dataIndex) =>
            {
                UILabelCustom item_label = FTBSUtility.FindObject(item.gameObject, "Label").GetComponent<UILabelCustom>();
                // Index 0 to 11 becomes month 1 to 12.
                item_label.text = (dataIndex+1).ToString();

                // クリック登録
                UIButtonOnClick objButton = item.gameObject.GetComponent<UIButtonOnClick>();
                objButton.onClickEvent -= ClickMonthLabel;
                objButton.onClickEvent += ClickMonthLabel;
            };
            item.ChangeItem(item.itemDataIndex);
        }
    }

    // 年ラベルをクリックした時の挙動を設定
    private void ClickYearLabel(GameObject clickObj)
    {
        // Uses the clicked item's shown text, which ChangeAct last wrote.
        GameObject item_label = FTBSUtility.FindObject(clickObj, "Label");

        GameObject tobj_ItemScrollView = FTBSUtility.FindObject(this.gameObject, "RootBillingLimitScrollViewYear");
        RootBillingLimitScrView rootBillingLimit = tobj_ItemScrollView.GetComponent<RootBillingLimitScrView>();
        rootBillingLimit.OnSelectScrItem(item_label.GetComponent<UILabelCustom>().text);

    }

    // 月ラベルをクリックした時の挙動を設定
    private void ClickMonthLabel(GameObject clickObj)
    {
        GameObject item_label = FTBSUtility.FindObject(clickObj, "Label");

        GameObject tobj_ItemScrollView = FTBSUtility.FindObject(this.gameObject, "RootBillingLimitScrollViewMonth");
        RootBillingLimitScrView rootBillingLimit = tobj_ItemScrollView.GetComponent<RootBillingLimitScrView>();
        rootBillingLimit.OnSelectScrItem(item_label.GetComponent<UILabelCustom>().text);
    }

    // Entryボタンクリック
    private void ClickEntryButton(GameObject clickObj)
    {
        // Reads the SelectLabel texts, which hold whatever OnSelectScrItem last set, or their
        // unchanged text if nothing was picked.
        GameObject yearScrollView = FTBSUtility.FindObject(this.gameObject, "RootBillingLimitScrollViewYear");
        UILabelCustom yearLabel = FTBSUtility.FindObject(yearScrollView, "SelectLabel").GetComponent<UILabelCustom>();

        GameObject monthScrollView = FTBSUtility.FindObject(this.gameObject, "RootBillingLimitScrollViewMonth");
        UILabelCustom monthLabel = FTBSUtility.FindObject(monthScrollView, "SelectLabel").GetComponent<UILabelCustom>();

		// Closes without the callback or FadeBgOff; the close callback is passed on to the
		// confirmation popup instead.
		mPopup.Close ();
		BillingLimitManager.Instance.OpenLimitEntryCon (yearLabel.text, monthLabel.text, this.cbCloseButton);
    }

    void Start()
    {
    }

    void Update()
    {
    }

    public void Open(Action cbCloseBtn)
    {
		AppManager.FadeBgOn(mFadeBg, this.gameObject);

        // Stored so that Close and the confirmation screen can run it.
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
}
