/*
 * Team-select screen for an MPF battle. The player scrolls through teams, sees each team's unit
 * cost against a cost limit along with the week's boss, and starts the battle. Awake wires the
 * back and battle buttons and fills the scroll view, and scrolling writes the centred index into
 * PlayerData.MainTeamId, which ClickBattleBtn reads. OpenMenu and CloseMenu slide the title and
 * main panel and lock all buttons while they move. ClickBattleBtn checks the chosen team in a
 * fixed order (a repeated unit group, zero magic points, then cost) and sends the battle request
 * only when all three checks pass; MPFScene handles the replies.
 */
using UnityEngine;
using System;

using SydeRel;
using LordaNia;

public class MPFTeamSelect : MonoBehaviour
{
    /// <summary>
    /// Added in Awake on PageTitle and MainRoot, the same objects MPFScene's UIFrameIn and
    /// UIFrameOut search by name.
    /// </summary>
    SlideFadeObject mTopSlideObj;
    SlideFadeObject mMenuItemSlideObj;

    /// <summary>
    /// A shared running total. SetTeamUI resets it for each team, and ClickBattleBtn recomputes it
    /// for the main team before its cost check.
    /// </summary>
    int				Cost = 0;
    /// <summary>
    /// Cost limit taken from the last SetTeamUI call whose player data was not null. ClickBattleBtn
    /// compares Cost against it.
    /// </summary>
    uint			CostLimit = 0;
    UIButtonOnClick	mBattleBtn		= null;

