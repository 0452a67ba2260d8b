/*
 * Shows the item shop, where items are paid for with the billing currency. OpenMenu copies
 * ItemShopManager's lineup straight into mLineUpList, so the list is built and the panels slide in
 * with no loading step. A row's buy button records its index, compares the player's billing money
 * with the price and sends a request to buy one unit. Buy_Success and Buy_Failed receive the
 * server reply, show a message and request the lineup list again. The back button slides the
 * panels out and then runs the close callback.
 */
using System;
using System.Collections;
using CGameClientProtocol = LordaNia.CGameClientProtocol;
using UnityEngine;
using SydeRel;

public class ShopItemShop : MonoBehaviour {

	SlideFadeObject mTopSlideObj;
	SlideFadeObject mScrollSlideObj;

	UIButtonOnClick mBackBtn;

	/// <summary>
	/// ItemShopLineupInfo entries copied from ItemShopManager; rows and mItemIndex index into this
	/// list.
	/// </summary>
	ArrayList mLineUpList = new ArrayList();

    System.Action shopCloseAct = null;

	UISprite mFadeBg;

    /// <summary>
    /// Saved by BuyButtonClick and read by Buy_Success to name the bought item.
    /// </summary>
    int mItemIndex = 0;

    int mLineupCount = 0; //ラインナップ情報データ取得数

	void OnEnable(){
		mBackBtn.onClickEvent += ClickBackBtn;
	}

	void OnDisable(){
		mBackBtn.onClickEvent -= ClickBackBtn;
	}

	/// <summary>
	/// Unlike the billing menu, Awake does not deactivate the object itself.
	/// </summary>
	void Awake(){
		mTopSlideObj = FTBSUtility.FindObject(gameObject, "PageTitle").AddComponent<SlideFadeObject>();
		mScrollSlideObj = FTBSUtility.FindObject(gameObject, "Scroll").AddComponent<SlideFadeObject>();

		FTBSUtility.SetUIPageTitle(gameObject, StringManager.Instance.GetString("SHOP_ITEM_SHOP_MENU"), null);

		mBackBtn = FTBSUtility.FindObject(gameObject, "BackBtn").GetComponent<UIButtonOnClick>();

		mFadeBg = FTBSUtility.FindObject(gameObject, "fadebg").GetComponent<UISprite>();
		FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>().SetPrefab((GameObject)FTBSUtility.getResource(PrefabPathName.ShopUI_ScrlItemShop, typeof(GameObject)));
	}

	/// <summary>
	/// Pooled rows beyond the item count are skipped. ChangeAct rebinds a recycled row to any data
	/// index.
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
				CGameClientProtocol.ItemShopLineupInfo itemShopLineupInfo = (CGameClientProtocol.ItemShopLineupInfo)mLineUpList[dataIndex];

                // Name, description and icon come from ItemShopLineupInfoManager, keyed by the
                // lineup id as a string. Amount, limit, remain and end date come from the lineup
                // entry itself.
                ItemShopLineupInfoManager.ItemShopLineupData data = ItemShopLineupInfoManager.Instance.GetData(itemShopLineupInfo.item_shop_lineup_id.ToString());

                GameObject itemIcon = FTBSUtility.FindObject(item.gameObject, "ItemIcon");
			    ItemIcon icon = ItemDataManager.SetupIcon(0, itemIcon);
                icon.SetItemShopItem(data.atlas_id, data.icon_id);

                UILabelCustom label = FTBSUtility.FindObject(item.gameObject, "LabelItemName").GetComponent<UILabelCustom>();
				label.text = data.name;

                UILabelCustom detailLabel = FTBSUtility.FindObject(item.gameObject, "LabelDetail").GetComponent<UILabelCustom>();
                detailLabel.text = data.description;

