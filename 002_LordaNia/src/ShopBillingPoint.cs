/*
 * Shows the paid-currency purchase menu. OpenMenu clears the lineup and asks
 * BillingManager.GetDetail about every product id held by BillingPointShopManager. The success and
 * failure callbacks advance mLineupCount, and once it reaches the product count the list is built,
 * the panels slide in and the loading animation closes. A buy button stores its row index in
 * mItemIndex and asks the server for a transaction id. recv_billing_get_trans_id_r reads that same
 * index, picks the analytics key and starts BillingManager.Buy, whose callbacks either deposit the
 * receipt or report the failure and clear the saved transaction id.
 */
using System;
using System.Collections;
using CGameClientProtocol = LordaNia.CGameClientProtocol;
using UnityEngine;
using SydeRel;

using BillingLibrary;

public class ShopBillingPoint : MonoBehaviour {

	SlideFadeObject mTopSlideObj;
	SlideFadeObject mBtnContainerSlideObj;
	SlideFadeObject mScrollSlideObj;

	UIButtonOnClick mBackBtn;
	UIButtonOnClick mBilling0Btn;
	UIButtonOnClick mBilling1Btn;

    /// <summary>
    /// ProductInfo entries in the order they were added; row data indexes and mItemIndex both point
    /// into this list.
    /// </summary>
    ArrayList mLineUpList = new ArrayList();

    /// <summary>
    /// Runs only when the close animation finishes, and only if OpenMenu was given a callback.
    /// </summary>
    System.Action shopCloseAct = null;

	UISprite mFadeBg;

    /// <summary>
    /// Set in recv_billing_get_trans_id_r and read later by Buy_Success for the analytics event.
    /// </summary>
    string actionKey = string.Empty;

    /// <summary>
    /// Row index saved by BuyButtonClick so the asynchronous transaction-id reply can find the
    /// product that was clicked.
    /// </summary>
    int mItemIndex = 0;

    GameObject mWebViewObject = null;

    int mLineupCount = 0; //ラインナップ情報データ取得数

	/// <summary>
	/// Handlers are attached only while the menu is active, and OnDisable removes them, so opening
	/// the menu again does not stack duplicate handlers.
	/// </summary>
	void OnEnable(){
		mBackBtn.onClickEvent += ClickBackBtn;
		mBilling0Btn.onClickEvent += ClickBilling0Btn;
		mBilling1Btn.onClickEvent += ClickBilling1Btn;
	}

	void OnDisable(){
		mBackBtn.onClickEvent -= ClickBackBtn;
		mBilling0Btn.onClickEvent -= ClickBilling0Btn;
		mBilling1Btn.onClickEvent -= ClickBilling1Btn;
	}

	/// <summary>
	/// Finds every component the menu uses before OnEnable subscribes to the buttons, then hides
	/// the menu until OpenMenu is called.
	/// </summary>
	void Awake(){
		mTopSlideObj = FTBSUtility.FindObject(gameObject, "PageTitle").AddComponent<SlideFadeObject>();
		mBtnContainerSlideObj = FTBSUtility.FindObject(gameObject, "btncontainer").AddComponent<SlideFadeObject>();
		mScrollSlideObj = FTBSUtility.FindObject(gameObject, "Scroll").AddComponent<SlideFadeObject>();

		FTBSUtility.SetUIPageTitle(gameObject, StringManager.Instance.GetString("SHOP_BILLING_POINT_MENU"), null);

		mBackBtn = FTBSUtility.FindObject(gameObject, "BackBtn").GetComponent<UIButtonOnClick>();
		mBilling0Btn = FTBSUtility.FindObject(gameObject, "btn1").GetComponent<UIButtonOnClick>();
		mBilling1Btn = FTBSUtility.FindObject(gameObject, "btn2").GetComponent<UIButtonOnClick>();

		mFadeBg = FTBSUtility.FindObject(gameObject, "fadebg").GetComponent<UISprite>();
		FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>().SetPrefab((GameObject)FTBSUtility.getResource(PrefabPathName.ShopUI_ScrlItem, typeof(GameObject)));

        // The web view is created once under UIRoot and reused by every ClickBilling0Btn.
        GameObject UIRoot = GameObject.Find("UIRoot");
        GameObject webView = (GameObject)FTBSUtility.getResource("LocalData/Prefab/UI/WebView.prefab", typeof(GameObject));
        mWebViewObject = GameObject.Instantiate(webView) as GameObject;
        mWebViewObject.transform.parent = UIRoot.transform;
        mWebViewObject.transform.localScale = Vector3.one;

        gameObject.SetActive(false);
	}

