/*
 * Builds and runs the shop's top menu. Awake finds five button slots named Item0 to Item4 and
 * hides them all. It then shows one button per lineup entry in ShopScene.Instance.mShopLineupInfo,
 * followed by a billing-point shop button and an item shop button. ClickBtn maps a button back to
 * its lineup entry, runs limit and money checks, confirms, and sends the buy request.
 * recv_shop_buy_r later reports success using the shopdata saved by that click. Opening and
 * closing slide the title and the menu, with all buttons disabled during the slide. Leaving the
 * menu changes ShopScene's state only after the close slide ends.
 */
using UnityEngine;
using static LordaNia.CGameClientProtocol;
using SydeRel;



public class ShopTop : MonoBehaviour {

    SlideFadeObject mTopSlideObj;

    SlideFadeObject mMenuSlideObj;
    UIButtonOnClick mBackBtn;
    UIButtonOnClick mStaminaHealBtn;
    UIButtonOnClick mUnitInventoryExtendBtn;
    UIButtonOnClick mItemInventoryExtendBtn;
    UIButtonOnClick mBillingPointShopBtn;

    /// <summary>
    /// This is the number of ItemN objects looked up in the prefab. Lineup entries and the two
    /// fixed buttons fill consecutive slots starting at 0.
    /// </summary>
    int BTN_NUM = 5;
    GameObject[] btnitem;

    /// <summary>
    /// Set by ClickBtn and read by recv_shop_buy_r, so the success message matches the last item
    /// bought.
    /// </summary>
    ShopLineupManager.ShopLineupData shopdata;

    void Awake()
    {
        btnitem = new GameObject[BTN_NUM];
        mTopSlideObj = FTBSUtility.FindObject(this.gameObject, "PageTitle").AddComponent<SlideFadeObject>();
        FTBSUtility.SetUIPageTitle(this.gameObject,"COMMON_SHOP");

        mMenuSlideObj = FTBSUtility.FindObject(this.gameObject, "TopMenuItem").AddComponent<SlideFadeObject>();
        mBackBtn = FTBSUtility.FindObject(this.gameObject, "BackBtn").GetComponent<UIButtonOnClick>();
        mBackBtn.onClickEvent = ClickBackBtn;

        for (int i = 0; i < BTN_NUM; i++)
        {
            btnitem[i] = FTBSUtility.FindObject(this.gameObject, "Item" + i);
        }

        //非表示にしておく。
        for (int i = 0; i < btnitem.Length; i++)
        {
            btnitem[i].SetActive(false);
        }

        // index keeps its value after the loop so the fixed buttons take the next free slots. For
        // example, with 3 lineup entries, Item0 to Item2 are products, Item3 is the billing shop
        // and Item4 is the item shop.
        int index = 0;
        for (; index < ShopScene.Instance.mShopLineupInfo.Length; index++)
        {
            btnitem[index].SetActive(true);
            UIButtonOnClick btn = btnitem[index].GetComponent<UIButtonOnClick>();
            // The slot's number in its name is what ClickBtn parses to find this entry again.
            btn.onClickEvent += ClickBtn;
            UILabelCustom label = FTBSUtility.FindObject(btnitem[index], "ItemLabel").GetComponent<UILabelCustom>();
            label.text = ShopScene.Instance.mShopLineupInfo[index].shop_item_name;
        }

        btnitem[index].SetActive(true);
        UIButtonOnClick billingpointbtn = btnitem[index].GetComponent<UIButtonOnClick>();
        billingpointbtn.onClickEvent += ClickBillingPointShopBtn;
        UILabelCustom billingpointlabel = FTBSUtility.FindObject(btnitem[index], "ItemLabel").GetComponent<UILabelCustom>();
        billingpointlabel.text = SingletonTemplate<StringManager>.Instance.GetString("SHOP_TOP_BILLING_POINT_SHOP");

        index++;
        btnitem[index].SetActive(true);
        UIButtonOnClick itemshopbtn = btnitem[index].GetComponent<UIButtonOnClick>();
        itemshopbtn.onClickEvent += ClickItemShopBtn;
        UILabelCustom itemshoplabel = FTBSUtility.FindObject(btnitem[index], "ItemLabel").GetComponent<UILabelCustom>();
        itemshoplabel.text = SingletonTemplate<StringManager>.Instance.GetString("SHOP_TOP_ITEM_SHOP");
    }