                UILabelCustom moneyLabel = FTBSUtility.FindObject(item.gameObject, "LabelPriceNumber").GetComponent<UILabelCustom>();
                string strFormat = StringManager.Instance.GetString("SHOP_ITEM_SHOP_PRICE_NUMBER");
				moneyLabel.text = string.Format(strFormat, itemShopLineupInfo.amount.ToString());

                UILabelCustom limitLabel = FTBSUtility.FindObject(item.gameObject, "LabelLimit").GetComponent<UILabelCustom>();
                strFormat = StringManager.Instance.GetString("SHOP_ITEM_SHOP_LIMIT");
				// A limit of 0 hides the label. A limit of 3 fills the format string with "3".
				if (itemShopLineupInfo.limit_amount == 0) { 
                    limitLabel.text = string.Empty;
                } else {
                    limitLabel.text = string.Format(strFormat, itemShopLineupInfo.limit_amount.ToString());
                }

                UILabelCustom remainLabel = FTBSUtility.FindObject(item.gameObject, "LabelRemain").GetComponent<UILabelCustom>();
                strFormat = StringManager.Instance.GetString("SHOP_ITEM_SHOP_REMAIN");
				// Zero remaining hides the remain label the same way, rather than showing 0.
				if (itemShopLineupInfo.remain_amount == 0) { 
                    remainLabel.text = string.Empty;
                } else {
                    remainLabel.text = string.Format(strFormat, itemShopLineupInfo.remain_amount.ToString());
                }

                UILabelCustom endLabel = FTBSUtility.FindObject(item.gameObject, "LabelEndDate").GetComponent<UILabelCustom>();
                strFormat = StringManager.Instance.GetString("SHOP_ITEM_SHOP_END_DATE");
                // An empty end date hides the label; any other value is passed into the localized
                // format.
                if (itemShopLineupInfo.end_date == string.Empty)
                {
                    endLabel.text = string.Empty;
                }
                else {
                    endLabel.text = string.Format(strFormat, itemShopLineupInfo.end_date.ToString());
                }

