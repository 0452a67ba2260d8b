/*
 * Drives the collection event's top page inside the quest scene and its exchange shop sub-page.
 * Awake caches the buttons, labels and scroll view and registers the single instance. The exchange
 * history must arrive through recv_collection_shop_exchange_info_r before OpenTopMenu runs;
 * OpenTopMenu combines that history with master shop data into mExchangeItemInfo and
 * mCollectionEventInfoData, then shows the page. Opening the shop slides the top menu out and
 * builds scroll items from that array. Exchange sends one request and remembers its index; the
 * response updates the held amount and remaining limits locally and then redraws.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;
using static LordaNia.CGameClientProtocol;

public class QuestCollectionTop : MonoBehaviour
{
	// TOP画面描画用データ
	public class CollectionEventInfoData
	{
		/// <summary>
		/// Event item id and the amount held; the amount is lowered locally after each successful
		/// exchange.
		/// </summary>
		public ItemInfo mItem;
		public string mStartData;
		public string mEndData;
		/// <summary>
		/// End of the event's quest period, formatted from a matching quest master's ed_date.
		/// </summary>
		public string mQuestEndData;
	}
	
	// 交換アイテムリスト用
	public class ExchangeItemInfo
	{
		/// <summary>
		/// 0 for MONEY, POINT and BILLING products; the product id for UNIT and ITEM.
		/// </summary>
		public UInt32 mItemId;
		public UInt32 mItemNeedNum;
		/// <summary>
		/// Exchanges still allowed. It only carries meaning when mIsItemLimit is true, and it is 0
		/// when the lineup entry has no limit.
		/// </summary>
		public UInt32 mItemLimitNum;
		public bool mIsItemLimit;
		public PRODUCT_KIND mItemProduct;
		public UInt32 mItemAmount;
		/// <summary>
		/// Lineup entry id, sent to the server as the prize to exchange.
		/// </summary>
		public UInt32 mPrizeId;
	}
	
	// ボタンクリック定義
	private UIButtonOnClick mOnClickEventInfoBtn = null;
	private UIButtonOnClick mOnClickRankingListBtn = null;
	private UIButtonOnClick mOnClickRankingRewardBtn = null;
	private UIButtonOnClick mOnClickQuestBtn = null;
	private UIButtonOnClick mOnClickShopBtn = null;
	
	private GameObject mWebViewObject = null;

	// UI表示定義
	private SlideFadeObject mRootSlideObj;
	private SlideFadeObject mMenuItemShopSlideObj;
	private SlideFadeObject mMenuItemTopSlideObj;
	private GameObject mItemShopObj;
	private GameObject mItemTopObj;
	
	public Action mOnBackAct;
	public Action mOnQuestSelectAct;
	
	private ScrollView mScrlView = null;
	private GameObject mIconObj = null;
	private UILabelCustom mHaveItemNumLabel = null;
	private UILabelCustom mDataLabel = null;
	private UILabelCustom mQuestDataLabel = null;
	
	// クラスインスタンス
	static QuestCollectionTop mInstance = null;
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so it is null while no page exists.
	/// </summary>
	public static QuestCollectionTop Instance{ get{ return mInstance; } } 

	// 交換アイテムのインデックス
	private CollectionShopExchangeInfo[] mRecvExchangeInfo;
	
	/// <summary>
	/// Page name from the shop master; OpenWebView appends it to the resource URL.
	/// </summary>
	private string mUrl;
	private CollectionEventInfoData mCollectionEventInfoData;
	private ExchangeItemInfo[] mExchangeItemInfo;
	/// <summary>
	/// Index into mExchangeItemInfo of the last request sent; the exchange response applies its
	/// changes to this entry.
	/// </summary>
	private int mExchangeIndex;

    // 開始処理
	private void Awake()
	{
		mInstance = this;
		mWebViewObject = FTBSUtility.createUIGameObject (this.gameObject, "LocalData/Prefab/UI/WebView.prefab");
		mItemShopObj = FTBSUtility.FindObject(this.gameObject, "MenuItemShop");
		mItemTopObj = FTBSUtility.FindObject(this.gameObject, "MenuItemTop");
		
		mRootSlideObj = FTBSUtility.FindObject(this.gameObject, "Top").AddComponent<SlideFadeObject>();
		mMenuItemShopSlideObj = mItemShopObj.AddComponent<SlideFadeObject>();
		mMenuItemTopSlideObj = mItemTopObj.AddComponent<SlideFadeObject>();

        // クリック判定を取っている
        mOnClickEventInfoBtn = FTBSUtility.FindObject(mItemTopObj, "EventInfoBtn").GetComponent<UIButtonOnClick>();
        mOnClickRankingListBtn = FTBSUtility.FindObject(mItemTopObj, "RankingBtn").GetComponent<UIButtonOnClick>();
        mOnClickRankingRewardBtn = FTBSUtility.FindObject(mItemTopObj, "RewardBtn").GetComponent<UIButtonOnClick>();
        mOnClickQuestBtn = FTBSUtility.FindObject(mItemTopObj, "QuestBtn").GetComponent<UIButtonOnClick>();
        mOnClickShopBtn = FTBSUtility.FindObject(mItemTopObj, "ShopBtn").GetComponent<UIButtonOnClick>();

	    // ボタンイベント化
		UInt32 eventId = QuestScene.Instance.ColectionEventId;
        mOnClickEventInfoBtn.onClickEvent = OnClickEventInfoBtn;
        mOnClickRankingListBtn.onClickEvent = OnClickRankingListBtn;
        // The ranking list button is enabled only when rank reward data exists for this collection
        // event id, and the reward button only when norm reward data exists.
        mOnClickRankingListBtn.SetEnabled(QuestManager.Instance.GetLoadRankingRewardRank().GetData(eventId) != null, true);
        mOnClickRankingRewardBtn.onClickEvent = OnClickRankingRewardBtn;
        mOnClickRankingRewardBtn.SetEnabled(QuestManager.Instance.GetLoadRankingRewardNorm().GetData(eventId) != null, true);
        mOnClickQuestBtn.onClickEvent = OnClickQuestBtn;
        mOnClickShopBtn.onClickEvent = OnClickShopBtn;

	    // データ描画用
		mScrlView = FTBSUtility.FindObject(mItemShopObj, "ScrollView").GetComponent<ScrollView>();
		
		mIconObj = FTBSUtility.FindObject(mRootSlideObj.gameObject, "ItemIconSmall");
		mHaveItemNumLabel = FTBSUtility.FindObject(mRootSlideObj.gameObject, "CollectionItemNumLabel").GetComponent<UILabelCustom>();
		mDataLabel = FTBSUtility.FindObject(mRootSlideObj.gameObject, "CollectionDataLabel").GetComponent<UILabelCustom>();
		mQuestDataLabel = FTBSUtility.FindObject(mRootSlideObj.gameObject, "CollectionQuestDataLabel").GetComponent<UILabelCustom>();

        // 期間限定クエスト開催中のお知らせ
        QuestManager.EventInfo eventInfo = QuestManager.Instance.mEventInfo[QuestScene.Instance.mEventID];
        GameObject obj = FTBSUtility.FindObject(mOnClickQuestBtn.gameObject, "NotifyNumber");
        obj.GetComponent<NotifyNumber>().SetValue(eventInfo.exclamation_count);
	}

	// 終了処理
	private void OnDestroy()
	{
        mInstance = null;
    }

    // 描画Update
	private void UpdateTopInfo()
	{
		ItemData itemData = ItemDataManager.CreateItemData(mCollectionEventInfoData.mItem.item_id);
		ItemDataManager.SetupIcon(mCollectionEventInfoData.mItem.item_id, mIconObj);

		// Labels are filled from format strings with the held amount, the event end date and the
		// quest end date.
		mHaveItemNumLabel.text = string.Format(StringManager.Instance.GetString("QUEST_COLLECTION_ITEM_NUM"), mCollectionEventInfoData.mItem.amount);
		mDataLabel.text = string.Format(StringManager.Instance.GetString("QUEST_COLLECTION_DATA"), mCollectionEventInfoData.mEndData);
		mQuestDataLabel.text = string.Format(StringManager.Instance.GetString("QUEST_COLLECTION_QUEST_DATA"), mCollectionEventInfoData.mQuestEndData);
	}
	
    //トップメニューの表示
	public void OpenTopMenu(Action backAct, Action nextAct)
	{
		// 交換リスト取得
        CollectionShopExchangeInfo[] exchanged_list = mRecvExchangeInfo;
        // クラクスリスト取得
        List<GameEventInfo> list = GameEventManager.Instance.GetGameEventInfo(GAME_EVENT_TYPE.COLLECTION);

        // 実施中のクラクスを取得する
		GameEventInfo collect_info = list.Find(n=> {
			if(n.event_id == QuestScene.Instance.ColectionEventId)
			{
				return true;
			}
			return false;
		});

        // クラクス対象マスタデータ取得
		MasterCollectionShopData shop_data = GameEventManager.Instance.GetCollectionShopData(QuestScene.Instance.ColectionEventId);
		Dictionary<UInt32, MasterCollectionShopLineupData> lineup_data = GameEventManager.Instance.GetCollectionShopLineupDataAll();
        
        // クエス対象のラインナップだけ表示する
		List<MasterCollectionShopLineupData> lineup_list = new List<MasterCollectionShopLineupData>();
		// Keeps only lineup rows with this shop's lineup id; their order follows the dictionary's
		// enumeration and sets the order in the scroll view.
		lineup_data.ForEach(n=> {if(n.Value.mLineupId == shop_data.mLineupId)
		{
			lineup_list.Add(n.Value);
		}});
		
		mUrl = shop_data.mUrl;

        // クエスト開催中か判定
        bool isFlag = false;
        UInt32 end_date = 0;
        Dictionary<uint, QuestManager.MasterInfo> masters = QuestManager.Instance.GetMasterAllInfo();
        // Every quest master of this event is checked. end_date ends as the ed_date of the last
        // match visited, while isFlag is set if any match ends after TimeManager.NowTime. With no
        // match, end_date stays 0 and the quest button is disabled.
        foreach (KeyValuePair<uint, QuestManager.MasterInfo> masterInfo in masters)
        {
            if (masterInfo.Value.event_id == collect_info.event_id)
            {
                end_date = masterInfo.Value.ed_date;
                if (TimeManager.NowTime < masterInfo.Value.ed_date)
                {
                    isFlag = true;
                }
            }
        }
        if (isFlag == false)
        {
            mOnClickQuestBtn.SetEnabled(false, true);
        }
        else
        {
            mOnClickQuestBtn.SetEnabled(true, true);
        }

        // 描画用データ構築
		mCollectionEventInfoData = new CollectionEventInfoData();
		mCollectionEventInfoData.mItem = new ItemInfo();
		mCollectionEventInfoData.mItem.item_id = shop_data.mCollectionItemId;
		// The held amount is read once here; later exchanges adjust this stored value instead of
		// reading it again.
		mCollectionEventInfoData.mItem.amount = ItemDataManager.Instance.GetHaveInfo(shop_data.mCollectionItemId, true).inf.amount;
		// Unix times are shown in local time as yyyy/MM/dd HH:mm; an end_date of 0 formats the
		// Unix epoch.
		mCollectionEventInfoData.mStartData = UnixTime.FromUnixTime(collect_info.begin_time).ToLocalTime().ToString("yyyy/MM/dd HH:mm");
		mCollectionEventInfoData.mEndData = UnixTime.FromUnixTime(collect_info.end_time).ToLocalTime().ToString("yyyy/MM/dd HH:mm");
		mCollectionEventInfoData.mQuestEndData = UnixTime.FromUnixTime(end_date).ToLocalTime().ToString("yyyy/MM/dd HH:mm");
		
		mExchangeItemInfo = new ExchangeItemInfo[lineup_list.Count];
		
		for(int i=0; i<mExchangeItemInfo.Length; ++i)
		{
			MasterCollectionShopLineupData data = lineup_list[i];
			
			mExchangeItemInfo[i] = new ExchangeItemInfo();
			
			mExchangeItemInfo[i].mItemProduct = data.mProductKind;
			
			// Kinds not listed keep the default item id of 0.
			switch(mExchangeItemInfo[i].mItemProduct)
			{
			case PRODUCT_KIND.MONEY:
			case PRODUCT_KIND.POINT:
			case PRODUCT_KIND.BILLING:
				mExchangeItemInfo[i].mItemId = 0;
				break;
			case PRODUCT_KIND.UNIT:
			case PRODUCT_KIND.ITEM:
				mExchangeItemInfo[i].mItemId = data.mProductId;
				break;
			}
			
			mExchangeItemInfo[i].mItemAmount = data.mAmount;
			UInt32 exchangedNum = 0;
			// exchangedNum ends as the exchange_count of the last history entry whose
			// shop_prize_id equals this lineup id, or 0 when none matches.
			exchanged_list.ForEach(n=> {if(n.shop_prize_id == data.mId)
			{
				exchangedNum = n.exchange_count;
			}});
			mExchangeItemInfo[i].mItemNeedNum = data.mNeedNum;
			// Example: a limit of 5 with 2 already exchanged leaves 3. A limit of 0 means
			// unlimited, which gives 0 here and mIsItemLimit false.
			mExchangeItemInfo[i].mItemLimitNum = (data.mExchangeLimitNum != 0) ? data.mExchangeLimitNum - exchangedNum : 0;
			mExchangeItemInfo[i].mIsItemLimit = (data.mExchangeLimitNum == 0) ? false : true;
			mExchangeItemInfo[i].mPrizeId = data.mId;
		}
		
		UpdateTopInfo();
		
		// Stored for the back button, through CloseTopMenu, and for the quest button; both are
		// handed on to Close.
		mOnBackAct = backAct;
		mOnQuestSelectAct = nextAct;
		
		gameObject.SetActive(true);
		
        // UIページのタイトルを設定する
        FTBSUtility.SetUIPageTitle(base.gameObject, StringManager.Instance.GetString("QUEST_COLLECTION_QUEST_TITLE"), OnClickTopBackBtn);

		// The page always opens on the top menu with the shop hidden, even if it was last closed
		// from the shop.
		mItemTopObj.SetActive(true);
		mItemShopObj.SetActive(false);
		// トップメニューをフェードインする
		QuestScene.Instance.UIFrameIn(gameObject, null, 0.0f);
	}
	// トップメニューの非表示
	private void CloseTopMenu()
	{
        Close(mOnBackAct);
    }
    // 非アクティブ
    private void Close(Action act = null)
    {
        // act goes to QuestScene.UIFrameOut; the ranking and quest buttons pass their scene-state
        // changes through it.
        QuestScene.Instance.UIFrameOut(gameObject, act);
    }
    // 交換リストを表示
	private void OpenShopMenu()
	{
        // UIページのタイトルを設定する
        FTBSUtility.SetUIPageTitle(base.gameObject, StringManager.Instance.GetString("QUEST_COLLECTION_EXCHANGE_SHOP_BTN"), OnClickShopBackBtn);

		// All buttons stay off from the start of the slide-out until the shop has slid in, so no
		// click lands mid-transition.
		UIButtonOnClick.SetAllActive(false);
		mMenuItemTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, ()=>{
			mItemTopObj.SetActive(false);
			mItemShopObj.SetActive(true);
			// The scroll view is rebuilt each time the shop opens, after the shop object has been
			// made active.
			SetScrollObj();
			
			mMenuItemShopSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, ()=>{
                UIButtonOnClick.SetAllActive(true);
			});
		});
	}
    // 交換リストのフェードアウト
    public void CloseShopMenu()
    {
        UIButtonOnClick.SetAllActive(false);
        mMenuItemShopSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
        {
            mItemTopObj.SetActive(true);
            mItemShopObj.SetActive(false);

            mMenuItemTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () =>
            {
                // UIページのタイトルを設定する
                FTBSUtility.SetUIPageTitle(base.gameObject, StringManager.Instance.GetString("QUEST_COLLECTION_QUEST_TITLE"), OnClickTopBackBtn);
                UIButtonOnClick.SetAllActive(true);
            });
        });
    }
	// イベント説明のWebページを表示
	private void OpenWebView()
	{
		mWebViewObject.GetComponent<WebView>().SetCaption(StringManager.Instance.GetString("QUEST_COLLECTION_WEB_TITLE"));
		// mUrl is set in OpenTopMenu, so this page depends on the top menu having been opened
		// first.
		mWebViewObject.GetComponent<WebView>().SetUrl(Config.mResUrl + "/CollectionEvent/" + mUrl);
		mWebViewObject.GetComponent<WebView>().Open();
	}
	
	#region ONCLICK
    private void OnClickTopBackBtn(GameObject obj)
    {
        CloseTopMenu();
    }

    private void OnClickShopBackBtn(GameObject obj)
    {
        CloseShopMenu();
    }

    // 説明
	private void OnClickEventInfoBtn(GameObject obj)
	{
		OpenWebView();
	}
    // ランキングリスト
	private void OnClickRankingListBtn(GameObject obj)
	{
       Close(() => { QuestScene.Instance.SetQuestState(QuestScene.QUEST_STATE.RANKING_LIST); });
    }
    // ランキング報酬
	private void OnClickRankingRewardBtn(GameObject obj)
	{
        Close(() => { QuestScene.Instance.SetQuestState(QuestScene.QUEST_STATE.RANKING_REWARD); });
    }
    // クエスト選択
	private void OnClickQuestBtn(GameObject obj)
	{
		// Quest selection runs the action passed to OpenTopMenu as nextAct.
		Close(mOnQuestSelectAct);
	}
    // 交換リスト
	private void OnClickShopBtn(GameObject obj)
	{
		OpenShopMenu();
	}
	
	#endregion
	
	#region SCROLLVIEW
    // スクロールビューのデータ作成
	public void SetScrollObj()
	{
		mScrlView.SetActive(true);
		mScrlView.SetPrefab((GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_CollectionTop_ScrlItem.prefab", typeof(GameObject)));
		// The item count follows mExchangeItemInfo, so this must run after OpenTopMenu has built
		// it.
		mScrlView.SetScrollView(mExchangeItemInfo.Length);

		// Loops over every pooled slot but skips those whose index is not below ItemNum; for
		// example, a pool of 6 with 4 exchanges sets up slots 0-3 only.
		for(int i=0; i<mScrlView.GetPoolSize(); ++i)
		{
			if(i < mScrlView.ItemNum == false)
			{
				continue;
			}
			
			ScrollItem scrlItem = mScrlView.GetScrollItemObject(i);
			
			QuestCollectionTop_ScrlItem sclrItem = scrlItem.SafeGetComponent<QuestCollectionTop_ScrlItem>();
			
            // ラムダ式化
			scrlItem.ChangeAct = (int dataIndex)=>{
				sclrItem.SetData(mCollectionEventInfoData.mItem.amount, mExchangeItemInfo[dataIndex]);
			};
			
			// Draws the slot now with the data index it already holds.
			scrlItem.ChangeItem(scrlItem.itemDataIndex);
		}
	}
	#endregion
	
	#region SERVER
    // 交換リクエスト
	public void Exchange(int itemIndex)
	{
		// Kept for the response, which refers to the request only through this field. Offline,
		// nothing is sent and so no response follows.
		mExchangeIndex = itemIndex;
		if(AppManager.IsNetOffline == false)
		{
			NetworkManager.Instance.Protocol.send_collection_shop_exchange_item(QuestScene.Instance.ColectionEventId, mExchangeItemInfo[itemIndex].mPrizeId);
		}
	}

    // 交換プロトコル通知
	public bool recv_collection_shop_exchange_item_r(CJsonRecvParamCollectionShopExchangeItemR param)
	{
		if(param.result != 0)
		{
			string str = string.Empty;
			// Result codes not listed leave the message empty, and the window is still opened.
			switch((RESULT_CODE)param.result)
			{
			case RESULT_CODE.ERROR_COLLECTION_SHOP_CLOSED:
				str = StringManager.Instance.GetString("QUEST_COLLECTION_ERROR_SHOP_CLOSED");
				break;
			
			case RESULT_CODE.ERROR_COLLECTION_SHOP_EXCHANGE_LIMIT:
				str = StringManager.Instance.GetString("QUEST_COLLECTION_ERROR_SHOP_EXCHANGE_LIMIT");
				break;
			
			case RESULT_CODE.ERROR_COLLECTION_SHOP_ITEM_SHORTAGE:
				str = StringManager.Instance.GetString("QUEST_COLLECTION_ERROR_SHOP_ITEM_SHORTAGE");
				break;

			case RESULT_CODE.ERROR_ITEM_STACK_IS_MAX:
				str = StringManager.Instance.GetString("QUEST_COLLECTION_ERROR_ITEM_STACK_MAX");
				break;
			}
            // システムメッセージの表示
			SystemWindow sw = new SystemWindow();
			sw.Open(string.Empty, str, () =>{
				return true;
			});
		}
		else
		{	// 交換後の表示更新処理
            Action act = () =>
            {
                // Example: holding 10 with a need of 3 leaves 7, and a limited entry with 3 left
                // drops to 2. The top labels and the list are then redrawn from these values.
                mCollectionEventInfoData.mItem.amount -= mExchangeItemInfo[mExchangeIndex].mItemNeedNum;
                if (mExchangeItemInfo[mExchangeIndex].mIsItemLimit == true)
                {
                    mExchangeItemInfo[mExchangeIndex].mItemLimitNum--;
                    if (mExchangeItemInfo[mExchangeIndex].mItemLimitNum < 0)
                    {
                        mExchangeItemInfo[mExchangeIndex].mItemLimitNum = 0;
                    }
                }
                UpdateTopInfo();
                SetScrollObj();
            };
            // 交換後にユニットだと詳細を表示
			List<uint> lst = UnitDataManager.Instance.GetNewUnitList();
            // When the exchange produced new units, the first unit's detail is started with the
            // redraw passed as its callback; otherwise the redraw runs at once.
            if (lst.Count != 0)
            {
                UnitDataManager.HaveInfo unit = UnitDataManager.Instance.GetHaveInfoFromUnitId(lst[0]);
                UnitDetail.Instance.Start(unit, null, null, () => act(), UnitDetail.START_FLAG.LV_STATUS_DISPLAY | UnitDetail.START_FLAG.NOT_BACK);
            }
            // そのまま表示を更新
            else
            {
                act();
            }
        }
		return true;
	}

    // 交換済みデータ
	public bool recv_collection_shop_exchange_info_r(CJsonRecvParamCollectionShopExchangeInfoR param)
	{
		// Stored for the next OpenTopMenu call; it is not applied to a page that is already open.
		mRecvExchangeInfo = param.collection_shop_exchange_info;
		return true;
	}
	
	#endregion
}