	/// <summary>
	/// The pool can be larger than the item count; extra pooled rows are skipped. ChangeAct is
	/// stored on each row so it can be rebound to another data index as the view recycles it.
	/// </summary>
	void CreateScrollList(){
		ScrollView scrollView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
		scrollView.SetScrollView(mLineUpList.Count);
        for (int i = 0; i < scrollView.GetPoolSize(); i++)
        {
            if (i >= scrollView.ItemNum)
            {
				continue; // あまりは破棄
			}
			ScrollItem item = scrollView.GetScrollItemObject(i);

			item.ChangeAct = (int dataIndex) => {
                CGameClientProtocol.ProductInfo productInfo = (CGameClientProtocol.ProductInfo)mLineUpList[dataIndex];

                GameObject itemIcon = FTBSUtility.FindObject(item.gameObject, "ItemIcon");
                ItemIcon icon = ItemDataManager.SetupIcon(0, itemIcon);
				icon.SetMoney(MONEY_TYPE.BILLING);

                // Plan id 2 is the key used both here and in BuyButtonClick to look up product
                // text and request a transaction.
                int planId = 0;
                planId = 2;

                BillingProductInfoManager.ProductData data = BillingProductInfoManager.Instance.GetData(planId.ToString(), productInfo.product_id);

                UILabelCustom label = FTBSUtility.FindObject(item.gameObject, "LabelItemName").GetComponent<UILabelCustom>();
                label.text = data.billingItemName;

                UILabelCustom detailLabel = FTBSUtility.FindObject(item.gameObject, "LabelDetail").GetComponent<UILabelCustom>();
                detailLabel.text = data.freeBillingItemName;

                UILabelCustom moneyLabel = FTBSUtility.FindObject(item.gameObject, "LabelPriceNumber").GetComponent<UILabelCustom>();
                string strFormat = StringManager.Instance.GetString("SHOP_BILLING_POINT_PRICE_NUMBER");
                // The price comes from the server-side yen value and is inserted into a localized
                // format string.
                moneyLabel.text = string.Format(strFormat, productInfo.yen.ToString());

                UIButtonOnClick addButton = FTBSUtility.FindObject(item.gameObject, "EntryButton").GetComponent<UIButtonOnClick>();
                // Uses assignment rather than +=, so a recycled row keeps exactly one buy handler.
                addButton.onClickEvent = BuyButtonClick;
			};
			// Binds the row to its current data index at once instead of waiting for a scroll.
			item.ChangeItem(item.itemDataIndex);
		}
	}

    void BuyButtonClick(GameObject clickObj)
    {
        ScrollView scrollView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();

        // The index comes from the name of the button's parent, so row objects must be named by
        // their decimal data index; a non-numeric name throws FormatException.
        mItemIndex = int.Parse(clickObj.transform.parent.name);
        CGameClientProtocol.ProductInfo productInfo = (CGameClientProtocol.ProductInfo)mLineUpList[mItemIndex];

        int planId = 0;
        planId = 2;

        // Buttons stay disabled while the server request is pending; Buy_Failed is where they are
        // re-enabled.
        UIButtonOnClick.SetAllActive(false);
        NetworkManager.Instance.Protocol.send_billing_get_trans_id(planId, productInfo.product_id);
    }