    void Awake()
    {
    	mTopSlideObj     = FTBSUtility.FindObject(this.gameObject, "PageTitle").AddComponent<SlideFadeObject>();
    	mMenuItemSlideObj = FTBSUtility.FindObject(this.gameObject, "MainRoot").AddComponent<SlideFadeObject>();
    	
    	FTBSUtility.SetUIPageTitle(this.gameObject, SingletonTemplate<StringManager>.Instance.GetString("MPF_PAGE_TITLE_TEAM_SELECT"), ClickBackBtn);
    	
    	mBattleBtn = FTBSUtility.FindObject(this.gameObject, "BattleBtn").GetComponent<UIButtonOnClick>();
    	mBattleBtn.onClickEvent = ClickBattleBtn;
    	
    	GameObject scrl_view_obj = FTBSUtility.FindObject(this.gameObject, "ScrollView");
    	ScrollView scrl_view 	 = scrl_view_obj.GetComponent<ScrollView>();
    	scrl_view.SetPrefab((GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_Top_ScrlItem.prefab", typeof(GameObject)));
    	scrl_view.SetScrollView(5);
    	// Starts the scroll on the current main team, so the centred item matches MainTeamId.
    	scrl_view.JumpIndex((int)SingletonTemplate<PlayerData>.Instance.MainTeamId);
    	// Whenever a new item is centred, its index becomes MainTeamId. The battle uses whatever
    	// team is centred when the button is pressed.
    	scrl_view.OnGridCenterStart = () => {
    		SingletonTemplate<PlayerData>.Instance.MainTeamId = (uint)scrl_view.CurrentIdx;
    	};
    	// Fills each pooled scroll item once, at startup.
    	for(int i = 0; i < scrl_view.GetPoolSize(); i++)
    		SetTeamUI(i, scrl_view);
    }

    /// <summary>
    /// Fills scroll item i with team i, using QuestScene's shared layout, then writes that team's
    /// cost label.
    /// </summary>
    void SetTeamUI(int i, ScrollView scrl_view)
    {
        PlayerData.MasterPlayerExpData data = SingletonTemplate<PlayerData>.Instance.GetData();

    	GameObject suji = scrl_view.GetItemObject(i);
    	
    	QuestScene.SetTeamUI(i, suji, scrl_view.ItemNum, null);
        
        // With null player data, only the shared layout is applied, and the cost label and
        // CostLimit are left untouched.
        if (data != null)
        {
            Cost = 0;
            var info = SingletonTemplate<PlayerData>.Instance.team_info[i];
            for (int j = 0; j < info.unit_uniqid.Length; ++j)
            {
                var unit_info = SingletonTemplate<UnitDataManager>.Instance.unit_info[info.unit_uniqid[j]];
                // Empty slot: its placeholder sprite is hidden and it adds no cost. Slot j maps to
                // placeholder index j + 1.
                if (unit_info == null)
                {
                    UISprite sprite = FTBSUtility.FindObject(suji, UnitUI_Top_ScrlItemObjName.Get_CharaNone_X(j + 1)).GetComponent<UISprite>();
                    sprite.enabled = false;
                    continue;
                }

                var unit_data = UnitDataManager.CreateUnitData(unit_info);
                if (unit_data != null)
                {
                    Cost += unit_data.Cost;
                }
            }

            UILabelCustom num = FTBSUtility.FindObject(suji, "Num").GetComponent<UILabelCustom>();
            // Costs of 10, 12 and 8 against a limit of 40 show as "30/40".
            num.text = string.Empty + Cost + "/" + data.mCost;
            CostLimit = data.mCost;
        }
    }

    void SetBossImage() {
		GameObject img = null;
    	img = FTBSUtility.FindObject(this.gameObject, "BossSprite");
    	// activeSelf reflects the flag set on the line above, so the block below runs.
    	img.SetActive(true);
		if(img.activeSelf) 
		{
            UITexture uitex = img.GetComponent<UITexture>();
            // Cleared first so that an earlier texture is not shown while the asynchronous load
            // runs. The callback sets the new one when it arrives.
            uitex.mainTexture = null;

            // The week's enemy_id is turned into a plain decimal string to look up the enemy data.
            MasterEnemyData data = SingletonTemplate<EnemyDataManager>.Instance.GetEnemyData(SingletonTemplate<MPFManager>.Instance.MPFWeekInfo.enemy_id.ToString("D"));
            string path = "AssetBundleData/Common/Async/Home/Textures/CutIn/" + data.mBossImgName + ".png";
            CSingletonMonoBehaviour<AssetLoadManager>.Instance.GetResourceFromAssetbundle(path, typeof(Texture), delegate(UnityEngine.Object obj) {
                uitex.mainTexture = (UnityEngine.Texture)obj;
            });

            GameObject element_obj = FTBSUtility.FindObject(img, "BossElement");
            UISprite element_spr = element_obj.GetComponent<UISprite>();

            string element_str = string.Empty;
            // Element types not listed here leave the sprite name empty.
            switch( data.mElementType )
            {
                case ELEMENT_TYPE.MOON:
                    element_str = "States_icon_2";
                    break;
                case ELEMENT_TYPE.SUN:
                    element_str = "States_icon_1";
                    break;
                case ELEMENT_TYPE.STAR:
                    element_str = "States_icon_3";
                    break;
                case ELEMENT_TYPE.EARTH:
                    element_str = "States_icon_4";
                    break;
            }

            element_spr.spriteName = element_str;
		}
    }
    
    /// <summary>
    /// Shows the menu and rebuilds the boss image from the current MPFWeekInfo on every open.
    /// Buttons stay locked until the title slide ends, and then endAct runs.
    /// </summary>
    public void OpenMenu(Action endAct = null)
    {
        this.gameObject.SetActive(true);
        
        UIButtonOnClick.SetAllActive(false);
        
        SetBossImage();
        
        mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f,
            delegate
            {
                UIButtonOnClick.SetAllActive(true);
                if (endAct != null) endAct();
            }
        );
        mMenuItemSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0f,
            delegate
            {
            }
        );
    }
    /// <summary>
    /// Slides both panels out in the opposite directions. The object is hidden and the buttons
    /// unlocked only when the title slide ends, and then endAct runs.
    /// </summary>
    void CloseMenu(Action endAct = null)
    {
        UIButtonOnClick.SetAllActive(false);
        
        mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0f,
            delegate
            {
                this.gameObject.SetActive(false);
	            UIButtonOnClick.SetAllActive(true);
                if (endAct != null) endAct();
            }
        );
        mMenuItemSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f,
            delegate
            {
            }
        );


    }
    void ClickBackBtn(GameObject clickObj)
    {
        // The state change is passed as the close callback, so the top screen opens only after
        // this menu has slid out and been hidden.
        CloseMenu(delegate { MPFScene.Instance.SetState(MPFScene.STATE.DISP_TOP); });
    }
    void ClickBattleBtn(GameObject clickObj){
        // Stays true unless two slots of the main team share a unit group. When it is false, the
        // error window is shown.
        bool IsError1 = true;
        CGameClientProtocol.TeamInfo info = SingletonTemplate<PlayerData>.Instance.team_info[SingletonTemplate<PlayerData>.Instance.MainTeamId];
        Cost = 0;
        // Every pair of filled slots is compared, and slots with no unit info are skipped.
        // Although j starts at 1, each pair involving slot 0 is still checked when i is 0.
        for (int i = 0; i < info.unit_uniqid.Length; ++i)
        {
            for (int j = 1; j < info.unit_uniqid.Length; ++j)
            {
                if (i == j) continue;

                CGameClientProtocol.UnitInfo unit_info1 = SingletonTemplate<UnitDataManager>.Instance.unit_info[info.unit_uniqid[i]];
                if (unit_info1 == null) continue;
                // Integer division drops the last two digits: unit_id 10203 and 10207 both give
                // 102, so the team is rejected.
                uint unit_calendar_id1 = unit_info1.unit_id / 100;

                CGameClientProtocol.UnitInfo unit_info2 = SingletonTemplate<UnitDataManager>.Instance.unit_info[info.unit_uniqid[j]];
                if (unit_info2 == null) continue;
                uint unit_calendar_id2 = unit_info2.unit_id / 100;

                if (unit_calendar_id1 == unit_calendar_id2)
                {
                    IsError1 = false;
                }
            }
            
            // The team cost is summed in the same pass, once for each filled slot.
            var unit_info = SingletonTemplate<UnitDataManager>.Instance.unit_info[info.unit_uniqid[i]];
            if (unit_info != null)
            {
                var unit_data = UnitDataManager.CreateUnitData(unit_info);
                if (unit_data != null)
                {
                    Cost += unit_data.Cost;
                }
            }
        }


        if (IsError1 == false)
        {
            string text = SingletonTemplate<StringManager>.Instance.GetString("MPF_UNIT_ERROR");

            SystemWindow window = new SystemWindow();
            window.Open(string.Empty, text, delegate { return true; });
            return;
        }
		// At zero magic points the player is offered recovery, by item if one is held and
		// otherwise by paid recovery. Either way the method returns without starting the battle,
		// so the button has to be pressed again afterwards.
		if (SingletonTemplate<MPFManager>.Instance.NowMagicPoint == 0) {

            uint magic_item_one = 100014;
            uint magic_item_all = 100015;
            
            bool magic_item_have_one = SingletonTemplate<ItemDataManager>.Instance.IsHave(magic_item_one);
            bool magic_item_have_all = SingletonTemplate<ItemDataManager>.Instance.IsHave(magic_item_all);

            if(magic_item_have_one || magic_item_have_all) {

                // Both items held: the window has three buttons, one per item and a cancel.
                // MPFScene.recv_item_use_r handles the item-use reply.
                if(magic_item_have_one && magic_item_have_all) {

                    string text = string.Format( SingletonTemplate<StringManager>.Instance.GetString("MPF_USE_ITEM1"),
                            SingletonTemplate<ItemDataManager>.Instance.GetItemData(magic_item_one).mName,
                            SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(magic_item_one).inf.amount,
                            SingletonTemplate<ItemDataManager>.Instance.GetItemData(magic_item_all).mName,
                            SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(magic_item_all).inf.amount);

                    SystemWindow window = new SystemWindow();
                    window.Open(string.Empty, text,
                        SingletonTemplate<StringManager>.Instance.GetString("MPF_USE_ITEM_ONE_BTN"),
                        delegate {
                            ulong item_uniqid = SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(magic_item_one).inf.item_uniqid;
                            MPFScene.Instance.send_item_use(item_uniqid);
                            return true;
                        }
                         ,
                           SingletonTemplate<StringManager>.Instance.GetString("MPF_USE_ITEM_ALL_BTN"),
                        delegate {
                            ulong item_uniqid = SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(magic_item_all).inf.item_uniqid;
                            MPFScene.Instance.send_item_use(item_uniqid);
                            return true;
                        },
                        SingletonTemplate<StringManager>.Instance.GetString("COMMON_CANCEL"),
						delegate {
                            return true; }
						);

                }
                else {

                    // Only one item held: the button text, the message and the used item all
                    // follow magic_item_have_one.
                    string btn_text = magic_item_have_one ? SingletonTemplate<StringManager>.Instance.GetString("MPF_USE_ITEM_ONE_BTN"):
                                                                SingletonTemplate<StringManager>.Instance.GetString("MPF_USE_ITEM_ALL_BTN");

                    string text = string.Format( SingletonTemplate<StringManager>.Instance.GetString("MPF_USE_ITEM2"),
                            magic_item_have_one ? SingletonTemplate<ItemDataManager>.Instance.GetItemData(magic_item_one).mName : SingletonTemplate<ItemDataManager>.Instance.GetItemData(magic_item_all).mName,
                            magic_item_have_one ? SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(magic_item_one).inf.amount  : SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(magic_item_all).inf.amount);

                    SystemWindow window = new SystemWindow();
					window.Open(string.Empty, text, btn_text,
						delegate {
							ulong use_item_uniqid = 0;

                            if(magic_item_have_one) {
                                use_item_uniqid = SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(magic_item_one).inf.item_uniqid;
                            }
                            else {
                                use_item_uniqid = SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(magic_item_all).inf.item_uniqid;
                            }

							MPFScene.Instance.send_item_use(use_item_uniqid);
							return true; 
						},
						SingletonTemplate<StringManager>.Instance.GetString("COMMON_CANCEL"),
						delegate {
							return true; 
						}
                    );
                }
            }
			else {
                // shop becomes true when the currency is below the recovery price. In that case
                // the first button goes to ShopScene instead of sending a request.
                bool shop = false;

				MasterBillingUseData data = SingletonTemplate<LoadBillingUseData>.Instance.GetData(BILLING_USE_KIND.MAGIC_POINT_RECOVERY);

				string text = SingletonTemplate<StringManager>.Instance.GetString("MAGIC_POINT_RECOVERY_ERROR");
				// With a price of 5, a balance of 5 gets the confirmation text and a balance of 4
				// gets the error text.
				if (SingletonTemplate<PlayerData>.Instance.MoneyType3 >= data.mAmount) {
					text = string.Format(SingletonTemplate<StringManager>.Instance.GetString("MAGIC_POINT_RECOVERY"), data.mAmount);
				}
                else {
                    shop = true;
                }

				SystemWindow window = new SystemWindow();
				window.Open(string.Empty, text, 
                    delegate {
                        if(shop) {
                            AppManager.LoadLevel("ShopScene");
                        }
                        else{
                        // The reply is handled by MPFScene.recv_magic_point_recovery_r.
                        MPFScene.Instance.send_magic_point_recovery();
					}
					        return true; 
				        },
                    delegate { return true; }
                    );
            }
			return;
		}

        // Cost is checked last. A total of 45 against a CostLimit of 40 shows the error and blocks
        // the battle.
        if (Cost > CostLimit)
        {
            string text = SingletonTemplate<StringManager>.Instance.GetString("MPF_UNIT_COST_OVER_ERROR");

            SystemWindow window = new SystemWindow();
            window.Open(string.Empty, text, delegate { return true; });
            return;
        }

        // MPFScene.recv_mpf_battle_begin_r handles the reply and changes to the battle only on
        // success.
        MPFScene.Instance.send_mpf_battle_begin(SingletonTemplate<MPFManager>.Instance.MPFInfo.event_id, SingletonTemplate<PlayerData>.Instance.MainTeamId);
    }




}
