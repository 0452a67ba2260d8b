/*
 * Runs the raid team-selection panel. Awake wires up the back and battle buttons and a scroll view
 * of five team pages. The view starts at the saved main team and writes the centred page back as
 * the main team. SetTeamUI shows each team's summed unit cost against the player's cost limit and
 * records that limit. The battle button either starts a raid-point recovery flow when the points
 * are zero, or checks the main team's cost against the limit before asking RaidScene to begin the
 * boss battle. OpenMenu and CloseMenu slide the panel in and out, and disable all buttons until
 * the title slide finishes.
 */
using UnityEngine;
using SydeRel;

public class RaidTeamSelect : MonoBehaviour
{
    /// <summary>
    /// Both slide components are added in Awake, so OpenMenu and CloseMenu need Awake to have run
    /// first.
    /// </summary>
    private SlideFadeObject mTopSlideObj;
    private SlideFadeObject mMenuItemSlideObj;


	//----------------------------
	// コスト
	//----------------------------
	private int Cost;
	/// <summary>
	/// Set from the player's cost in SetTeamUI and read by ClickBattleBtn. It stays 0 if no player
	/// data was available.
	/// </summary>
	private uint CostLimit;

	private UIButtonOnClick mBattleBtn;

    private void Awake()
    {
        mTopSlideObj = FTBSUtility.FindObject(gameObject, "PageTitle").AddComponent<SlideFadeObject>();
        mMenuItemSlideObj = FTBSUtility.FindObject(gameObject, "MainRoot").AddComponent<SlideFadeObject>();
        FTBSUtility.SetUIPageTitle(gameObject, SingletonTemplate<StringManager>.Instance.GetString("RAID_TEAM_SELECT"), ClickBackBtn);

		// ボタンイベントのセット
		mBattleBtn = FTBSUtility.FindObject(gameObject, "BattleBtn").GetComponent<UIButtonOnClick>();
		mBattleBtn.onClickEvent = ClickBattleBtn;

		{
			GameObject obj = FTBSUtility.FindObject(gameObject, "ScrollView");
			ScrollView scrl_view = obj.GetComponent<ScrollView>();
			scrl_view.SetPrefab((GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_Top_ScrlItem.prefab", typeof(GameObject)));
			// The list has five team pages.
			scrl_view.SetScrollView(5);
			{
				// Starts on the saved main team. Centring a page stores its index as the new main
				// team.
				scrl_view.JumpIndex((int)SingletonTemplate<PlayerData>.Instance.MainTeamId);
				scrl_view.OnGridCenterStart = () =>
					{
						SingletonTemplate<PlayerData>.Instance.MainTeamId = (uint)scrl_view.CurrentIdx;
					};
			}
			// The pool index i is used both as the item index and as the team_info index.
			for (int i = 0; i < scrl_view.GetPoolSize(); ++i)
			{
				SetTeamUI(i, scrl_view);
			}
		}
	}
	private void SetTeamUI(int i, ScrollView scrl_view)
	{
		var player_data = SingletonTemplate<PlayerData>.Instance.GetData();
		GameObject item = scrl_view.GetItemObject(i);
		QuestScene.SetTeamUI(i, item, scrl_view.ItemNum);
		if (player_data != null)
		{
			// Cost is a shared field reset for each team. After Awake it holds only the last
			// pooled team's total.
			Cost = 0;
			var m_teamData = SingletonTemplate<PlayerData>.Instance.team_info[i];
			for (int j = 0; j < m_teamData.unit_uniqid.Length; j++)
			{
				var unit_info = SingletonTemplate<UnitDataManager>.Instance.unit_info[m_teamData.unit_uniqid[j]];
				if (unit_info == null)
				{
					UISprite charaNone = FTBSUtility.FindObject(item, UnitUI_Top_ScrlItemObjName.Get_CharaNone_X(j + 1)).GetComponent<UISprite>();
					charaNone.enabled = false;
				}
				else
				{
					var unit_data = UnitDataManager.CreateUnitData(unit_info);
					if (unit_data != null) { Cost += (int)unit_data.Cost; }
				}
			}
			UILabelCustom numLabel = FTBSUtility.FindObject(item, "Num").GetComponent<UILabelCustom>();
			// Shows the team's total against the limit, for example 12/30.
			numLabel.text = "" + Cost + "/" + player_data.mCost;
			CostLimit = player_data.mCost;
		}
	}

    public void OpenMenu(System.Action endAct = null)
    {
        gameObject.SetActive(true);

        // Buttons stay disabled until the title slide completes. The menu slide's callback is
        // empty, so only the title slide re-enables them.
        UIButtonOnClick.SetAllActive(false);
        mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
        {
            UIButtonOnClick.SetAllActive(true);
            endAct.Call();
        });
        mMenuItemSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () => { });
    }

