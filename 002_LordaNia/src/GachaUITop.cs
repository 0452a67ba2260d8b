/*
 * Builds and drives the gacha top screen. Init keeps only the master gacha entries that the server
 * listed in GachaScene.mGachaInfoList and groups them by relateId. Each group becomes a RelateData
 * with two BaseGachaData slots, sorted by descending numeric relateId and bound to a pooled
 * ScrollView whose items render per-type buttons and balances. Click handlers resolve the centred
 * entry through ScrollView.CurrentIdx, run inventory, money and unit-total checks, then open one
 * shared GachaCheckWindow, whose OK callbacks fade out and send the draw request. isBeforeMulti
 * records which kind was opened, so GachaAgain can refresh state with UpdateGachaData and reopen
 * the same kind.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// ガチャトップ画面.
/// </summary>
public class GachaUITop : MonoBehaviour {

    /// <summary>
    /// スクロール用に拡張した GachaData クラス.
    /// </summary>
    public class ShowGachaData
    {
        public string[] gachaIds;
        public string gachaName;
        public string gachaDetail;
        public string relateId;
        public string imageName;
        public string lineupUrl;
        public string type;
        public string useMoneyType;
        public bool haveSingleGacha;
        public bool haveMultiGacha;
        public string[] ticketIds;
        public uint singlePrice;
        public uint multiPrice;
        public uint multiGetValue;
        public uint singleGachaCount;
        public uint multiGachaCount;
    }

    /// <summary>
    /// 表示用データ.
    /// </summary>
    public class RelateData
    {
        /// <summary>
        /// One scroll entry per relateId group; image, lineup URL, type and money type are taken
        /// from the group's first child only, and relateId is later parsed as an int by
        /// myCompareClass.
        /// </summary>
        public string relateId;
        public string imageName;
        public string lineupUrl;
        public string gachaType;
        public string useMoneyType;
        /// <summary>
        /// Always a two-element array read by index 0 and 1; for non-NORMAL types a group with a
        /// single child leaves slot 1 null, which SetBillingGachaButton uses to choose the
        /// one-button layout.
        /// </summary>
        public BaseGachaData[] baseData;
    }

    /// <summary>
    /// One drawable option in a group: slot 0 is the single draw, slot 1 the multi draw for NORMAL
    /// entries or the second child gacha for other types. price is compared against the balance by
    /// CheckMoney, and getValue is the count sent with a NORMAL draw. gachaCount is the server draw
    /// count used to build the discount key.
    /// </summary>
    public class BaseGachaData
    {
        public GachaManager.GachaData gachaData;
        public string gachaId;
        public uint price;
        public string gachaName;
        public string gachaDetail;
        public uint gachaCount;
        public uint getValue;
        public string[] ticketIds;
        /// <summary>
        /// Set when GetHaveInfo returns an entry for ticketIds[0]; UpdateGachaData rewrites it
        /// after each draw.
        /// </summary>
        public bool isHaveTicket;
        /// <summary>
        /// Copied from the server record's is_free_daily and only ever compared against zero;
        /// nonzero selects the free-daily labels and skips the money checks on first draws.
        /// </summary>
        public byte isFreeDaily;
    }

    /// <summary>
    /// Orders RelateData by numeric relateId, largest first: for relateIds "3" and "10", Compare
    /// returns 10 - 3 = 7, so "3" sorts after "10". int.Parse throws on a non-numeric relateId, and
    /// the casts throw if the list holds anything other than RelateData.
    /// </summary>
    public class myCompareClass : IComparer  {
        int IComparer.Compare( object a, object b ) {
            RelateData x = (RelateData)a;
            RelateData y = (RelateData)b;
            int valueA = int.Parse(x.relateId);
            int valueB = int.Parse(y.relateId);
            return valueB - valueA;
        }
    }

    /// <summary>
    /// Sprite names swapped onto button backgrounds: green for friend-point, ticket and free-daily
    /// buttons, yellow for the plain paid draw in SetBillingGachaButton.
    /// </summary>
    private const string BUTTON_NAME_GREEN = "button_green";
    private const string BUTTON_NAME_YELLOW = "button_yellow";

    /// <summary>
    /// 引き継ぎガチャデータ配列.
    /// </summary>
    ArrayList showGachaList = new ArrayList();

    /// <summary>
    /// ガチャ表示用データ配列
    /// </summary>
    private ArrayList afterGachaList = new ArrayList();

    /// <summary>
    /// 関連子情報分割用配列.
    /// </summary>
    private Dictionary<string, ArrayList> relatelist = new Dictionary<string, ArrayList>();

    /// <summary>
    /// Name of the gacha whose draw request was last sent; written inside the fade callbacks of the
    /// OK handlers and returned by GetGachaName, so it stays empty until the first request.
    /// </summary>
    private string gachaName = string.Empty;

    /// <summary>
    /// ガチャ確認ウィンドウ.
    /// </summary>
    private GachaCheckWindow window;

    /// <summary>
    /// WebView instance created by Init under UIRoot; ClickGachaDetail sets its caption and URL and
    /// opens it.
    /// </summary>
    GameObject mWebViewObject;

    /// <summary>
    /// True when the last confirmation window opened was the multi one; GachaAgain uses it to
    /// reopen the same kind, and UpdateGachaData uses it to pick which baseData slot the draw
    /// consumed.
    /// </summary>
    bool isBeforeMulti;

    /// <summary>
    /// 初期化.
    /// </summary>
    void Awake()
    {
        // The localised title and Close as the back callback are wired into the PageTitle object
        // before its SlideFadeObject is added; Init and Close both depend on the two slide
        // components created here, so Awake must run before either.
        string title = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_PAGE_TITLE");
        mPageTitle = FTBSUtility.FindObject(gameObject, "PageTitle");
        FTBSUtility.SetUIPageTitle(mPageTitle, title, Close);

        mTitleSlideObj = mPageTitle.AddComponent<SlideFadeObject>();

        mOtherSlideObj = (FTBSUtility.FindObject(gameObject, "SlideRoot")).AddComponent<SlideFadeObject>();

        // A single GachaCheckWindow is reused by every open call, for first draws and repeat draws
        // alike.
        window = new GachaCheckWindow();
    }
    GameObject mPageTitle;
    SlideFadeObject mTitleSlideObj;
    SlideFadeObject mOtherSlideObj;

	/// <summary>
	/// 初期化 2.
	/// </summary>
	void Start()
	{
	}

    void Close(GameObject clickobj)
    {
        // Title slides out to the left and the other root to the right over 0.4 seconds; the
        // change to QuestScene is tied only to the title slide's completion, so the second slide's
        // callback has nothing to do.
        mTitleSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () =>
        {
            AppManager.LoadLevel("QuestScene", null, true);
        });
        mOtherSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
        {
        });
    }

    /// <summary>
    /// 初期表示.
    /// </summary>
    public void Init()
    {
        int idx = 0;

        // Master gacha entries keyed by id; each is kept only if its id matches a gacha_id sent by
        // the server, and during the tutorial only PREMIUM entries survive.
        Dictionary<string, GachaManager.GachaData> dataList = SydeRel.SingletonTemplate<GachaManager>.Instance.GetDataList();

        // Groups are rebuilt from scratch, so a repeated Init does not append children into groups
        // left from an earlier call.
        relatelist.Clear();

        foreach (KeyValuePair<string, GachaManager.GachaData> pair in dataList)
        {
            // サーバから来たガチャ情報で　マスターデータのガチャ情報を絞り込み
            bool isHit = false;
            // Linear scan of the server list for this entry's id; uint.Parse throws if a master id
            // is not numeric.
            for (int i = 0; i < SydeRel.CSingletonMonoBehaviour<GachaScene>.Instance.mGachaInfoList.Length; i++)
            {
                if (uint.Parse(pair.Value.id) == SydeRel.CSingletonMonoBehaviour<GachaScene>.Instance.mGachaInfoList[i].gacha_id)
                {
                    isHit = true;
                    break;
                }
            }
            // Entries absent from the server list are never displayed, whatever the master data
            // contains.
            if (!isHit)
            {
                continue;
            }

            // GACHA_KIND列挙体 でのキャスト.
            if (SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial &&
                SydeRel.EnumUtils.Parse<GACHA_KIND>(pair.Value.type) != GACHA_KIND.PREMIUM)
            {
                continue;
            }

            // 子id が無い場合、親子関係を構築.
            if (!(relatelist.ContainsKey(pair.Value.relateId)))
            {
                // The first child seen for a relateId opens its group, and later children with the
                // same relateId are appended in dictionary enumeration order; InitGachaDispData
                // reads at most the first two children of each group.
                System.Collections.ArrayList list = new System.Collections.ArrayList();
                list.Add(pair.Value);
                // ガチャリストに追加.
                relatelist.Add(pair.Value.relateId, list);
            }
            // 子id がある場合、続けて登録
            else
            {
                System.Collections.ArrayList list = null;
                relatelist.TryGetValue(pair.Value.relateId, out list);
                list.Add(pair.Value);
            }
        }
        // Display data and scroll items are built only after every group is complete.
        InitGachaDispData();
    }

    void InitGachaDispData()
    {
        // afterGachaList is rebuilt from relatelist; every index used by the scroll view and the
        // click handlers is an index into this list after sorting.
        afterGachaList.Clear();

        foreach (KeyValuePair<string, ArrayList> pair in relatelist)
        {
            // 表示用データ作成
            RelateData item = new RelateData();
            item.relateId = pair.Key;
            item.imageName = ((GachaManager.GachaData)pair.Value[0]).imageName;
            item.lineupUrl = ((GachaManager.GachaData)pair.Value[0]).lineupUrl;
            item.gachaType = ((GachaManager.GachaData)pair.Value[0]).type;
            item.useMoneyType = ((GachaManager.GachaData)pair.Value[0]).useMoneyType;
            // Both slots start null; which ones get filled depends on the gacha type and on how
            // many children the group has.
            item.baseData = new BaseGachaData[2];

            item.baseData[0] = null;
            item.baseData[1] = null;
            Debug.Log("pair.Value.Count : " + pair.Value.Count );
            // At most two children are processed; a third or later child in the same group is
            // ignored.
            for (int i = 0; i < pair.Value.Count; i++)
            {
                // 子ガチャ<=2
                if (i >= 2)
                {
                    break;
                }

                // NORMAL groups fill both slots from the same child: a single draw at usePoint and
                // a multi draw sized to the current point balance. Each pass writes both slots, so
                // with two children the second child's values are what remain.
                if (item.gachaType == CEnumGachaKind.toString((int)GACHA_KIND.NORMAL))
                {
                    // 単発(必ずID 0 にデータが1件あり。)
                    BaseGachaData singleData = new BaseGachaData();
                    singleData.gachaData = (GachaManager.GachaData)pair.Value[i];
                    singleData.gachaId = ((GachaManager.GachaData)pair.Value[i]).id;
                    singleData.gachaName = ((GachaManager.GachaData)pair.Value[i]).name;
                    singleData.gachaDetail = ((GachaManager.GachaData)pair.Value[i]).detail;
                    singleData.price = 0;
                    singleData.gachaCount = 0;

                    BaseGachaData multiData = new BaseGachaData();
                    multiData.gachaData = (GachaManager.GachaData)pair.Value[i];
                    multiData.gachaId = ((GachaManager.GachaData)pair.Value[i]).id;
                    multiData.gachaName = ((GachaManager.GachaData)pair.Value[i]).name;
                    multiData.gachaDetail = ((GachaManager.GachaData)pair.Value[i]).detail;
                    multiData.price = 0;
                    multiData.gachaCount = 0;

                    singleData.price = ((GachaManager.GachaData)pair.Value[i]).usePoint;
                    singleData.getValue = 1;

                    // 友情ポイント数を取得.
                    uint nowPoint = SydeRel.SingletonTemplate<PlayerData>.Instance.GetPoint(1);
                    // The multi count is how many singles the balance affords, capped at 10. With
                    // 2350 points and a price of 200, 2350 / 200 = 11 becomes 10, giving a multi
                    // price of 2000. With 450 points it is 2 draws for 400, and below 200 points
                    // it is 0 draws for 0.
                    uint getNum = (nowPoint / singleData.price);
                    if (getNum >= 10)
                    {
                        getNum = 10;
                    }
                    multiData.price = (uint)(getNum * singleData.price);
                    multiData.getValue = getNum;

                    item.baseData[0] = singleData;
                    item.baseData[1] = multiData;
                }
                else if (item.gachaType == CEnumGachaKind.toString((int)GACHA_KIND.TICKET))
                {
                    // TICKET entries take price from usePoint with no discount lookup and fill
                    // slot i, so a group's second child lands in slot 1.
                    BaseGachaData singleData = new BaseGachaData();
                    singleData.gachaData = (GachaManager.GachaData)pair.Value[i];
                    singleData.gachaId = ((GachaManager.GachaData)pair.Value[i]).id;
                    singleData.gachaName = ((GachaManager.GachaData)pair.Value[i]).name;
                    singleData.gachaDetail = ((GachaManager.GachaData)pair.Value[i]).detail;
                    singleData.getValue = ((GachaManager.GachaData)pair.Value[i]).getValue;
                    singleData.price = ((GachaManager.GachaData)pair.Value[i]).usePoint;
                    singleData.gachaCount = 0;

                    singleData.ticketIds = ((GachaManager.GachaData)pair.Value[i]).ticketId;
                    // An empty ticket array or an empty first id leaves isHaveTicket false.
                    // Otherwise ownership is whatever GetHaveInfo reports for the first id, which
                    // must parse as a uint.
                    if (((GachaManager.GachaData)pair.Value[i]).ticketId.Length != 0 &&
                        ((GachaManager.GachaData)pair.Value[i]).ticketId[0] != string.Empty)
                    {
                        singleData.ticketIds = ((GachaManager.GachaData)pair.Value[i]).ticketId;
                        bool ret = false;
                        ItemDataManager.HaveInfo info = null;
                        info = SydeRel.SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(uint.Parse(singleData.ticketIds[0]), false);
                        if (info != null)
                        {
                            singleData.isHaveTicket = true;
                        }
                    }

                    item.baseData[i] = singleData;
                }
                else
                {
                    // Every remaining type, billing included, starts at price 0 and takes its draw
                    // count and free-daily state from the server record. The price then comes from
                    // the discount table.
                    BaseGachaData singleData = new BaseGachaData();
                    singleData.gachaData = (GachaManager.GachaData)pair.Value[i];
                    singleData.gachaId = ((GachaManager.GachaData)pair.Value[i]).id;
                    singleData.gachaName = ((GachaManager.GachaData)pair.Value[i]).name;
                    singleData.gachaDetail = ((GachaManager.GachaData)pair.Value[i]).detail;
                    singleData.getValue = ((GachaManager.GachaData)pair.Value[i]).getValue;
                    singleData.price = 0;
                    singleData.gachaCount = 0;

                    singleData.ticketIds = ((GachaManager.GachaData)pair.Value[i]).ticketId;
                    // ticketIds is read without a null check here, so the master data must supply
                    // an array for these types, even an empty one.
                    if (((GachaManager.GachaData)pair.Value[i]).ticketId.Length != 0)
                    {
                        Debug.Log("ticketId[0] : " + ((GachaManager.GachaData)pair.Value[i]).ticketId[0]);
                        if (((GachaManager.GachaData)pair.Value[i]).ticketId[0] != string.Empty)
                        {
                            singleData.ticketIds = ((GachaManager.GachaData)pair.Value[i]).ticketId;
                            bool ret = false;
                            ItemDataManager.HaveInfo info = null;
                            info = SydeRel.SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(uint.Parse(singleData.ticketIds[0]), false);
                            if (info != null)
                            {
                                singleData.isHaveTicket = true;
                            }
                        }
                    }

                    // サーバから来たガチャ情報で回数、無料日時判定ガチャ情報を絞り込み
                    uint listNum = 0;
                    // The server record for this exact gacha id supplies the count and free-daily
                    // flag; without a match both stay 0.
                    for (int j = 0; j < SydeRel.CSingletonMonoBehaviour<GachaScene>.Instance.mGachaInfoList.Length; j++)
                    {
                        if (uint.Parse(singleData.gachaData.id) == SydeRel.CSingletonMonoBehaviour<GachaScene>.Instance.mGachaInfoList[j].gacha_id)
                        {
                            singleData.gachaCount = SydeRel.CSingletonMonoBehaviour<GachaScene>.Instance.mGachaInfoList[j].count;
                            singleData.isFreeDaily = SydeRel.CSingletonMonoBehaviour<GachaScene>.Instance.mGachaInfoList[j].is_free_daily;
                            break;
                        }
                    }
                    // 回数割引情報を参照して、値段を決める.
                    int price = SydeRel.SingletonTemplate<GachaDiscountManager>.Instance.GetValue(singleData.gachaData.saleUsePointTableId, (singleData.gachaCount + 1).ToString());
                    if (price != -1)
                    {
                        singleData.price = (uint)price;
                    }
                    else
                    {
                        singleData.price = singleData.gachaData.usePoint;
                    }
                    item.baseData[i] = singleData;
                }
            }
            // 表示データ追加
            afterGachaList.Add(item);
        }
        // Sorting runs after all groups are added, so display order depends only on relateId and
        // not on dictionary order.
        IComparer myComparer = new myCompareClass();
        afterGachaList.Sort(myComparer);

        ScrollView srcView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
        srcView.SetPrefab(FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/GachaUI/GachaUI_Top_ScrlItem.prefab", typeof(GameObject)) as GameObject);
        // The item count is the group count, which equals afterGachaList.Count because each group
        // adds exactly one RelateData.
        srcView.SetScrollView(relatelist.Count);
        srcView.JumpIndex(srcView.CurrentIdx);
        // Whenever an item settles in the centre, the lineup button is enabled only if that
        // entry's lineupUrl is longer than one character, so an empty or one-character URL
        // disables it.
        srcView.OnGridCenterStart = () =>
        {
            UIButtonOnClick btn = FTBSUtility.FindObject(gameObject, "LineupDetail").GetComponent<UIButtonOnClick>();
            int idx = srcView.CurrentIdx;
            string lineupUrl = ((RelateData)afterGachaList[idx]).lineupUrl;
            btn.SetEnabled(lineupUrl.Length > 1 ,true);
        };
        // Only pooled objects that map to a real entry get a ChangeAct handler; pool slots at or
        // beyond ItemNum are skipped.
        for (int i = 0; i < srcView.GetPoolSize(); ++i)
        {
            if (i >= srcView.ItemNum)
            {
                continue;
            }
            ScrollItem item = srcView.GetScrollItemObject(i);
            // item is declared inside the loop, so each closure captures its own ScrollItem;
            // ChangeAct re-renders that object for whatever data index it is given when recycled.
            item.ChangeAct = (dataIndex) =>
            {
                // The texture path is built from the entry's imageName, and MakePixelPerfect
                // resizes the widget to the texture's pixel size.
                UITexture img = item.gameObject.GetComponent<UITexture>();
                RelateData relateData = (RelateData)(afterGachaList[dataIndex]);
                string imagerPath = string.Format("AssetBundleData/Common/OnMemory/Textures/GachaUI/{0}", relateData.imageName);
                img.mainTexture = FTBSUtility.getResource(imagerPath, typeof(UnityEngine.Texture)) as Texture;
                img.MakePixelPerfect();

                // ガチャ種別毎にボタンの設定を入れる.
                if (relateData.gachaType == CEnumGachaKind.toString((int)GACHA_KIND.NORMAL))
                {
                    SetNormalGachaButton(item.gameObject, relateData);
                }
                else if (relateData.gachaType == CEnumGachaKind.toString((int)GACHA_KIND.TICKET))
                {
                    SetTicketGachaButton(item.gameObject, relateData);
                }
                else
                {
                    SetBillingGachaButton(item.gameObject, relateData);
                }

                // The balance area has three icon and label pairs. Each money type below fills the
                // pairs it uses and blanks the others, so a recycled item does not keep text from
                // an entry of another type.
                UISprite pointIcon = FTBSUtility.FindObject(item.gameObject, "icon").GetComponent<UISprite>();
                UILabelCustom caption1 = FTBSUtility.FindObject(item.gameObject, "needlabel").GetComponent<UILabelCustom>();
                UILabelCustom point1 = FTBSUtility.FindObject(item.gameObject, "amoutlabel").GetComponent<UILabelCustom>();

                UISprite ticketIcon = FTBSUtility.FindObject(item.gameObject, "icon1").GetComponent<UISprite>();
                UILabelCustom ticketCaption = FTBSUtility.FindObject(item.gameObject, "amoutlabel1").GetComponent<UILabelCustom>();

                UISprite receiveTicketIcon2 = FTBSUtility.FindObject(item.gameObject, "icon2").GetComponent<UISprite>();
                UILabelCustom receiveTicketCaption = FTBSUtility.FindObject(item.gameObject, "amoutlabel2").GetComponent<UILabelCustom>();

                UISprite receiveTicketIcon3 = FTBSUtility.FindObject(item.gameObject, "icon3").GetComponent<UISprite>();
                UILabelCustom receiveTicketCaption3 = FTBSUtility.FindObject(item.gameObject, "amoutlabel3").GetComponent<UILabelCustom>();

                UISprite bgSprite = FTBSUtility.FindObject(item.gameObject, "bg").GetComponent<UISprite>();

                // Friend-point entries show the GetPoint(1) balance formatted into the amount
                // string, with the friend-point icon.
                if (relateData.useMoneyType == CEnumAssetsKind.toString((int)ASSETS_KIND.POINT_FRIEND))
                {
                    caption1.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_INFO_LABEL_FRIENDPOINT");
                    point1.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_INFO_LABEL_FRIENDPOINT_AMOUNT");
                    uint money = SydeRel.SingletonTemplate<PlayerData>.Instance.GetPoint(1);
                    point1.text = string.Format(point1.text, money.ToString());

                    pointIcon.spriteName = "icon_friend_point";

                    ticketCaption.text = string.Empty;
                    ticketIcon.spriteName = string.Empty;

                    receiveTicketCaption.text = string.Empty;
                    receiveTicketIcon2.spriteName = string.Empty;

                    receiveTicketCaption3.text = string.Empty;
                    receiveTicketIcon3.spriteName = string.Empty;
                }
                else if (relateData.useMoneyType == CEnumAssetsKind.toString((int)ASSETS_KIND.ITEM_GACHA_TICKET))
                {
                    caption1.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_INFO_LABEL_TICKETPOINT");
                    point1.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_INFO_LABEL_TICKETPOINT_AMOUNT");
                    // Ticket-money entries show the held amount of slot 0's first ticket id, or 0
                    // when GetHaveInfo returns nothing; that id must parse as a uint.
                    ItemDataManager.HaveInfo haveInfo = SydeRel.SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(
                        uint.Parse(relateData.baseData[0].ticketIds[0]), false);
                    if (haveInfo != null)
                    {
                        point1.text = string.Format(point1.text, haveInfo.inf.amount.ToString());
                    }
                    else
                    {
                        point1.text = string.Format(point1.text, 0);
                    }

                    pointIcon.spriteName = "icon_kiwami";
                    // The icon is resized to 34 by 22 while its local position is saved and
                    // restored, so only its size changes.
                    UIRect rect = pointIcon.GetComponent<UIRect>();
                    Vector3 backkup = rect.transform.localPosition;
                    rect.SetRect(0, 0, 34, 22);
                    rect.transform.localPosition = backkup;

                    ticketCaption.text = string.Empty;
                    ticketIcon.spriteName = string.Empty;

                    receiveTicketCaption.text = string.Empty;
                    receiveTicketIcon2.spriteName = string.Empty;

                    receiveTicketCaption3.text = string.Empty;
                    receiveTicketIcon3.spriteName = string.Empty;
                }
                else
                {
                    // All other money types show the billing balance plus the held counts for both
                    // slots' first ticket ids, with "-" for a slot without a ticket id. This
                    // branch reads baseData[1], so it needs a group whose second slot is filled.
                    point1.text = string.Empty;
                    caption1.text = string.Empty;
                    pointIcon.spriteName = string.Empty;
                    // 課金ガチャ.

                    ticketCaption.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_INFO_LABEL_BILLINGPOINT_AMOUNT");
                    uint ticket = SydeRel.SingletonTemplate<PlayerData>.Instance.GetMoney(MONEY_TYPE.BILLING);
                    ticketCaption.text = string.Format(ticketCaption.text, ticket.ToString());
                    ticketIcon.spriteName = "PlayerTopUI_coin_01";
                    // ガチャチケットを所持チケットから取得
                    if (relateData.baseData[0].ticketIds[0] != string.Empty)
                    {
                        ItemDataManager.HaveInfo haveInfo = SydeRel.SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(uint.Parse(relateData.baseData[0].ticketIds[0]), false);

                        receiveTicketCaption.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_INFO_LABEL_TICKETPOINT_AMOUNT");
                        if (haveInfo != null)
                        {
                            receiveTicketCaption.text = string.Format(receiveTicketCaption.text, haveInfo.inf.amount.ToString());
                        }
                        else
                        {
                            receiveTicketCaption.text = string.Format(receiveTicketCaption.text, 0);
                        }
                    }
                    else
                    {
                        receiveTicketCaption.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_INFO_LABEL_TICKETPOINT_AMOUNT");
                        receiveTicketCaption.text = string.Format(receiveTicketCaption.text, "-");
                    }
                    receiveTicketIcon2.spriteName = "icon_ticket";


                    // ガチャチケットを所持チケットから取得
                    if (relateData.baseData[1].ticketIds[0] != string.Empty)
                    {
                        ItemDataManager.HaveInfo haveInfo = SydeRel.SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(uint.Parse(relateData.baseData[1].ticketIds[0]), false);

                        receiveTicketCaption3.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_INFO_LABEL_TICKETPOINT_AMOUNT");
                        if (haveInfo != null)
                        {
                            receiveTicketCaption3.text = string.Format(receiveTicketCaption3.text, haveInfo.inf.amount.ToString());
                        }
                        else
                        {
                            receiveTicketCaption3.text = string.Format(receiveTicketCaption3.text, 0);
                        }
                    }
                    else
                    {
                        receiveTicketCaption3.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_INFO_LABEL_TICKETPOINT_AMOUNT");
                        receiveTicketCaption3.text = string.Format(receiveTicketCaption3.text, "-");
                    }
                    receiveTicketIcon3.spriteName = "icon_10ticket";
                    // bgSprite is assigned only in this branch.
                    bgSprite.spriteName = "PossessionNumberPlate3";
                }
            };
            // Renders the item at once for its current data index so it is populated before any
            // scrolling happens.
            item.ChangeItem(item.itemDataIndex);
        }
        UIButtonOnClick detailBtn = FTBSUtility.FindObject(gameObject, "LineupDetail").GetComponent<UIButtonOnClick>();
        // Assigned with =, replacing any handler set by an earlier Init call.
        detailBtn.onClickEvent = ClickGachaDetail;



		// The WebView prefab is instantiated under UIRoot at unit scale and stays closed until
		// ClickGachaDetail opens it.
		GameObject obj = (GameObject)FTBSUtility.getResource("LocalData/Prefab/UI/WebView.prefab", typeof(GameObject));
		mWebViewObject = Instantiate (obj) as GameObject;
		mWebViewObject.transform.parent = GameObject.Find("UIRoot").transform;
		mWebViewObject.transform.localScale = Vector3.one;

        // Title slides in from the right and the rest from the left. In the tutorial, once the
        // title slide ends, the flag becomes GACHA and scrolling is locked so the centred entry
        // cannot change.
        mTitleSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
        {
            //チュートリアルの場合初期化
            if (SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial)
            {
                SydeRel.SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.GACHA;
                srcView.SetScrollActive(false);
            }
        });
        mOtherSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () =>
        {
        });
    }

    /// <summary>
    /// 通常ガチャのボタン設定.
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="reData"></param>
    private void SetNormalGachaButton(GameObject obj, RelateData reData)
    {
        GameObject oneButtonObject = FTBSUtility.FindObject(obj, "OneButton");
        GameObject twoButtonObject = FTBSUtility.FindObject(obj, "TwoButton");
        GameObject threeButtonObject = FTBSUtility.FindObject(obj, "ThreeButton");

        // All three layouts are hidden first, so a recycled item shows only the layout chosen
        // below.
        oneButtonObject.SetActive(false);
        twoButtonObject.SetActive(false);
        threeButtonObject.SetActive(false);

        // 友情ポイント数を取得.
        uint point = SydeRel.SingletonTemplate<PlayerData>.Instance.GetPoint(1);
        // 単発２回分引けるならボタンを２つ表示.
        if (point >= reData.baseData[0].price * 2) 
        {

            // Two buttons appear only when the balance covers two singles: at a price of 200 that
            // means at least 400 points. The multi caption is formatted with slot 1's getValue,
            // the capped count computed from the balance.
            twoButtonObject.SetActive(true);

            UIButtonOnClick flButton = FTBSUtility.FindObject(twoButtonObject, "TwoButton1").GetComponent<UIButtonOnClick>();
            UIButtonOnClick mlButton = FTBSUtility.FindObject(twoButtonObject, "TwoButton2").GetComponent<UIButtonOnClick>();

            UISprite flButtonSprite = FTBSUtility.FindObject(twoButtonObject, "TwoButton1").GetComponent<UISprite>();
            UISprite mlButtonSprite = FTBSUtility.FindObject(twoButtonObject, "TwoButton2").GetComponent<UISprite>();

            flButtonSprite.spriteName = BUTTON_NAME_GREEN;
            mlButtonSprite.spriteName = BUTTON_NAME_GREEN;

            UILabelCustom flCaption = FTBSUtility.FindObject(twoButtonObject, "TwoButton1_labelcustom").GetComponent<UILabelCustom>();
            UILabelCustom mlCaption = FTBSUtility.FindObject(twoButtonObject, "TwoButton2_labelcustom").GetComponent<UILabelCustom>();
            flCaption.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_BUTTON_LABEL_SINGLE");
            mlCaption.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_BUTTON_LABEL_MULTI");
            mlCaption.text = string.Format(mlCaption.text, reData.baseData[1].getValue.ToString());

            // Removing before adding keeps exactly one subscription when ChangeAct runs again on
            // the same pooled object.
            flButton.onClickEvent -= GachaCheckWindowOpen_Single;
            flButton.onClickEvent += GachaCheckWindowOpen_Single;

            mlButton.onClickEvent -= GachaCheckWindowOpen_Multi;
            mlButton.onClickEvent += GachaCheckWindowOpen_Multi;

        }
        // それ以外は単発ボタンのみ表示.
        else
        {

            // With less than two singles' worth of points, only the single button is shown.
            oneButtonObject.SetActive(true);

            GameObject bt = FTBSUtility.FindObject(oneButtonObject, "OneButton1");
            UIButtonOnClick button = bt.GetComponent<UIButtonOnClick>();
            UISprite buttonSprite = FTBSUtility.FindObject(oneButtonObject, "OneButton1").GetComponent<UISprite>();
            buttonSprite.spriteName = BUTTON_NAME_GREEN;

            button.onClickEvent -= GachaCheckWindowOpen_Single;
            button.onClickEvent += GachaCheckWindowOpen_Single;

            UILabelCustom caption = FTBSUtility.FindObject(oneButtonObject, "OneButton1_labelcustom").GetComponent<UILabelCustom>();
            caption.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_BUTTON_LABEL_SINGLE");

            // 単発１回も出来ないならボタンを非活性.
            if (point < reData.baseData[0].price)
            {
                // Greyed out when the balance cannot pay even one single, for example 150 points
                // against a price of 200.
                button.SetEnabled(false, true);
            }
        }
    }

    /// <summary>
    /// 無料、チケットガチャボタン
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="reData"></param>
    private void SetTicketGachaButton(GameObject obj, RelateData reData)
    {
        GameObject oneButtonObject = FTBSUtility.FindObject(obj, "OneButton");
        GameObject twoButtonObject = FTBSUtility.FindObject(obj, "TwoButton");
        GameObject threeButtonObject = FTBSUtility.FindObject(obj, "ThreeButton");

        oneButtonObject.SetActive(false);
        twoButtonObject.SetActive(false);
        threeButtonObject.SetActive(false);

        // チケットを持っているかどうか
        uint ticketValue = 0;
        // Held count of slot 0's first ticket id, or 0 when GetHaveInfo returns nothing;
        // uint.Parse requires that id to be numeric.
        ItemDataManager.HaveInfo ticketInfo = SydeRel.SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(uint.Parse(reData.baseData[0].ticketIds[0]), false);
        if (ticketInfo != null)
        {
            ticketValue = ticketInfo.inf.amount;
        }
        else
        {
            ticketValue = 0;
        }
        oneButtonObject.SetActive(true);

        GameObject bt = FTBSUtility.FindObject(oneButtonObject, "OneButton1");
        UIButtonOnClick button = bt.GetComponent<UIButtonOnClick>();
        UISprite buttonSprite = FTBSUtility.FindObject(oneButtonObject, "OneButton1").GetComponent<UISprite>();
        buttonSprite.spriteName = BUTTON_NAME_GREEN;

        button.onClickEvent -= GachaCheckWindowOpen_Single;
        button.onClickEvent += GachaCheckWindowOpen_Single;

        UILabelCustom caption = FTBSUtility.FindObject(oneButtonObject, "OneButton1_labelcustom").GetComponent<UILabelCustom>();
        caption.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_BUTTON_LABEL_KIWAMI_TICKET");

        UIRect rect = button.GetComponent<UIRect>();
        BoxCollider buttonCol = button.GetComponent<BoxCollider>();
        Vector3 backkup = rect.transform.localPosition;
        // Sprite and BoxCollider are both set to 400 by 60 so the tap area matches the wider
        // button, and the local position is restored after SetRect.
        rect.SetRect(0, 0, 400, 60);
        rect.transform.localPosition = backkup;
        buttonCol.size = new Vector3(400, 60, 1);
        // 単発１回も出来ないならボタンを非活性.
        if (ticketValue < reData.baseData[0].price)
        {
            // Disabled when held tickets are fewer than the price: with a price of 1 and none
            // held, the button is greyed out.
            button.SetEnabled(false, true);
        }
    }

    /// <summary>
    /// 課金ガチャボタン.
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="reData"></param>
    private void SetBillingGachaButton(GameObject obj, RelateData reData)
    {
        GameObject oneButtonObject = FTBSUtility.FindObject(obj, "OneButton");
        GameObject twoButtonObject = FTBSUtility.FindObject(obj, "TwoButton");
        GameObject threeButtonObject = FTBSUtility.FindObject(obj, "ThreeButton");

        oneButtonObject.SetActive(false);
        twoButtonObject.SetActive(false);
        threeButtonObject.SetActive(false);

        // A filled second slot means two buttons; a group with a single child gets the one-button
        // layout.
        if (reData.baseData[1] != null)
        {
            twoButtonObject.SetActive(true);

            UILabelCustom flCaption = FTBSUtility.FindObject(twoButtonObject, "TwoButton1_labelcustom").GetComponent<UILabelCustom>();
            UILabelCustom mlCaption = FTBSUtility.FindObject(twoButtonObject, "TwoButton2_labelcustom").GetComponent<UILabelCustom>();

            UISprite flButtonSprite = FTBSUtility.FindObject(twoButtonObject, "TwoButton1").GetComponent<UISprite>();
            UISprite mlButtonSprite = FTBSUtility.FindObject(twoButtonObject, "TwoButton2").GetComponent<UISprite>();
            UISpriteData flSpriteData = flButtonSprite.GetAtlasSprite();
            UIRect flRect = flButtonSprite.GetComponent<UIRect>();
            UISpriteData mlSpriteData = mlButtonSprite.GetAtlasSprite();
            UIRect mlRect = mlButtonSprite.GetComponent<UIRect>();

            // Each button follows the same priority for label and colour: free daily first, then
            // an owned ticket, then the paid draw in yellow. Free-daily buttons widen to 240 and
            // the ticket multi button to 260, each keeping its local position.
            if (reData.baseData[0].isFreeDaily != 0)
            {
                flCaption.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_BUTTON_LABEL_FREE_DAILY");
                flButtonSprite.spriteName = BUTTON_NAME_GREEN;
                Vector3 backkup = flRect.transform.localPosition;
                flRect.SetRect(0, 0, 240, 60);
                flRect.transform.localPosition = backkup;
            }
            else if (reData.baseData[0].isHaveTicket)
            {
                flCaption.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_BUTTON_LABEL_TICKET");
                flButtonSprite.spriteName = BUTTON_NAME_GREEN;
            }
            else
            {
                flCaption.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_BUTTON_LABEL_SINGLE");
                flButtonSprite.spriteName = BUTTON_NAME_YELLOW;
            }

            if (reData.baseData[1].isFreeDaily != 0)
            {
                mlCaption.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_BUTTON_LABEL_FREE_DAILY");
                mlButtonSprite.spriteName = BUTTON_NAME_GREEN;
                Vector3 backkup = mlRect.transform.localPosition;
                mlRect.SetRect(0, 0, 240, 60);
                mlRect.transform.localPosition = backkup;
            }
            else if (reData.baseData[1].isHaveTicket)
            {
                mlCaption.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_BUTTON_LABEL_TICKET_MULTI");
                mlButtonSprite.spriteName = BUTTON_NAME_GREEN;
                Vector3 backkup = mlRect.transform.localPosition;
                mlRect.SetRect(0, 0, 260, 60);
                mlRect.transform.localPosition = backkup;
                // When the single is free daily and the multi uses a ticket, both buttons have
                // been widened, so the first one is moved to x -130, keeping its y and z.
                if (reData.baseData[0].isFreeDaily != 0)
                {
                    backkup = flRect.transform.localPosition;
                    flRect.transform.localPosition = new Vector3(-130, backkup.y, backkup.z);
                }
            }
            else
            {
                mlCaption.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_BUTTON_LABEL_MULTI");
                mlButtonSprite.spriteName = BUTTON_NAME_YELLOW;
            }
            // Whichever multi caption was chosen has its placeholder filled with slot 1's
            // getValue.
            mlCaption.text = string.Format(mlCaption.text, reData.baseData[1].getValue.ToString());


            UIButtonOnClick flButton = FTBSUtility.FindObject(twoButtonObject, "TwoButton1").GetComponent<UIButtonOnClick>();
            UIButtonOnClick mlButton = FTBSUtility.FindObject(twoButtonObject, "TwoButton2").GetComponent<UIButtonOnClick>();

            flButton.onClickEvent -= GachaCheckWindowOpen_Single;
            flButton.onClickEvent += GachaCheckWindowOpen_Single;

            mlButton.onClickEvent -= GachaCheckWindowOpen_Multi;
            mlButton.onClickEvent += GachaCheckWindowOpen_Multi;
            // During the tutorial the single button is registered as the BTN_GACHA_SELECT target
            // and the multi button is disabled.
            if (SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial)
            {
                SydeRel.CSingletonMonoBehaviour<GachaScene>.Instance.TutorialBtnAdd("BTN_GACHA_SELECT", flButton.gameObject);
                mlButton.SetEnabled(false, true);
            }
        }
        else
        {
            oneButtonObject.SetActive(true);
            UILabelCustom caption = FTBSUtility.FindObject(oneButtonObject, "OneButton1_labelcustom").GetComponent<UILabelCustom>();

            UISprite buttonSprite = FTBSUtility.FindObject(oneButtonObject, "OneButton1").GetComponent<UISprite>();
            UIButtonOnClick button = FTBSUtility.FindObject(oneButtonObject, "OneButton1").GetComponent<UIButtonOnClick>();

            // Same priority as the two-button case. Only the paid branch sets the enabled state:
            // enabled, except for friend-point money when the balance is below slot 0's price.
            if (reData.baseData[0].isFreeDaily != 0)
            {
                caption.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_BUTTON_LABEL_TICKET_MULTI");
                buttonSprite.spriteName = BUTTON_NAME_GREEN;
            }
            else if (reData.baseData[0].isHaveTicket)
            {
                caption.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_BUTTON_LABEL_TICKET");
                buttonSprite.spriteName = BUTTON_NAME_GREEN;
            }
            else
            {
                if (reData.useMoneyType == CEnumAssetsKind.toString((int)ASSETS_KIND.POINT_FRIEND))
                {
                    uint nowPoint = SydeRel.SingletonTemplate<PlayerData>.Instance.GetPoint(1);
                    if (nowPoint >= reData.baseData[0].price)
                    {
                        button.SetEnabled(true, true);
                    }
                    else
                    {
                        button.SetEnabled(false, true);
                    }
                }
                else
                {
                    button.SetEnabled(true, true);
                }
                buttonSprite.spriteName = BUTTON_NAME_YELLOW;
                caption.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_BUTTON_LABEL_SINGLE");
            }


            button.onClickEvent -= GachaCheckWindowOpen_Single;
            button.onClickEvent += GachaCheckWindowOpen_Single;
        }
    }

    /// <summary>
    /// ガチャウィンドウを開く(単発)
    /// </summary>
    /// <param name="clickobj"></param>
    private void GachaCheckWindowOpen_Single(GameObject clickobj)
    {
        // The tutorial's select target is cancelled before the checks; the window's button is
        // registered as the next target at the end.
        if (SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial)
        {
            SydeRel.CSingletonMonoBehaviour<GachaScene>.Instance.TutorialButtonCancel(new string[]{"BTN_GACHA_SELECT"});
        }

        // Every UIButtonOnClick is disabled while the checks run. Each failure path shows its
        // dialog, re-enables them and returns; the success path does not re-enable them here.
        UIButtonOnClick.SetAllActive(false);

        ScrollView srcView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
        // The entry is resolved from the centred index, so it is the item in view at click time.
        int idx = srcView.CurrentIdx;
        RelateData reData = ((RelateData)afterGachaList[idx]);

        // ガチャのユニット取得数を元に、スロットに空きがあるかを調べる
        if (reData.gachaType == CEnumGachaKind.toString((int)GACHA_KIND.NORMAL))
        {
            // Checks run in this order: inventory cap, then points, then the 1000-unit total. The
            // first failure shows its dialog and stops.
            bool status = CheckUnitCountCheck();
            if (!status)
            {
                CreateUnitInventoryFullDialog();

                UIButtonOnClick.SetAllActive(true);
                return;
            }
            status = CheckMoney(false);
            if (!status)
            {
                CreateNoHaveMoneyDialog("COMMON_POINTTYPE_1");
                UIButtonOnClick.SetAllActive(true);
                return;
            }
            status = CheckUnitSystemCountCheck(1);
            if (!status)
            {
                CreateUnitSystemFullDialog();
                UIButtonOnClick.SetAllActive(true);
                return;
            }
        }
        else
        {
            bool status = CheckUnitCountCheck();
            if (!status)
            {
                CreateUnitInventoryFullDialog();

                UIButtonOnClick.SetAllActive(true);
                return;
            }
            // Money is checked only when the single draw is neither free daily nor covered by a
            // held ticket. The shortage dialog depends on money type, and any money type other
            // than friend points or billing shows none.
            if (reData.baseData[0].isFreeDaily == 0 &&
                !reData.baseData[0].isHaveTicket)
            {
                status = CheckMoney(false);
                if (!status)
                {
                    if (reData.useMoneyType == CEnumAssetsKind.toString((int)ASSETS_KIND.POINT_FRIEND))
                    {
                        CreateNoHaveMoneyDialog("COMMON_POINTTYPE_1");
                    }
                    else if (reData.useMoneyType == CEnumAssetsKind.toString((int)ASSETS_KIND.MONEY_BILLING))
                    {
                        CreateNoHaveMoneyType3Dialog();
                    }
                    UIButtonOnClick.SetAllActive(true);
                    return;
                }
            }
            status = CheckUnitSystemCountCheck(1);
            if (!status)
            {
                CreateUnitSystemFullDialog();
                UIButtonOnClick.SetAllActive(true);
                return;
            }
        }
        // The first flag matches the single or multi choice, and the second is true only in the
        // repeat-draw paths; OK runs GachaCheckSingleOk.
        window.Open(GameObject.Find("UIRoot"), reData
                                        , false
                                        , false
                                        , GachaCheckSingleOk
                                        , GachaCheckCancel);
        // Recorded so that a later GachaAgain repeats a single draw.
        isBeforeMulti = false;
        if (SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial)
        {
            // In the tutorial, window button 0 stays active and is registered as
            // BTN_GACHA_SELECT_YES, button 1 is disabled, and the flag advances to GACHA_CONF.
            window.GetBtn(0).SetAllActivePass(true);
            window.GetBtn(1).SetEnabled(false, true);
            SydeRel.CSingletonMonoBehaviour<GachaScene>.Instance.TutorialBtnAdd("BTN_GACHA_SELECT_YES", window.GetBtn(0).gameObject);
            SydeRel.SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.GACHA_CONF;
        }
    }

    /// <summary>
    /// ガチャウィンドウを開く(複数)
    /// </summary>
    /// <param name="clickobj"></param>
    private void GachaCheckWindowOpen_Multi(GameObject clickobj)
    {
        // Same flow as the single handler, but every check uses slot 1: its price, its free-daily
        // and ticket state, and its getValue for the unit total. For non-NORMAL types the shortage
        // dialog is always the billing one.
        UIButtonOnClick.SetAllActive(false);

        ScrollView srcView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
        int idx = srcView.CurrentIdx;
        RelateData reData = ((RelateData)afterGachaList[idx]);

        // ガチャのユニット取得数を元に、スロットに空きがあるかを調べる
        if (reData.gachaType == CEnumGachaKind.toString((int)GACHA_KIND.NORMAL))
        {
            bool status = CheckUnitCountCheck();
            if (!status)
            {
                CreateUnitInventoryFullDialog();
                UIButtonOnClick.SetAllActive(true);
                return;
            }
            status = CheckMoney(true);
            if (!status)
            {
                CreateNoHaveMoneyDialog("COMMON_POINTTYPE_1");
                UIButtonOnClick.SetAllActive(true);
                return;
            }
            // The unit total uses the capped multi count, so 995 held plus 10 drawn gives 1005 and
            // fails.
            status = CheckUnitSystemCountCheck(reData.baseData[1].getValue);
            if (!status)
            {
                CreateUnitSystemFullDialog();
                UIButtonOnClick.SetAllActive(true);
                return;
            }
        }
        else
        {
            bool status = CheckUnitCountCheck();
            if (!status)
            {
                CreateUnitInventoryFullDialog();
                UIButtonOnClick.SetAllActive(true);
                return;
            }
            if (reData.baseData[1].isFreeDaily == 0 &&
                !reData.baseData[1].isHaveTicket)
            {
                status = CheckMoney(true);
                if (!status)
                {
                    CreateNoHaveMoneyType3Dialog();
                    UIButtonOnClick.SetAllActive(true);
                    return;
                }
            }
            status = CheckUnitSystemCountCheck(reData.baseData[1].getValue);
            if (!status)
            {
                CreateUnitSystemFullDialog();
                UIButtonOnClick.SetAllActive(true);
                return;
            }
        }
        window.Open(GameObject.Find("UIRoot"), reData
                                        , true
                                        , false
                                        , GachaCheckMultiOk
                                        , GachaCheckCancel);
        isBeforeMulti = true;
        if (SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial)
        {
            window.GetBtn(0).SetAllActivePass(true);
            window.GetBtn(1).SetEnabled(false, true);
            SydeRel.CSingletonMonoBehaviour<GachaScene>.Instance.TutorialBtnAdd("BTN_GACHA_SELECT_YES", window.GetBtn(0).gameObject);
            SydeRel.SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.GACHA_CONF;
        }
    }

    /// <summary>
    /// Fails when units held plus units to gain exceed 1000: 990 + 10 = 1000 passes, while 991 + 10
    /// fails.
    /// </summary>
    bool CheckUnitSystemCountCheck(uint getCount)
    {
        int count = SydeRel.SingletonTemplate<UnitDataManager>.Instance.GetHaveNum();
        if (count + getCount > 1000)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Fails only when units held already exceed MaxUnit; sitting exactly at the limit still
    /// passes, and the units about to be drawn are not counted.
    /// </summary>
    bool CheckUnitCountCheck()
    {
        int count = SydeRel.SingletonTemplate<UnitDataManager>.Instance.GetHaveNum();
        if (count > SydeRel.SingletonTemplate<PlayerData>.Instance.MaxUnit)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns the owned-ticket flag of the centred entry's multi or single slot; the flag reflects
    /// the last Init or UpdateGachaData.
    /// </summary>
    bool CheckTicket(bool isMulti)
    {
        ScrollView srcView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
        int idx = srcView.CurrentIdx;
        RelateData reData = ((RelateData)afterGachaList[idx]);
        if (isMulti)
        {
            return reData.baseData[1].isHaveTicket;
        }
        return reData.baseData[0].isHaveTicket;
    }

    /// <summary>
    /// Compares the centred entry's slot price with the matching balance. NORMAL entries use
    /// GetPoint(1), while other types check friend points or billing money by useMoneyType. Any
    /// other money type passes.
    /// </summary>
    bool CheckMoney(bool isMulti)
    {
        ScrollView srcView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
        int idx = srcView.CurrentIdx;
        RelateData reData = ((RelateData)afterGachaList[idx]);

        uint usePoint = 0;
        uint getValue = 0;
        if (isMulti)
        {
            usePoint = reData.baseData[1].price;
            getValue = reData.baseData[1].getValue;
        }
        else
        {
            usePoint = reData.baseData[0].price;
            getValue = reData.baseData[0].getValue;
        }

        // 通常ガチャ.
        if (reData.gachaType == CEnumGachaKind.toString((int)GACHA_KIND.NORMAL))
        {
            uint money = SydeRel.SingletonTemplate<PlayerData>.Instance.GetPoint(1);
            if (money < usePoint)
            {
                return false;
            }

            // With 150 points and a price of 200, the multi price and count are both 0, so the
            // price test alone would pass; this test rejects it.
            if (getValue == 0)
            {
                return false;
            }
        }
        else
        {
            if (reData.useMoneyType == CEnumAssetsKind.toString((int)ASSETS_KIND.POINT_FRIEND))
            {
                uint money = SydeRel.SingletonTemplate<PlayerData>.Instance.GetPoint(1);
                if (money < usePoint)
                {
                    return false;
                }
            }
            else if (reData.useMoneyType == CEnumAssetsKind.toString((int)ASSETS_KIND.MONEY_BILLING))
            {
                uint pointCash = SydeRel.SingletonTemplate<PlayerData>.Instance.GetMoney(MONEY_TYPE.BILLING);
                if (pointCash < usePoint)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// The draw request is sent only after the black fade-out finishes. NORMAL sends slot 0's
    /// getValue, which InitGachaDispData sets to 1, and other types always send 1. gachaName is
    /// stored for GetGachaName.
    /// </summary>
    bool GachaCheckSingleOk(RelateData reData)
    {
        SydeRel.CSingletonMonoBehaviour<FadeManager>.Instance.StartFadeOut(AppManager.SystemUIRoot, Color.black, 0.4f
        , UIDepthManager.PANEL_DEPTH.LETTER_BOX, -1, () =>
        {
            ScrollView srcView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
            if (reData.gachaType == CEnumGachaKind.toString((int)GACHA_KIND.NORMAL))
            {
                SydeRel.CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_gacha_run(
                    uint.Parse(reData.baseData[0].gachaId), reData.baseData[0].getValue);
                gachaName = reData.baseData[0].gachaName;
            }
            else
            {
                SydeRel.CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_gacha_run(
                    uint.Parse(reData.baseData[0].gachaId), 1);
                gachaName = reData.baseData[0].gachaName;
            }
        });

        return true;
    }

    /// <summary>
    /// Multi counterpart: sends slot 1's id with the capped count for NORMAL entries and 1
    /// otherwise, so a billing group draws its second child gacha once.
    /// </summary>
    bool GachaCheckMultiOk(RelateData reData)
    {
        SydeRel.CSingletonMonoBehaviour<FadeManager>.Instance.StartFadeOut(AppManager.SystemUIRoot, Color.black, 0.4f
        , UIDepthManager.PANEL_DEPTH.LETTER_BOX, -1, () =>
        {
            ScrollView srcView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
            if (reData.gachaType == CEnumGachaKind.toString((int)GACHA_KIND.NORMAL))
            {
                SydeRel.CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_gacha_run(
                    uint.Parse(reData.baseData[1].gachaId), reData.baseData[1].getValue);
                gachaName = reData.baseData[1].gachaName;
            }
            else
            {
                SydeRel.CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_gacha_run(
                    uint.Parse(reData.baseData[1].gachaId), 1);
                gachaName = reData.baseData[1].gachaName;
            }
        });

        return true;
    }

    /// <summary>
    /// Cancel on a first-draw window does no extra work and only returns true.
    /// </summary>
    bool GachaCheckCancel(RelateData rdata = null)
    {
        return true;
    }

    /// <summary>
    /// ガチャリスト参照ボタンクリック.
    /// </summary>
    /// <param name="clickObj"></param>
    void ClickGachaDetail(GameObject clickObj)
    {
        // All buttons are disabled before the WebView opens. The URL joins Config.mResUrl,
        // "/GachaLineup/" and the centred entry's lineupUrl.
        UIButtonOnClick.SetAllActive(false);

        ScrollView scrollView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
        int idx = scrollView.CurrentIdx;
        string url = ((RelateData)afterGachaList[idx]).lineupUrl;

		mWebViewObject.GetComponent<WebView>().SetCaption( SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_LINEUP_DETAIL") );
		mWebViewObject.GetComponent<WebView>().SetUrl(Config.mResUrl+"/GachaLineup/"+url);
		mWebViewObject.GetComponent<WebView>().Open();
    }

    void Update()
    {
	}

    /// <summary>
    /// Billing shortage dialog: OK moves to the shop's billing page, and cancel returns to the top
    /// screen only when isDispTop is set, as the repeat-draw paths do.
    /// </summary>
    private void CreateNoHaveMoneyType3Dialog(bool isDispTop = false)
    {
        SystemWindow window = new SystemWindow();
        window.Open("", SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_NO_HAVE_MONEYTYPE3_ERROR")
            , () =>
            {
                ShopScene.LoadShopScene_BillingFirst();
                return true;
            },
            () =>
            {
                if (isDispTop)
                {
                    GachaAgainCancel();
                }
                return true;
            });
    }
    /// <summary>
    /// The caption is GACHA_NO_HAVE_MONEY_ERROR with the localised name of material formatted in.
    /// Its single button returns to the top screen only when isDispTop is true.
    /// </summary>
    private void CreateNoHaveMoneyDialog(string material, bool isDispTop = false)
    {
        string baseString = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_NO_HAVE_MONEY_ERROR");
        string pointstr = SydeRel.SingletonTemplate<StringManager>.Instance.GetString(material);
        string caption = string.Format(baseString, pointstr);
        SystemWindow window = new SystemWindow();
        window.Open("", caption
            , () =>
            {
                if (isDispTop)
                {
                    GachaAgainCancel();
                }
                return true;
            });
    }

    /// <summary>
    /// The message replaces &lt;unit_num&gt; with how far the inventory exceeds MaxUnit: 105 held
    /// with a cap of 100 gives 5. Its three choices load the shop, the unit strengthening base
    /// selection or the unit sell screen.
    /// </summary>
    private void CreateUnitInventoryFullDialog()
    {
        int count = SydeRel.SingletonTemplate<UnitDataManager>.Instance.GetHaveNum();
        long delNum = (long)count - SydeRel.SingletonTemplate<PlayerData>.Instance.MaxUnit;
        string message = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("QUEST_UNIT_LIMIT");
        string message2 = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("QUEST_UNIT_LIMIT_EX");
        string message3 = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("QUEST_UNIT_LIMIT_MIX");
        string message4 = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("QUEST_UNIT_LIMIT_SELL");
        message = message.Replace("<unit_num>", ("" + delNum));
        SystemWindow window = new SystemWindow();
        window.Open("", message, message2,
                    () =>
                    {
                        AppManager.LoadLevel("ShopScene", null, true);
                        return true;
                    }, message3,
                    () =>
                    {
                        UnitScene.StartState = UnitScene.UNIT_STATE.STRENGTH_SELECT_BASE;
                        AppManager.LoadLevel("UnitScene", null, true);
                        return true;
                    }, message4,
                    () =>
                    {
                        UnitScene.StartState = UnitScene.UNIT_STATE.SELL;
                        AppManager.LoadLevel("UnitScene", null, true);
                        return true;
                    }
        );
    }

    /// <summary>
    /// Shown when the 1000-unit total would be exceeded; isDispTop decides whether dismissing it
    /// returns to the top screen.
    /// </summary>
    private void CreateUnitSystemFullDialog(bool isDispTop = false)
    {
        string message = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("GACHA_UNIT_INVENTORY_FULL_ERROR");
        SystemWindow window = new SystemWindow();
        window.Open("", message
            , () =>
            {
                if (isDispTop)
                {
                    GachaAgainCancel();
                }
                return true;
            });
    }
    /// <summary>
    /// ガチャ名を返す.
    /// </summary>
    /// <returns></returns>
    public string GetGachaName()
    {
        return gachaName;
    }

    /// <summary>
    /// 最後に引いたタイプを返す。
    /// </summary>
    /// <returns></returns>
    public string GetGachaType()
    {
        // Reads the type of the entry centred now, which matches the last draw only while the view
        // has not moved.
        ScrollView srcView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
        int idx = srcView.CurrentIdx;
        RelateData reData = ((RelateData)afterGachaList[idx]);
        return reData.gachaType;
    }

    /// <summary>
    /// もう一度ボタンのリアクション.
    /// </summary>
    public void GachaAgain()
    {
        //リストを次を引いたあとの状態に更新
        UpdateGachaData();
        // UpdateGachaData has already refreshed prices and ticket flags, so the repeat checks see
        // the state after the draw. The same single or multi window then reopens.
        if (isBeforeMulti)
        {
            GachaAgainWindowOpen_Multi(null);
        }
        else
        {
            GachaAgainWindowOpen_Single(null);
        }
    }

    public void UpdateGachaData()
    {
        // Updates the centred entry after a draw, then rechecks ticket ownership across all
        // entries and re-renders the pooled items.
        ScrollView srcView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
        int idx = srcView.CurrentIdx;
        RelateData reData = ((RelateData)afterGachaList[idx]);

        if (reData.gachaType == CEnumGachaKind.toString((int)GACHA_KIND.NORMAL))
        {
            // 更新した数値で一気に引く値を更新する.
            // 友情ポイント数を取得.
            uint nowPoint = SydeRel.SingletonTemplate<PlayerData>.Instance.GetPoint(1);
            // The NORMAL multi size is recomputed from the new balance with the same cap: at 600
            // points and a price of 200, the multi becomes 3 draws for 600.
            uint getNum = (nowPoint / reData.baseData[0].price);
            if (getNum >= 10)
            {
                getNum = 10;
            }
            reData.baseData[1].price = (uint)(getNum * reData.baseData[0].price);
            reData.baseData[1].getValue = getNum;
        }
        else if (reData.gachaType == CEnumGachaKind.toString((int)GACHA_KIND.TICKET))
        {
            // チケットを持っているかどうか
            uint ticketValue = 0;
            // TICKET entries only update slot 0's ownership flag.
            ItemDataManager.HaveInfo ticketInfo = SydeRel.SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(uint.Parse(reData.baseData[0].ticketIds[0]), false);
            if (ticketInfo != null)
            {
                ticketValue = ticketInfo.inf.amount;
                reData.baseData[0].isHaveTicket = true;
            }
            else
            {
                ticketValue = 0;
                reData.baseData[0].isHaveTicket = false;
            }
        }
        else
        {
            bool haveTicket = false;
            bool freeFlag = false;
            int myindex = 0;
            // The slot consumed by the last draw: 1 after a multi, 0 after a single.
            if (isBeforeMulti)
            {
                myindex = 1;
            }
            else
            {
                myindex = 0;
            }
            // 引いた側をまず更新
            if (reData.baseData[myindex].isFreeDaily != 0)
            {
                freeFlag = true;
            }
            else if (reData.baseData[myindex].isHaveTicket)
            {
                haveTicket = true;
            }
            // Free and ticket state were captured above, before this ownership refresh, because
            // they describe how the last draw was paid, whereas the refresh reflects the inventory
            // afterwards. A null ticketIds array or an empty first id leaves a slot's flag
            // unchanged.
            for (int i = 0; i < 2; i++)
            {
                if (reData.baseData[i].ticketIds != null && reData.baseData[i].ticketIds[0] != string.Empty)
                {
                    bool ret = false;
                    ItemDataManager.HaveInfo info = null;
                    info = SydeRel.SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(uint.Parse(reData.baseData[i].ticketIds[0]), false);
                    if (info != null)
                    {
                        reData.baseData[i].isHaveTicket = true;
                    }
                    else
                    {
                        reData.baseData[i].isHaveTicket = false;
                    }
                }
            }
            // Only a paid draw advances the local count, so a free or ticket draw keeps the same
            // discount key; after a paid draw at count 2 the key moves from "3" to "4".
            if ((!freeFlag) && (!haveTicket))
            {
                reData.baseData[myindex].gachaCount++;
            }
            // 回数割引情報を参照して、値段を決める.
            int price = SydeRel.SingletonTemplate<GachaDiscountManager>.Instance.GetValue(reData.baseData[myindex].gachaData.saleUsePointTableId, (reData.baseData[myindex].gachaCount + 1).ToString());
            // Same rule as in InitGachaDispData: -1 falls back to the master usePoint.
            if (price != -1)
            {
                reData.baseData[myindex].price = (uint)price;
            }
            else
            {
                reData.baseData[myindex].price = reData.baseData[myindex].gachaData.usePoint;
            }
        }

        // Every entry's slots are rechecked, skipping null slots, so entries outside the view also
        // show current ticket ownership when they are next rendered.
        for (int i = 0; i < afterGachaList.Count; i++ )
        {
            RelateData reData2 = afterGachaList[i] as RelateData;
            for (int j = 0; j < 2; j++)
            {
                if (reData2.baseData[j] != null)
                {
                    if (reData2.baseData[j].ticketIds != null && reData2.baseData[j].ticketIds[0] != string.Empty)
                    {
                        ItemDataManager.HaveInfo info = null;
                        info = SydeRel.SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(uint.Parse(reData2.baseData[j].ticketIds[0]), false);
                        if (info != null)
                        {
                            reData2.baseData[j].isHaveTicket = true;
                        }
                        else
                        {
                            reData2.baseData[j].isHaveTicket = false;
                        }
                    }
                }
            }
        }
        
        // Each live pooled item is re-rendered through ChangeItem with its pool index.
        for (int i = 0; i < srcView.GetPoolSize(); ++i)
        {
            if (i >= srcView.ItemNum)
            {
                continue;
            }
            ScrollItem item = srcView.GetScrollItemObject(i);
            item.ChangeItem(i);
        }
    }

    /// <summary>
    /// ガチャウィンドウを開く(単発)
    /// </summary>
    /// <param name="clickobj"></param>
    private void GachaAgainWindowOpen_Single(GameObject clickobj)
    {
        // Repeat-draw variant: buttons are not disabled, and the unit inventory check is skipped.
        // For non-NORMAL types the money check depends only on isHaveTicket, not on free daily.
        // Every failure dialog is opened with isDispTop true, so dismissing it returns to the top
        // screen.
        ScrollView srcView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
        int idx = srcView.CurrentIdx;
        RelateData reData = ((RelateData)afterGachaList[idx]);

        // ガチャのユニット取得数を元に、スロットに空きがあるかを調べる
        if (reData.gachaType == CEnumGachaKind.toString((int)GACHA_KIND.NORMAL))
        {
            bool status = CheckMoney(false);
            if (!status)
            {
                // 所持ポイント足りないよダイアログ.
                CreateNoHaveMoneyDialog("COMMON_POINTTYPE_1",true);
                return;
            }
            status = CheckUnitSystemCountCheck(1);
            if (!status)
            {
                // 最大数を超えてないかのチェック.
                CreateUnitSystemFullDialog(true);
                return;
            }
        }
        else
        {
            bool status = false;
            if (!reData.baseData[0].isHaveTicket)
            {
                status = CheckMoney(false);
                if (!status)
                {
                    // 所持ポイント足りないよダイアログ.
                    CreateNoHaveMoneyType3Dialog(true);
                    return;
                }
            }
            status = CheckUnitSystemCountCheck(1);
            if (!status)
            {
                // 最大数を超えてないかのチェック.
                CreateUnitSystemFullDialog(true);
                return;
            }
        }
        // Opened with GachaAgainCancel as its cancel callback, so cancelling a repeat goes back to
        // the top UI through a fade.
        window.Open(GameObject.Find("UIRoot"), reData
                                , false
                                , true
                                , GachaCheckSingleOk
                                , GachaAgainCancel);
        isBeforeMulti = false;
        if (SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial)
        {
            window.GetBtn(0).SetAllActivePass(true);
            window.GetBtn(1).SetEnabled(false, true);
            SydeRel.CSingletonMonoBehaviour<GachaScene>.Instance.TutorialBtnAdd("BTN_GACHA_SELECT_YES", window.GetBtn(0).gameObject);
            SydeRel.SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.GACHA_CONF;
        }
    }

    /// <summary>
    /// ガチャウィンドウを開く(複数)
    /// </summary>
    /// <param name="clickobj"></param>
    private void GachaAgainWindowOpen_Multi(GameObject clickobj)
    {
        ScrollView srcView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
        int idx = srcView.CurrentIdx;
        RelateData reData = ((RelateData)afterGachaList[idx]);

        // ガチャのユニット取得数を元に、スロットに空きがあるかを調べる
        if (reData.gachaType == CEnumGachaKind.toString((int)GACHA_KIND.NORMAL))
        {
            bool status = CheckMoney(true);
            if (!status)
            {
                // 所持ポイント足りないよダイアログ.
                CreateNoHaveMoneyDialog("COMMON_POINTTYPE_1",true);
                return;
            }
            status = CheckUnitSystemCountCheck(reData.baseData[1].getValue);
            if (!status)
            {
                // 最大数を超えてないかのチェック.
                CreateUnitSystemFullDialog(true);
                return;
            }
        }
        else
        {
            // Non-NORMAL entries skip the money check when slot 1 holds a ticket; free-daily state
            // is not consulted here.
            bool status = CheckTicket(true);
            if (!status)
            {
                status = CheckMoney(true);
                if (!status)
                {
                    // 所持ポイント足りないよダイアログ.
                    CreateNoHaveMoneyType3Dialog(true);
                    return;
                }
            }
            status = CheckUnitSystemCountCheck(reData.baseData[1].getValue);
            if (!status)
            {
                // 最大数を超えてないかのチェック.
                CreateUnitSystemFullDialog(true);
                return;
            }
        }
        window.Open(GameObject.Find("UIRoot"), reData
                                , true
                                , true
                                , GachaCheckMultiOk
                                , GachaAgainCancel);
        isBeforeMulti = true;
        if (SydeRel.SingletonTemplate<TutorialManager>.Instance.IsTutorial)
        {
            window.GetBtn(0).SetAllActivePass(true);
            window.GetBtn(1).SetEnabled(false, true);
            SydeRel.CSingletonMonoBehaviour<GachaScene>.Instance.TutorialBtnAdd("BTN_GACHA_SELECT_YES", window.GetBtn(0).gameObject);
            SydeRel.SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.GACHA_CONF;
        }
    }

    /// <summary>
    /// Fades to black, asks GachaScene to show the top UI, then fades back in and resets
    /// FadeManager when the fade-in ends. It returns true at once, before either fade completes.
    /// </summary>
    bool GachaAgainCancel(RelateData rdata = null)
    {
        SydeRel.CSingletonMonoBehaviour<FadeManager>.Instance.StartFadeOut(AppManager.SystemUIRoot, Color.black, 0.4f
            , UIDepthManager.PANEL_DEPTH.LETTER_BOX, -1, () =>
            {
                SydeRel.CSingletonMonoBehaviour<GachaScene>.Instance.DispTopUI();
                SydeRel.CSingletonMonoBehaviour<FadeManager>.Instance.StartFadeIn(AppManager.SystemUIRoot, Color.black, 0.4f
                    , UIDepthManager.PANEL_DEPTH.LETTER_BOX, -1, () =>
                    {
                        SydeRel.CSingletonMonoBehaviour<FadeManager>.Instance.Reset();
                    });
            });

        return true;
    }
}
