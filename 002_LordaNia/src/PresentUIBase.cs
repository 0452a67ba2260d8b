/*
 * Shows the player's pending gifts in a scroll list and sends receive requests to the server,
 * either one gift at a time or in bulk by category. Gift data enters through SetUpScrollList,
 * SetUpPresentItemList draws it, and each pooled row is filled by SetParam through the callback
 * that SetItemData installs. Both receive paths record the sent unique ids in mRecvPresentList.
 * The server's answer arrives through RefreshItemList, which removes those ids from the list on
 * success or shows a dialog from OpenErrorWindow on failure. Before sending, RecieveAll checks
 * inventory limits, skips gifts that would overflow them, and sets isItemFull so a warning appears
 * later.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using LordaNia;
using SydeRel;

public class PresentUIBase : MonoBehaviour
{
    /// <summary>
    /// Number of rows to show. It is copied from presentInfo.Count and read by SetUpPresentItemList
    /// for the scroll size and the enabled state of the receive-all button.
    /// </summary>
    private int presentItemNum;
    /// <summary>
    /// Chooses which wording OpenErrorWindow uses. ClickEvent_PresentReceive sets it to true and
    /// RecieveAll sets it to false just before each send, so the error texts match the request that
    /// was made.
    /// </summary>
    public bool mRecvSingle = true;
    /// <summary>
    /// Set by RecieveAll when at least one gift was left out because of a limit. RefreshItemList
    /// reads it on a successful reply to show the "over" message, then clears it.
    /// </summary>
    private bool isItemFull;

    private FadeBg mFadeBg = new FadeBg();

    /// <summary>
    /// Working copy of the gifts. It is indexed by scroll data index and by row name, and it
    /// shrinks in RefreshItemList as gifts are received.
    /// </summary>
    List<CGameClientProtocol.PresentInfo> presentInfo;
    SystemWindow sWindow;
    UIButtonOnClick mRecAllBtn;
    SlideFadeObject mTitleSlideObj;
    SlideFadeObject mButtonSlideObj;
    SlideFadeObject mScrollSlideObj;

    GameObject mPageTitle;
    /// <summary>
    /// Unique ids sent to the server and still waiting for a result. RefreshItemList removes them
    /// from presentInfo, and the code 34 dialog sends them for deletion.
    /// </summary>
    List<ulong> mRecvPresentList;
    ScrollView srcView;

    /// <summary>
    /// Categories for bulk receive. Each value plus one is the number of its button in the
    /// receive-all window, so the order must match the button names. SIZEOF is the count of
    /// categories (eight).
    /// </summary>
    enum RCV_ALL_TYPE
    {
        ALL,

        UNIT,
        EQUIP,
        MATERIAL,
        CONSUMABLE,
        MONEY,
        BILLING,
        POINT,

        SIZEOF,
    }
    RCV_ALL_TYPE mRcvAllType;

    GameObject mUIWinRootObject;
    GameObject mUIWinObject;

    void Awake()
    {
        isItemFull = false;
    }

    // Use this for initialization
    void Start()
    {
        string title = StringManager.Instance.GetString("SUBMENU_PRESSENT");

        mPageTitle = FTBSUtility.FindObject(gameObject, "PageTitle");
        FTBSUtility.SetUIPageTitle(mPageTitle, title, Close);

        sWindow = new SystemWindow();

        GameObject allRecvButton = FTBSUtility.FindObject(gameObject, "AllReceiveButton");
        var uiRecAllBtn = allRecvButton.GetComponent<UIButtonOnClick>();
        uiRecAllBtn.onClickEvent = OnAllReceiveButton;
        mRecAllBtn = uiRecAllBtn;

        mTitleSlideObj = FTBSUtility.FindObject(gameObject, "PageTitle").AddComponent<SlideFadeObject>();
        mButtonSlideObj = allRecvButton.AddComponent<SlideFadeObject>();
        mScrollSlideObj = FTBSUtility.FindObject(gameObject, "Scroll").AddComponent<SlideFadeObject>();

        mRecvPresentList = new List<ulong>();

        srcView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
        srcView.SetPrefab((GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/PresentUI/PresentUI_ScrlItem.prefab", typeof(GameObject)));
        srcView.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Returns null before SetUpScrollList has run. After that, id indexes straight into the
    /// current list.
    /// </summary>
    public CGameClientProtocol.PresentInfo GetPresentInfo(int id)
    {
        if (presentInfo == null)
        {
            return null;
        }
        return presentInfo[id];
    }

    /// <summary>
    /// Builds a new list from the array, so the removals made later in RefreshItemList do not
    /// change the caller's array.
    /// </summary>
    public void SetUpScrollList(CGameClientProtocol.PresentInfo[] _presentInfo)
    {
        presentInfo = new List<CGameClientProtocol.PresentInfo>(_presentInfo);

        presentItemNum = presentInfo.Count;
    }

    /// <summary>
    /// Call this after SetUpScrollList. It sizes the scroll view to presentItemNum and disables the
    /// receive-all button when there are no gifts.
    /// </summary>
    public void SetUpPresentItemList()
    {
        srcView.SetActive(true);
        srcView.SetScrollView(presentItemNum);

        mRecAllBtn.SetEnabled( presentItemNum > 0, true );

        SetItemData();

        mTitleSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, () =>
        {
        });
        mButtonSlideObj.StartSlideIn(
            SlideFadeObject.STYLE.LEFT,
            0.4f,
            0,
            () =>
            {
            }
        );
        mScrollSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, () =>
        {
        });

        AppManager.FadeIn();
    }

    /// <summary>
    /// Fills one row. Both icons are switched on first and then the one a kind does not use is
    /// hidden, so a kind missing from the switch leaves both icons visible and an empty name.
    /// </summary>
    void SetParam(int index, GameObject gameObject)
    {
        if (presentInfo[index] == null)
        {
            return;
        }

        string itemName = string.Empty;

        GameObject charaIcon = FTBSUtility.FindObject(gameObject, "CharaIcon");
        GameObject itemIcon = FTBSUtility.FindObject(gameObject, "ItemIcon");
        charaIcon.SetActive(true);
        itemIcon.SetActive(true);
        switch (presentInfo[index].present_kind)
        {
            // Only the first entry of present_unit is shown, so a unit gift with several units
            // displays the first one.
            case (int)PRESENT_KIND.UNIT:
                itemName = UnitDataManager.Instance.GetUnitData(presentInfo[index].present_unit[0].unit_id).mName;
                UnitIcon charaIconScript = UnitDataManager.SetupIcon(presentInfo[index].present_unit[0].unit_id, charaIcon);
                Debug.Log(presentInfo[index].present_unit[0].level.ToString());
                itemIcon.SetActive(false);
                break;
            case (int)PRESENT_KIND.ITEM:
                itemName = ItemDataManager.Instance.GetItemData((uint)presentInfo[index].present_id).mName;
                ItemIcon itemIconScript = ItemDataManager.SetupIcon((uint)presentInfo[index].present_id, itemIcon);
                charaIcon.SetActive(false);
                break;
            case (int)PRESENT_KIND.MONEY:
                itemName = StringManager.Instance.GetString("COMMON_MONEYTYPE_1");
                ItemIcon itemIconScript2 = ItemDataManager.SetupIcon(0, itemIcon);
                itemIconScript2.SetMoney(MONEY_TYPE.FREE);
                charaIcon.SetActive(false);
                break;
            case (int)PRESENT_KIND.BILLING:
                itemName = StringManager.Instance.GetString("COMMON_MONEYTYPE_3");
                ItemIcon itemIconScript3 = ItemDataManager.SetupIcon(0, itemIcon);
                itemIconScript3.SetMoney(MONEY_TYPE.BILLING);
                charaIcon.SetActive(false);
                break;
            case (int)PRESENT_KIND.POINT:
                itemName = StringManager.Instance.GetString("COMMON_POINTTYPE_1");
                ItemIcon itemIconScript4 = ItemDataManager.SetupIcon(0, itemIcon);
                itemIconScript4.SetAsset(ASSETS_KIND.POINT_FRIEND);
                charaIcon.SetActive(false);
                break;
        }

        FTBSUtility.FindObject(gameObject, "LabelDetail").GetComponent<UILabelCustom>().text = FTBSUtility.ParseHTMLTag(presentInfo[index].message_subject);
        FTBSUtility.FindObject(gameObject, "LabelItemName").GetComponent<UILabelCustom>().text = itemName;
        FTBSUtility.FindObject(gameObject, "LabelItemNum").GetComponent<UILabelCustom>().text = "×　" + presentInfo[index].present_amount.ToString();
    }

    /// <summary>
    /// Pool slots at or beyond ItemNum are skipped.
    /// </summary>
    void SetItemData()
    {
        for (var i = 0; i < srcView.GetPoolSize(); i++)
        {
            if (i >= srcView.ItemNum)
            {
                continue;
            }

            var item = srcView.GetScrollItemObject(i);

            // The callback runs each time a row is given a new data index during scrolling. It
            // rewires the entry button and refills the row's contents.
            item.ChangeAct = dataIndex =>
            {
                GameObject go = item.gameObject;

                UIButtonOnClick btn = FTBSUtility.FindObject(go, "EntryButton").GetComponent<UIButtonOnClick>();
                btn.onClickEvent = ClickEvent_PresentReceive;

                SetParam(dataIndex, item.gameObject);
            };
            // Draws the row right away with the index it already holds.
            item.ChangeItem(item.itemDataIndex);
        }
    }

    /// <summary>
    /// The clicked button's parent object is named with the gift's index. For example, a parent
    /// named "3" refers to presentInfo[3].
    /// </summary>
    void ClickEvent_PresentReceive(GameObject clickObj)
    {
        int no = int.Parse(clickObj.transform.parent.name);

        ulong[] recv_uniqid = new ulong[1];

        // A unit gift is refused on the client when owning one more unit would go over MaxUnit.
        // For example, with 50 units owned and MaxUnit 50, the check is 51 > 50, so error 22 is
        // shown and nothing is sent.
        if (presentInfo[no].present_kind == (uint)PRESENT_KIND.UNIT)
        {
            int uv = UnitDataManager.Instance.GetHaveNum();
            if (uv + 1 > PlayerData.Instance.MaxUnit)
            {
                OpenErrorWindow(22);
                return;
            }
        }

        recv_uniqid[0] = presentInfo[no].present_uniqid;
        // The id is recorded even when offline, although the request is only sent when online.
        mRecvPresentList.Add(recv_uniqid[0]);
        if (AppManager.IsNetOffline == false)
        {
            mRecvSingle = true;
            NetworkManager.Instance.Protocol.send_present_receive(recv_uniqid);
        }
    }

    void OnAllReceiveButton(GameObject obj)
    {
        OpenAllReceiveWindow();
    }

    /// <summary>
    /// The window is created once and then reused. Its close button handler is reassigned on every
    /// open.
    /// </summary>
    void OpenAllReceiveWindow()
    {
        if (mUIWinRootObject == null)
        {
            mUIWinRootObject = FTBSUtility.createUIGameObject(PresentScene.Instance.UIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/PresentUI/PresentUI_Window.prefab");
            mUIWinObject = FTBSUtility.FindObject(mUIWinRootObject, "Window");
            mUIWinRootObject.SetActive(false);
        }

        UIButtonOnClick closeBtn = FTBSUtility.FindObject(mUIWinRootObject, "CloseBtn").GetComponent<UIButtonOnClick>();
        closeBtn.onClickEvent = (clicobj) =>
        {
            CloseAllReceiveWindow();
        };

        // All buttons are disabled until the popup's open animation finishes, and then the Open
        // callback enables them again.
        UIButtonOnClick.SetAllActive(false);

        mUIWinRootObject.SetActive(true);

        PopupObject popupObject = mUIWinObject.SafeGetComponent<PopupObject>();
        popupObject.Open(() =>
        {
            UIButtonOnClick.SetAllActive(true);
        });

        AppManager.FadeBgOn(mFadeBg, mUIWinRootObject, AppManager.FadeBgDepthType.MIN, null);

        // Buttons are numbered from 1, one for each RCV_ALL_TYPE value. Button 1 (ALL) is always
        // enabled. Each of the others is enabled only when IsContain finds a gift of its category.
        for (int i = 0; i < (int)RCV_ALL_TYPE.SIZEOF; i++)
        {
            GameObject btnObj = FTBSUtility.FindObject(mUIWinRootObject, PresentUI_WindowObjName.Get_Btn_X(i + 1));
            btnObj.SetActive(true);
            UIButtonOnClick btn = btnObj.GetComponent<UIButtonOnClick>();
            btn.onClickEvent = OnReceiveButton;

            bool contain = true;
            if (i > 0)
            {
                contain = IsContain((RCV_ALL_TYPE)i);
            }
            btn.SetEnabled(contain, true);
        }
    }

    void OnReceiveButton(GameObject obj)
    {
        // RecieveAll runs only after the close animation has finished.
        CloseAllReceiveWindow(() =>
        {
            // The first four characters are dropped. For example, a name of "Btn_3" gives 3, so
            // mRcvAllType becomes index 2, which is EQUIP.
            uint trgBtnNo = uint.Parse(obj.name.Substring("Btn_1".Length - 1));
            mRcvAllType = (RCV_ALL_TYPE)(trgBtnNo - 1);
            RecieveAll();
        });
    }

    /// <summary>
    /// OnClose runs after the close animation, and after it the buttons are enabled again. The fade
    /// background is switched off at once.
    /// </summary>
    void CloseAllReceiveWindow(System.Action OnClose = null)
    {
        PopupObject popupObject = mUIWinObject.SafeGetComponent<PopupObject>();
        popupObject.Close(() =>
        {
            OnClose.Call();
            UIButtonOnClick.SetAllActive(true);
        });

        AppManager.FadeBgOff(mFadeBg);
    }

    /// <summary>
    /// Returns true on the first gift that belongs to the category. Collection items and unknown
    /// item types match no category, so they only count toward the ALL button.
    /// </summary>
    bool IsContain(RCV_ALL_TYPE rcv_all_type)
    {
        for (int i = 0; i < presentInfo.Count; i++)
        {
            switch ((PRESENT_KIND)presentInfo[i].present_kind)
            {
                case PRESENT_KIND.ITEM:
                    {
                        MasterItemData md = ItemDataManager.Instance.GetItemData((uint)presentInfo[i].present_id);
                        switch (md.mItemType)
                        {
                            case ITEM_KIND.EQUIP:
                                if (rcv_all_type == RCV_ALL_TYPE.EQUIP)
                                {
                                    return true;
                                }
                                break;
                            case ITEM_KIND.MATERIAL:
                                if (rcv_all_type == RCV_ALL_TYPE.MATERIAL)
                                {
                                    return true;
                                }
                                break;
                            case ITEM_KIND.CONSUMABLE:
                                if (rcv_all_type == RCV_ALL_TYPE.CONSUMABLE)
                                {
                                    return true;
                                }
                                break;
                        }
                    }
                    break;
                case PRESENT_KIND.UNIT:
                    if (rcv_all_type == RCV_ALL_TYPE.UNIT)
                    {
                        return true;
                    }
                    break;
                case PRESENT_KIND.MONEY:
                    if (rcv_all_type == RCV_ALL_TYPE.MONEY)
                    {
                        return true;
                    }
                    break;
                case PRESENT_KIND.BILLING:
                    if (rcv_all_type == RCV_ALL_TYPE.BILLING)
                    {
                        return true;
                    }
                    break;
                case PRESENT_KIND.POINT:
                    if (rcv_all_type == RCV_ALL_TYPE.POINT)
                    {
                        return true;
                    }
                    break;
            }
        }
        return false;
    }

    /// <summary>
    /// In ALL mode every category passes. Otherwise only the chosen category passes, so a check for
    /// ALL is true only in ALL mode.
    /// </summary>
    bool IsCanRecieveAll(RCV_ALL_TYPE rcv_all_type)
    {        
        if (mRcvAllType == RCV_ALL_TYPE.ALL)
        {
            return true;
        }
        else
        {
            return rcv_all_type == mRcvAllType;
        }
    }

    /// <summary>
    /// Receives every gift of the selected category that fits. It simulates the inventory as it
    /// goes, using the current holdings plus the gifts already accepted in this loop, and skips any
    /// gift that would go over a limit.
    /// </summary>
    void RecieveAll()
    {
        int len = srcView.ItemNum;
        if (len == 0)
        {
            return;
        }

        isItemFull = false;

        ArrayList list = new ArrayList();

        // Equipment is counted as whole entries against MaxItem. Materials and consumables are
        // checked per item id against a stack cap of 9999.
        uint maxItem = PlayerData.Instance.MaxItem;

        List<ItemDataManager.HaveInfo> haveEquipInfo = ItemDataManager.Instance.GetHaveInfo(ITEM_KIND.EQUIP);
        int haveEquipNum = haveEquipInfo.Count;

        Dictionary<string, uint> haveMaterialInfo = new Dictionary<string, uint>();
        List<ItemDataManager.HaveInfo> material = ItemDataManager.Instance.GetHaveInfo(ITEM_KIND.MATERIAL);
        foreach (var m in material)
        {
            haveMaterialInfo[m.dat.Id.ToString()] = m.inf.amount;
        }

        Dictionary<string, uint> haveConsumableInfo = new Dictionary<string, uint>();
        List<ItemDataManager.HaveInfo> consumable = ItemDataManager.Instance.GetHaveInfo(ITEM_KIND.CONSUMABLE);
        foreach (var c in consumable)
        {
            haveConsumableInfo[c.dat.Id.ToString()] = c.inf.amount;
        }

        Dictionary<string, uint> haveCollectionInfo = new Dictionary<string, uint>();
        List<ItemDataManager.HaveInfo> collection = ItemDataManager.Instance.GetHaveInfo(ITEM_KIND.COLLECTION);


        int haveAddEquipNum = 0;
        int haveAddUnitNum = 0;

        // Example for equipment: with 98 held and MaxItem 100, the first two equipment gifts make
        // 99 and 100 and are accepted, while the third makes 101 and only sets isItemFull.
        for(int i = 0; i < presentInfo.Count; ++i)
        {
            if (presentInfo[i].present_kind == (uint)PRESENT_KIND.ITEM)
            {
                MasterItemData itemData = ItemDataManager.Instance.GetItemData((uint)presentInfo[i].present_id);
                if (itemData.mItemType == ITEM_KIND.EQUIP && IsCanRecieveAll(RCV_ALL_TYPE.EQUIP))
                {
                    haveAddEquipNum++;
                    if (haveEquipNum + haveAddEquipNum > maxItem)
                    {
                        isItemFull = true;
                    }
                    else
                    {
                        list.Add(presentInfo[i].present_uniqid);
                    }
                }               
                else if (itemData.mItemType == ITEM_KIND.MATERIAL && IsCanRecieveAll(RCV_ALL_TYPE.MATERIAL))
                {
                    if (haveMaterialInfo.ContainsKey(itemData.mId.ToString()))
                    {
                        // Example: with 9990 of an item held, a gift of 5 raises the running total
                        // to 9995. A later gift of 10 would make 10005, so it is skipped.
                        if (haveMaterialInfo[itemData.mId.ToString()] + presentInfo[i].present_amount > 9999)
                        {
                            isItemFull = true;
                        }
                        else
                        {
                            haveMaterialInfo[presentInfo[i].present_id.ToString()] += presentInfo[i].present_amount;
                            list.Add(presentInfo[i].present_uniqid);
                        }
                    }
                    else
                    {
                        // This item is not held yet, so its first gift starts the running total
                        // and is always accepted.
                        haveMaterialInfo[presentInfo[i].present_id.ToString()] = presentInfo[i].present_amount;
                        list.Add(presentInfo[i].present_uniqid);
                    }
                }
                else if (itemData.mItemType == ITEM_KIND.CONSUMABLE && IsCanRecieveAll(RCV_ALL_TYPE.CONSUMABLE))
                {
                    if (haveConsumableInfo.ContainsKey(itemData.mId.ToString()))
                    {
                        if (haveConsumableInfo[itemData.mId.ToString()] + presentInfo[i].present_amount > 9999)
                        {
                            isItemFull = true;
                        }
                        else
                        {
                            haveConsumableInfo[presentInfo[i].present_id.ToString()] += presentInfo[i].present_amount;
                            list.Add(presentInfo[i].present_uniqid);
                        }
                    }
                    else
                    {
                        haveConsumableInfo[presentInfo[i].present_id.ToString()] = presentInfo[i].present_amount;
                        list.Add(presentInfo[i].present_uniqid);
                    }
                }
                else if (itemData.mItemType == ITEM_KIND.COLLECTION && IsCanRecieveAll(RCV_ALL_TYPE.ALL))
                {
                    if (haveCollectionInfo.ContainsKey(itemData.mId.ToString()))
                    {
                        if (haveCollectionInfo[itemData.mId.ToString()] + presentInfo[i].present_amount > uint.MaxValue)
                        {
                            isItemFull = true;
                        }
                        else
                        {
                            haveCollectionInfo[presentInfo[i].present_id.ToString()] += presentInfo[i].present_amount;
                            list.Add(presentInfo[i].present_uniqid);
                        }
                    }
                    else
                    {
                        haveCollectionInfo[presentInfo[i].present_id.ToString()] = presentInfo[i].present_amount;
                        list.Add(presentInfo[i].present_uniqid);
                    }
                }
            }
            else if (presentInfo[i].present_kind == (uint)PRESENT_KIND.UNIT)
            {
                if (IsCanRecieveAll(RCV_ALL_TYPE.UNIT))
                {
                    // The limit uses strict less-than. For example, with 48 held and MaxUnit 50,
                    // the first two unit gifts are accepted (48 and 49 are below 50) and the third
                    // is skipped.
                    int uv = UnitDataManager.Instance.GetHaveNum();          
                    if ((uv + haveAddUnitNum) < PlayerData.Instance.MaxUnit)
                    {
                        list.Add(presentInfo[i].present_uniqid);
                        haveAddUnitNum++;
                    }
                    else
                    {
                        isItemFull = true;
                    }
                }
            }
            else if (presentInfo[i].present_kind == (uint)PRESENT_KIND.MONEY && IsCanRecieveAll(RCV_ALL_TYPE.MONEY))
            {
                list.Add(presentInfo[i].present_uniqid);
            }
            else if (presentInfo[i].present_kind == (uint)PRESENT_KIND.BILLING && IsCanRecieveAll(RCV_ALL_TYPE.BILLING))
            {
                list.Add(presentInfo[i].present_uniqid);
            }
            else if (presentInfo[i].present_kind == (uint)PRESENT_KIND.POINT && IsCanRecieveAll(RCV_ALL_TYPE.POINT))
            {
                list.Add(presentInfo[i].present_uniqid);
            }
        }

        // When nothing fits, or nothing matches the category, the "over" message is shown and no
        // request is sent.
        if (list.Count == 0)
        {
            OpenErrorWindow(-1);
            return;
        }

        ulong[] recv_uniqid = (ulong[])list.ToArray(typeof(ulong));
        if (AppManager.IsNetOffline == false)
        {
            mRecvSingle = false;
            NetworkManager.Instance.Protocol.send_present_receive(recv_uniqid);
        }

        // The ids are kept so that RefreshItemList can remove them once the server answers.
        mRecvPresentList.AddRange(recv_uniqid);
    }

    /// <summary>
    /// All three parts slide out over 0.4 seconds. The scene change to QuestScene is attached only
    /// to the title's completion callback.
    /// </summary>
    public void Close(GameObject clickobj)
    {
        mTitleSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, () =>
        {
            AppManager.LoadLevel("QuestScene");
        });
        mButtonSlideObj.StartSlideOut(
            SlideFadeObject.STYLE.RIGHT,
            0.4f,
            0,
            () =>
            {
            }
        );
        mScrollSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, () =>
        {
        });
    }

    /// <summary>
    /// A non-zero server code shows its dialog and returns without changing the list; the sent ids are
    /// forgotten, except on 34, whose delete dialog still sends them. On a success where some gifts
    /// were left out, the "over" message is shown, isItemFull is reset and the received ones are
    /// still dropped.
    /// </summary>
    public void RefreshItemList(int errorCode)
    {
        if (errorCode != 0)
        {
            OpenErrorWindow(errorCode);
            if (errorCode != (int)RESULT_CODE.ERROR_ITEM_STACK_IS_MAX)
            {
                mRecvPresentList.Clear();
            }
            return;
        }
        else if (isItemFull == true)
        {
            OpenErrorWindow(-1);
            isItemFull = false;
        }

        if (presentInfo != null)
        {
            // i is decremented after RemoveAt so that the element shifted into the removed slot is
            // checked too.
            for (int i = 0; i < presentInfo.Count; i++)
            {
                if (mRecvPresentList.Contains(presentInfo[i].present_uniqid) == true)
                {
                    presentInfo.RemoveAt(i);
                    i--;
                }
            }
            mRecvPresentList.Clear();

            // Updates the row count that the next SetUpPresentItemList call will use.
            presentItemNum = presentInfo.Count;
        }
    }

    /// <summary>
    /// Code -1 is the local "over" case raised by RecieveAll, and code 22 is raised by
    /// ClickEvent_PresentReceive. For 33 and 34, mRecvSingle chooses between the single-gift text
    /// and the bulk text. Any other code opens the dialog with empty contents.
    /// </summary>
    void OpenErrorWindow(int errorCode)
    {
        string contents = string.Empty;
        if (errorCode == -1)
        {
            contents = StringManager.Instance.GetString("PRESENT_ERROR_ITEM_OVER");
        }
        else if (errorCode == 33)
        {
            if (mRecvSingle)
            {
                contents = StringManager.Instance.GetString("PRESENT_ERROR_ITEM_MAX");
            }
            else
            {
                contents = StringManager.Instance.GetString("PRESENT_ERROR_ITEM_OVER");
            }
        }
        else if (errorCode == 34)
        {
            if (mRecvSingle)
            {
                contents = StringManager.Instance.GetString("PRESENT_ERROR_ITEM_STACK_MAX");
            }
            else
            {
                contents = StringManager.Instance.GetString("PRESENT_ERROR_ITEM_OVER");
            }
        }
        else if (errorCode == 22)
        {
            contents = StringManager.Instance.GetString("PRESENT_ERROR_UNIT_MAX");
        }

        if (errorCode == 34) // アイテムのスタック数がMAX
        {
            // スタック強制消去フラグ有り
            sWindow.Open(StringManager.Instance.GetString("PRESENT_ERROR_TITLE"), contents, () =>
            {
                // 確認ボタン
                NetworkManager.Instance.Protocol.send_present_delete(mRecvPresentList.ToArray());
                mRecvPresentList.Clear();
                return true;
            }, () =>
            {
                // しないボタン
                CloseErrorWindow();
                mRecvPresentList.Clear();
                return true;
            });
        }
        else
        {
            // OKボタンのみ
            sWindow.Open(StringManager.Instance.GetString("PRESENT_ERROR_TITLE"), contents, StringManager.Instance.GetString("COMMON_OK"), CloseErrorWindow);
        }
    }

    bool CloseErrorWindow()
    {
        return true;
    }
}