    public void OpenMenu(System.Action shopCloseEndAct = null, bool fadeOn = false){

		if (fadeOn) {
			mFadeBg.SetActive(true);
		} else {
			mFadeBg.SetActive(false);
		}
		shopCloseAct = shopCloseEndAct;

        gameObject.SetActive(true);

        // Clearing before the lookup starts makes the callbacks rebuild the lineup from empty
        // every time the menu opens.
        mLineUpList.Clear();
        CheckItemLineup();
    }

	/// <summary>
	/// Opens slide animation
	/// </summary>
	void OpenSlideAnimation(){
		// Only the title slide's callback re-enables the buttons. The other two slides use the
		// same 0.4 s duration.
		UIButtonOnClick.SetAllActive(false);
		mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, delegate {
			UIButtonOnClick.SetAllActive(true);
		});
		mBtnContainerSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, delegate {
		});
		mScrollSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, delegate {
		});
	}

    /// <summary>
    /// ラインナップをチェックする
    /// </summary>
    void CheckItemLineup()
      {
        // The loading animation stays up until the callback that brings mLineupCount up to the
        // product count.
        SydeRel.SingletonTemplate<LoadingAnimation>.Instance.Open();
        mLineupCount = 0;
        int len = BillingPointShopManager.Instance.mProductInfo.Length;
        string[] products = new string[len];
        for (int i = 0; i < len; i++)
        {
            products[i] = BillingPointShopManager.Instance.mProductInfo[i].product_id;
		}

        // Only product ids are sent. The ProductInfo objects themselves are added to mLineUpList
        // later, one per callback.
        BillingManager.GetDetail(products, GetDetail_Success, GetDetail_Failed);
    }

	/// <summary>
	/// Closes the menu.
	/// </summary>
	void CloseMenu(){

		// Buttons are locked until the title has slid out and the menu has been deactivated. The
		// fade background is hidden only when a close callback exists.
		UIButtonOnClick.SetAllActive(false);
		mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, delegate {
			gameObject.SetActive(false);
			UIButtonOnClick.SetAllActive(true);
			if (shopCloseAct != null) {
				shopCloseAct();
				mFadeBg.SetActive(false);
			}
		});
		mBtnContainerSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, delegate {
		});
		mScrollSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, delegate {
		});
	}

    /// <summary>
    /// ラインナップ情報リスト取得通知
    /// </summary>
    void GetDetail_Success(string res)
    {
        // The response text is not read. The entry added is the next one in the manager's array,
        // chosen by mLineupCount; the guard stops the index from running past the array.
        if (mLineupCount < BillingPointShopManager.Instance.mProductInfo.Length)
        {
            mLineUpList.Add(BillingPointShopManager.Instance.mProductInfo[mLineupCount]);
            mLineupCount++;
        }

        // Only the callback that makes the count equal the array length builds the list. For
        // example, with 3 products the third callback triggers it.
        if (mLineupCount == BillingPointShopManager.Instance.mProductInfo.Length) {
            CreateScrollList();
            OpenSlideAnimation();
            SydeRel.SingletonTemplate<LoadingAnimation>.Instance.Close();
		}
    }
    /// <summary>
    /// ラインナップ情報リスト取得通知
    /// </summary>
    void GetDetail_Failed(string res){
        // A failure advances the count without adding an entry, so the list shown can be shorter
        // than the product array.
        mLineupCount++;

        if (mLineupCount == BillingPointShopManager.Instance.mProductInfo.Length) {
            CreateScrollList();
            OpenSlideAnimation();
            SydeRel.SingletonTemplate<LoadingAnimation>.Instance.Close();
		}
    }

    /// <summary>
    /// 購入成功時の処理
    /// </summary>
    void Buy_Success(string res)
    {
        SydeRel.SingletonTemplate<LoadingAnimation>.Instance.Close();

        // The purchase result string is handed to BillingPointShopManager to be deposited.
        BillingPointShopManager.Instance.SendBillingDeposit(res);

        //PAGEVIEW集計
        AdStorePlugin.doEvent(string.Empty, "YOUR_ACTION_ID", actionKey);
    }

    /// <summary>
    /// 購入失敗時の処理
    /// </summary>
    void Buy_Failed(string res)
    {
        //購入処理に失敗したならtrans_idを空にする
        uint billing_trans_id = uint.Parse(GameSaveData.GetBillingData().billing_trans_id);
		NetworkManager.Instance.Protocol.send_billing_step(billing_trans_id, "Buy_Failed:" + res);

        SydeRel.SingletonTemplate<LoadingAnimation>.Instance.Close();
        SystemWindow window = new SystemWindow();
        window.Open(string.Empty, StringManager.Instance.GetString("SHOP_BILLING_POINT_BUY_ERROR"), delegate {
            return true;
        });
        // The cleared id is saved after the failure report, so later code does not find a leftover
        // pending transaction.
        GameSaveData.GetBillingData().billing_trans_id = string.Empty;
        GameSaveData.SaveBillingData();
        UIButtonOnClick.SetAllActive(true);
    }

    public void ClickBackBtn(GameObject obj)
    {
		CloseMenu();
    }

	public void ClickBilling0Btn(GameObject obj){

		// The page path comes from the string table and is appended to Config.mResUrl after a
		// slash.
		string webAddress = string.Empty;
		webAddress = StringManager.Instance.GetString("WEBVIEW_AGREEMENT_URL_ANDROID");

        WebView webView = mWebViewObject.GetComponent<WebView>();
        webView.SetCaption(StringManager.Instance.GetString("SHOP_BILLING_POINT_LABEL_1"));
        webView.SetUrl(Config.mResUrl + "/" + webAddress);
        webView.Open();
	}

	public void ClickBilling1Btn(GameObject obj){
		SingletonTemplate<BillingLimitManager>.Instance.OpenLimitMoneyConf(null);
	}

    /// <summary>
    /// トランザクションID取得通知
    /// </summary>
    public void recv_billing_get_trans_id_r(CGameClientProtocol.CJsonRecvParamBillingGetTransIdR param) {
        // Shown here and closed by Buy_Success or Buy_Failed.
        SydeRel.SingletonTemplate<LoadingAnimation>.Instance.Open();

        // Relies on the mItemIndex saved by the last BuyButtonClick, so the reply is matched to
        // the most recently clicked row.
        CGameClientProtocol.ProductInfo productInfo = (CGameClientProtocol.ProductInfo)mLineUpList[mItemIndex];

        if (productInfo != null && productInfo.product_id != null)
        {
            // Known product ids map to fixed analytics keys; any other id is used as the key
            // unchanged.
            switch (productInfo.product_id)
            {
                case "jp.co.dramevio.am.fairytailbs.seireiseki_100":
                    actionKey = "120st";
                    break;
                case "jp.co.dramevio.am.fairytailbs.seireiseki_630":
                    actionKey = "630st";
                    break;
                case "jp.co.dramevio.am.fairytailbs.seireiseki_1060":
                    actionKey = "1280st";
                    break;
                case "jp.co.dramevio.am.fairytailbs.seireiseki_2150":
                    actionKey = "2150st";
                    break;
                case "jp.co.dramevio.am.fairytailbs.seireiseki_4150":
                    actionKey = "4150st";
                    break;
                case "jp.co.dramevio.am.fairytailbs.seireiseki_5500":
                    actionKey = "5500st";
                    break;
                case "jp.co.dramevio.am.fairytailbs.seireiseki_10600":
                    actionKey = "10600st";
                    break;
                default:
                    actionKey = productInfo.product_id;
                    break;
            }
        }

        // The store result arrives through Buy_Success or Buy_Failed.
        BillingManager.Buy(productInfo.product_id, Buy_Success, Buy_Failed);
    }
}