    void CloseMenu(System.Action endAct = null)
    {
        UIButtonOnClick.SetAllActive(false);
        // The panel is hidden only after the title slide-out ends, and then endAct runs.
        mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () =>
        {
            gameObject.SetActive(false);
            UIButtonOnClick.SetAllActive(true);
            endAct.Call();
        });
        mMenuItemSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () => { });
    }

    void ClickBackBtn(GameObject clickObj)
    {
        // Returns to the boss info state once the panel has slid out.
        CloseMenu(() => { RaidScene.Instance.SetState(RaidScene.STATE.RAID_BOSS_INFO); });
    }
	void ClickBattleBtn(GameObject clickObj)
	{
		// With zero raid points no battle starts, and a recovery dialog opens instead.
		if (SingletonTemplate<PlayerData>.Instance.NowRaidPoint == 0)
		{
			// Two item ids are checked for possession to choose the dialog.
			uint raid_item_one = 100007;
			uint raid_item_all = 100008;

			bool raid_item_have_one = SingletonTemplate<ItemDataManager>.Instance.IsHave(raid_item_one);
			bool raid_item_have_all = SingletonTemplate<ItemDataManager>.Instance.IsHave(raid_item_all);
			if (raid_item_have_one || raid_item_have_all)
			{
				// When both items are owned, a three-button dialog offers either item or cancel.
				// Each item button sends the use request for that item's owned instance.
				if (raid_item_have_one && raid_item_have_all)
				{
					string item = string.Format(SingletonTemplate<StringManager>.Instance.GetString("RAID_USE_ITEM1"),
						SingletonTemplate<ItemDataManager>.Instance.GetItemData(raid_item_one).mName,
						SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(raid_item_one).inf.amount,
						SingletonTemplate<ItemDataManager>.Instance.GetItemData(raid_item_all).mName,
						SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(raid_item_all).inf.amount);
					SystemWindow sw = new SystemWindow();
					sw.Open(string.Empty, item, SingletonTemplate<StringManager>.Instance.GetString("RAID_USE_ITEM_ONE_BTN"), () =>
					{
						ulong item_uniq_id = SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(raid_item_one).inf.item_uniqid;
						RaidScene.Instance.send_item_use(item_uniq_id);
						return true;
					}, SingletonTemplate<StringManager>.Instance.GetString("RAID_USE_ITEM_ALL_BTN"), () =>
					{
						ulong item_uniq_id = SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(raid_item_all).inf.item_uniqid;
						RaidScene.Instance.send_item_use(item_uniq_id);
						return true;
					}, SingletonTemplate<StringManager>.Instance.GetString("COMMON_CANCEL"), () => { return true; });
				}
				else
				{
					// When exactly one item is owned, its name, amount and button text are chosen
					// by raid_item_have_one.
					string btn_txt = raid_item_have_one ? SingletonTemplate<StringManager>.Instance.GetString("RAID_USE_ITEM_ONE_BTN")
														: SingletonTemplate<StringManager>.Instance.GetString("RAID_USE_ITEM_ALL_BTN");
					string item = string.Format(SingletonTemplate<StringManager>.Instance.GetString("RAID_USE_ITEM2"),
						raid_item_have_one ? SingletonTemplate<ItemDataManager>.Instance.GetItemData(raid_item_one).mName
										   : SingletonTemplate<ItemDataManager>.Instance.GetItemData(raid_item_all).mName,
						raid_item_have_one ? SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(raid_item_one).inf.amount
										   : SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(raid_item_all).inf.amount);
					SystemWindow sw = new SystemWindow();
					sw.Open(string.Empty, item, btn_txt, () =>
						{
							ulong item_uniq_id = 0;
							if (raid_item_have_one)
							{
								item_uniq_id = SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(raid_item_one).inf.item_uniqid;
							}
							else
							{
								item_uniq_id = SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(raid_item_all).inf.item_uniqid;
							}
							RaidScene.Instance.send_item_use(item_uniq_id);
							return true;
						}, SingletonTemplate<StringManager>.Instance.GetString("COMMON_CANCEL"), () => { return true; });
				}
			}
			else
			{
				// With no items, the fallback is paid recovery. If MoneyType3 covers the price,
				// the dialog shows the price and OK sends the recovery request. If not, it shows
				// the error text and OK loads ShopScene.
				bool shop = false;
				MasterBillingUseData use_data = SingletonTemplate<LoadBillingUseData>.Instance.GetData(BILLING_USE_KIND.RAID_POINT_RECOVERY);

				string item = SingletonTemplate<StringManager>.Instance.GetString("RAID_POINT_RECOVERY_ERROR");
				if (SingletonTemplate<PlayerData>.Instance.MoneyType3 >= use_data.mAmount)
				{
					item = string.Format(SingletonTemplate<StringManager>.Instance.GetString("RAID_POINT_RECOVERY"), use_data.mAmount);
				}
				else
				{
					shop = true;
				}
				SystemWindow sw = new SystemWindow();
				sw.Open(string.Empty, item, () =>
				{
					if (shop)
					{
						AppManager.LoadLevel("ShopScene");
					}
					else
					{
						RaidScene.Instance.send_raid_point_recovery();
					}
					return true;
				}, () => { return true; });
			}
		}
		else
		{
			// コスト設定値と比較
			Cost = 0;

			// The main team's cost is computed again here, because the Cost field may hold a
			// different team's total from SetTeamUI.
			var m_teamData = SingletonTemplate<PlayerData>.Instance.team_info[SingletonTemplate<PlayerData>.Instance.MainTeamId];

			for (int j = 0; j < m_teamData.unit_uniqid.Length; j++)
			{
				var unit_info = SingletonTemplate<UnitDataManager>.Instance.unit_info[m_teamData.unit_uniqid[j]];
				if (unit_info != null)
				{
					var unit_data = UnitDataManager.CreateUnitData(unit_info);
					if (unit_data != null) { Cost += (int)unit_data.Cost; }
				}
			}

			// Compares the total with the limit recorded by SetTeamUI. A team over the limit gets
			// an error dialog and no battle request.
			if (Cost > CostLimit)
			{
				string item_2 = SingletonTemplate<StringManager>.Instance.GetString("RAID_UNIT_COST_OVER_ERROR");
				SystemWindow sw = new SystemWindow();
				sw.Open(string.Empty, item_2, () => { return true; });
				return;
			}
            else
			{
                // Starts the battle against the boss selected in RaidScene, using the current main
                // team.
                RaidScene.Instance.send_raid_boss_battle_begin(RaidScene.Instance.select_boss_uniq_id, SingletonTemplate<PlayerData>.Instance.MainTeamId );
			}
		}
	}
}