    public void OpenMenu(System.Action endAct = null)
    {

        this.gameObject.SetActive(true);
        // Buttons stay disabled until the title slide-in finishes, and only then does endAct run.
        UIButtonOnClick.SetAllActive(false);

        mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT,0.4f, 0, () =>
                                  {
            UIButtonOnClick.SetAllActive(true);
            endAct.Call();
           		
        }
        );

        // The menu slides in at the same time with an empty callback. Only the title slide's
        // completion re-enables buttons.
        mMenuSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0, () =>
        {
            	
        }
        );


    }

    void CloseMenu(System.Action endAct = null)
    {

        UIButtonOnClick.SetAllActive(false);
        mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT,0.4f, 0, () =>
                                   {
            // The object is deactivated and buttons re-enabled only after the title slide-out
            // ends. endAct runs last, which is where callers change the scene state.
            this.gameObject.SetActive(false);
            UIButtonOnClick.SetAllActive(true);
            endAct.Call();
			return;

        }
        );

        mMenuSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT,0.4f, 0, () =>
        {
            	
        }
        );

    }

    public void ClickBackBtn(GameObject obj)
    {
        CloseMenu(() =>
        {

            ShopScene.Instance.SetState(ShopScene.STATE.MENU_END);
		}
        );
    }

    public void ClickBtn(GameObject obj)
    {
        // The name is turned into an index, for example "Item3" becomes "3" and then index 3 into
        // mShopLineupInfo. This matches the slot order set up in Awake.
        string s = obj.name;
        s = s.Replace("Item", string.Empty);
        int num = int.Parse(s);
        ShopLineupInfo shopinfo = ShopScene.Instance.mShopLineupInfo[num];

        shopdata = SingletonTemplate<ShopLineupManager>.Instance.GetData(shopinfo.shop_lineup_id.ToString());
        // These checks stop before the money check. Each one shows a message and returns: stamina
        // already full, unit inventory at CMaxValue.UNIT, or item inventory at
        // CMaxValue.ITEM_INVENTORY.
        if(shopdata.effectType == CEnumEffectType.toString((int)EFFECT_TYPE.STAMINA_RECOVERY_MAX))
        {
            //検査してみる。
            if(SingletonTemplate<PlayerData>.Instance.NowStamina == SingletonTemplate<PlayerData>.Instance.MaxStamina)
            {
                SystemWindow window = new SystemWindow();
                window.Open(string.Empty,SingletonTemplate<StringManager>.Instance.GetString("SHOP_STAMINA_FULL"),()=>{
                    return true;
                });
                return;
            }
        }
        else if(shopdata.effectType == CEnumEffectType.toString((int)EFFECT_TYPE.APPEND))
        {
            // For APPEND items, effect0 is the key into EffectAppendManager, whose effectName
            // tells which inventory grows.
            EffectAppendManager.EffectAppendData appendata = SingletonTemplate<EffectAppendManager>.Instance.GetData(shopdata.effect0.ToString());
            if(appendata.effectName == CEnumAppendType.toString((int)APPEND_TYPE.UNIT_INVENTORY))
            {
                if(SingletonTemplate<PlayerData>.Instance.MaxUnit == CMaxValue.UNIT)
                {
                    SystemWindow window = new SystemWindow();
                    window.Open(string.Empty,SingletonTemplate<StringManager>.Instance.GetString("SHOP_UNIT_EXTEND_FULL"),()=>{
                        return true;
                    });
                    return;
                }
            }
            else if(appendata.effectName == CEnumAppendType.toString((int)APPEND_TYPE.ITEM_INVENTORY))
            {
                if(SingletonTemplate<PlayerData>.Instance.MaxItem == CMaxValue.ITEM_INVENTORY)
                {
                    SystemWindow window = new SystemWindow();
                    window.Open(string.Empty,SingletonTemplate<StringManager>.Instance.GetString("SHOP_ITEM_EXTEND_FULL"),()=>{
                        return true;
                    });
                    return;
                }
            }
        }


        // 有償ポイントが足りない。
        if(SingletonTemplate<PlayerData>.Instance.GetMoney(MONEY_TYPE.BILLING) < shopinfo.amount)
        {
            SystemWindow window2 = new SystemWindow();
            window2.Open(string.Empty,SingletonTemplate<StringManager>.Instance.GetString("SHOP_NO_HAVE_MONEYTYPE3_ERROR"),()=>{
                return true;
            });
            return;
        }


        // 購入しますか？
        string strbase = SingletonTemplate<StringManager>.Instance.GetString("SHOP_LABEL_" + shopinfo.shop_lineup_id);
        strbase = strbase.Replace("<unitcount>",SingletonTemplate<PlayerData>.Instance.MaxUnit.ToString());
        strbase = strbase.Replace("<itemcount>",SingletonTemplate<PlayerData>.Instance.MaxItem.ToString());
        strbase = strbase.Replace("<unitcountmax>",CMaxValue.UNIT.ToString());
        strbase = strbase.Replace("<itemcountmax>",CMaxValue.ITEM_INVENTORY.ToString());


        // str is filled only when moneyType is BILLING; for any other type the window opens with
        // empty text.
        string str = string.Empty;
        if(shopdata.moneyType == CEnumMoneyType.toString((int)MONEY_TYPE.BILLING))
        {
            str = string.Format(strbase,SingletonTemplate<StringManager>.Instance.GetString("COMMON_MONEYTYPE_3"),shopinfo.amount.ToString());
        }
        SystemWindow window3 = new SystemWindow();
        window3.Open(string.Empty,str,()=>{
            // Sends a quantity of 1. The reply arrives at ShopScene.recv_shop_buy_r, which
            // forwards to this class unless the result is stamina-full.
            NetworkManager.Instance.Protocol.send_shop_buy(shopinfo.shop_lineup_id,1);
            return true;
        },()=>
                     {
            // The cancel callback closes the window without sending anything.
            return true;
        });

    }

    public void recv_shop_buy_r()
    {
        // Picks the success message by the same effect and append-type branches as ClickBtn, using
        // the saved shopdata.
        if(shopdata.effectType == CEnumEffectType.toString((int)EFFECT_TYPE.STAMINA_RECOVERY_MAX))
        {
            SystemWindow window = new SystemWindow();
            window.Open(string.Empty,SingletonTemplate<StringManager>.Instance.GetString("SHOP_STAMINA_SUCCESS"),()=>{
                return true;
            });
        }
        else if(shopdata.effectType == CEnumEffectType.toString((int)EFFECT_TYPE.APPEND))
        {
            EffectAppendManager.EffectAppendData appendata = SingletonTemplate<EffectAppendManager>.Instance.GetData(shopdata.effect0.ToString());
            if(appendata.effectName == CEnumAppendType.toString((int)APPEND_TYPE.UNIT_INVENTORY))
            {
                SystemWindow window = new SystemWindow();
                window.Open(string.Empty,SingletonTemplate<StringManager>.Instance.GetString("SHOP_UNIT_EXTEND_SUCCESS"),()=>{
                    return true;
                });
            }
            else if(appendata.effectName == CEnumAppendType.toString((int)APPEND_TYPE.ITEM_INVENTORY))
            {
                SystemWindow window = new SystemWindow();
                window.Open(string.Empty,SingletonTemplate<StringManager>.Instance.GetString("SHOP_ITEM_EXTEND_SUCCESS"),()=>{
                    return true;
                });
            }
        }
    }

    public void ClickBillingPointShopBtn(GameObject obj)
    {
        // Both sub-shop buttons close this menu first and switch state in the close callback. That
        // callback runs only after the slide-out has finished.
        CloseMenu(() =>
        {           
            ShopScene.Instance.SetState(ShopScene.STATE.MENU_BILLING_SHOP);
        }
        );
    }
    
    public void ClickItemShopBtn(GameObject obj)
    {
        CloseMenu(() =>
        {           
            ShopScene.Instance.SetState(ShopScene.STATE.MENU_ITEM_SHOP);
        }
        );
    }


}