                UIButtonOnClick addButton = FTBSUtility.FindObject(item.gameObject, "EntryButton").GetComponent<UIButtonOnClick>();
				// Assignment keeps one handler on a reused row.
				addButton.onClickEvent = BuyButtonClick;
			};
			item.ChangeItem(item.itemDataIndex);
		}
	}

	/// <summary>
	/// 決定ボタンのクリック処理
	/// </summary>
	/// <param name="clickObj">Click object.</param>
    void BuyButtonClick(GameObject clickObj)
    {
        ScrollView scrollView = FTBSUtility.FindObject(gameObject, "ScrollView")
            .GetComponent<ScrollView>();

        // The parent object's name must be the decimal data index of the row.
        mItemIndex = int.Parse(clickObj.transform.parent.name);
        CGameClientProtocol.ItemShopLineupInfo itemShopLineupInfo = (CGameClientProtocol.ItemShopLineupInfo)mLineUpList[mItemIndex];

		// Checked on the client before any request is sent. With 50 held and a price of 100, only
		// the message is shown and no request goes out.
		if (PlayerData.Instance.GetMoney(MONEY_TYPE.BILLING) < itemShopLineupInfo.amount) {
			SystemWindow window = new SystemWindow();
            window.Open(string.Empty, StringManager.Instance.GetString("SHOP_NO_HAVE_MONEYTYPE3_ERROR"), delegate {
                return true;
            });
            return;
		}

		UIButtonOnClick.SetAllActive(false);
        // Always asks for a quantity of one.
        NetworkManager.Instance.Protocol.send_item_shop_buy(itemShopLineupInfo.item_shop_lineup_id, 1);
    }

    public void Buy_Success(CGameClientProtocol.CJsonRecvParamItemShopBuyR param) {
        // Uses the row from the most recent click, so the message names that item.
        CGameClientProtocol.ItemShopLineupInfo itemShopLineupInfo = (CGameClientProtocol.ItemShopLineupInfo)mLineUpList[mItemIndex];
        ItemShopLineupInfoManager.ItemShopLineupData data = ItemShopLineupInfoManager.Instance.GetData(itemShopLineupInfo.item_shop_lineup_id.ToString());

        SystemWindow window = new SystemWindow();
        string strFormat = StringManager.Instance.GetString("SHOP_ITEM_SHOP_SUCCESS");
        window.Open(string.Empty, string.Format(strFormat, data.name), delegate {
            return true;
        });
        // The lineup is requested again so remaining counts can be refreshed after the purchase.
        NetworkManager.Instance.Protocol.send_item_shop_lineup_get_list();
    }

    public void Buy_Failed(CGameClientProtocol.CJsonRecvParamItemShopBuyR param) {
        string strFormat = string.Empty;

        // Known server result codes get specific messages; any other code gets the generic buy
        // error.
        switch (param.result) {
            case 14: // ジェム所持数エラー
                strFormat = StringManager.Instance.GetString("SHOP_NO_HAVE_MONEYTYPE3_ERROR");
                break;
            case 34: // アイテム最大スロット数エラー
                strFormat = StringManager.Instance.GetString("SHOP_ITEM_SHOP_STACK_MAX_ERROR");
                break;
            case 79: // 販売期間が終了している
                strFormat = StringManager.Instance.GetString("SHOP_ITEM_SHOP_LINEUP_END_ERROR");
                break;
            case 80: // 購入可能個数オーバー
                strFormat = StringManager.Instance.GetString("SHOP_ITEM_SHOP_LIMIT_AMOUNT_ERROR");
                break;
            default:
                strFormat = StringManager.Instance.GetString("SHOP_ITEM_SHOP_BUY_ERROR");
                break;
        }

        SystemWindow window = new SystemWindow();
        window.Open(string.Empty, strFormat, delegate {
            return true;
        });
        NetworkManager.Instance.Protocol.send_item_shop_lineup_get_list();
    }

	/// <summary>
	/// Opens the menu.
	/// </summary>
	/// <param name="shopCloseEndAct">Shop close end act.</param>
	/// <param name="fadeOn">If set to <c>true</c> fade on.</param>
	public void OpenMenu(System.Action shopCloseEndAct = null, bool fadeOn = false){

		if (fadeOn) {
			mFadeBg.SetActive(true);
		} else {
			mFadeBg.SetActive(false);
		}
		shopCloseAct = shopCloseEndAct;

        gameObject.SetActive(true);

        // No clear is needed here, because CheckItemLineup clears the list itself.
        CheckItemLineup();
    }

	/// <summary>
	/// Opens slide animation
	/// </summary>
	void OpenSlideAnimation(){
		// Only the title slide's callback re-enables the buttons.
		UIButtonOnClick.SetAllActive(false);
		mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, delegate {
			UIButtonOnClick.SetAllActive(true);
		});
		mScrollSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, delegate {
		});
	}

    /// <summary>
    /// ラインナップをチェックする
    /// </summary>
    void CheckItemLineup()
    {
        mLineUpList.Clear();

        for (int i = 0; i < ItemShopManager.Instance.mItemShopLineupInfo.Length; i++)
        {
            mLineUpList.Add(ItemShopManager.Instance.mItemShopLineupInfo[i]);
        }

		// Runs straight away because the lineup is already held locally.
		CreateScrollList();
		OpenSlideAnimation();
    }

	/// <summary>
	/// Closes the menu.
	/// </summary>
	void CloseMenu(){

		// The menu is deactivated only after the title slide ends. The fade background is hidden
		// only when a close callback was supplied.
		UIButtonOnClick.SetAllActive(false);
		mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, delegate {
			gameObject.SetActive(false);
			UIButtonOnClick.SetAllActive(true);
			if (shopCloseAct != null) {
				shopCloseAct();
				mFadeBg.SetActive(false);
			}
		});
		mScrollSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, delegate {
		});
	}

    public void ClickBackBtn(GameObject obj)
    {
		CloseMenu();
    }
}
