using System;
using System.Linq;
using GameServer;
using Host;
using UnityEngine;
using Xunit;

namespace HostTests
{
	/// <summary>Items, the shop, buying premium currency and the item shop, from the home screen's footer.</summary>
	[Collection("Engine")]
	public class ItemShopTests
	{
		/// <summary>The returning player, prepared on the server before the login, on the home screen.</summary>
		internal static GameHost Home(Action<Account> prepare)
		{
			GameHost host = Play.Returning();
			prepare(Play.Player(host));
			host.Click("title_bg_sprite");
			host.Until("QuestScene", 1500);
			for (int i = 0; i < 600 && QuestScene.Instance?.GetQuestState() != QuestScene.QUEST_STATE.HUB_SELECT; i++) {
				host.Frames(1);
			}
			return host;
		}

		static Item Potion(Account a)
		{
			return a.Items.FirstOrDefault(i => i.ItemId == 100001);
		}

		static GameHost Items(Action<Account> prepare = null)
		{
			GameHost host = Home(a => {
				a.Items.Add(new Item { Uniqid = 9001, ItemId = 100001, Amount = 3 });
				a.Items.Add(new Item { Uniqid = 9002, ItemId = 200001, Amount = 5 });
				a.Items.Add(new Item { Uniqid = 9003, ItemId = 200600101, Amount = 1 });
				prepare?.Invoke(a);
			});
			host.Click("Button_Item");
			return host;
		}

		/// <summary>A stamina potion from the special items, its popup clearing "new" first.</summary>
		[Fact]
		public void APotionFromTheSpecialItemsRestoresStamina()
		{
			using (GameHost host = Items()) {
				Account a = Play.Player(host);
				a.Player.Stamina = 5;
				a.Player.StaminaUpdateTime = Game.Now;
				host.Click("ItemButton2");
				host.Click("Icon_1");
				Assert.True(host.Until("BtnYes"));
				Assert.Contains("Restores 50 stamina.", GameHost.Screen());
				host.Click("BtnYes");
				host.Frames(30);
				Assert.Equal(0, Potion(a).IsNew);
				Assert.Equal(2u, Potion(a).Amount);
				Assert.Equal(20u, a.Player.Stamina);
				Assert.Equal(20u, PlayerData.Instance.NowStamina);
				Assert.Equal(2u, ItemDataManager.Instance.item_info[9001].amount);
				Assert.Contains("x2", GameHost.Screen());
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void APotionAtFullStaminaShowsTheGamesMessageAndStays()
		{
			using (GameHost host = Items()) {
				host.Click("ItemButton2");
				host.Click("Icon_1");
				host.Click("BtnYes");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("Stamina is already full.", GameHost.Screen());
				Assert.Equal(3u, Potion(Play.Player(host)).Amount);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The magic book list, the evolve materials and the event materials' list, then selling the sword the leader wears
		/// for its price, with the game's warning; the sale takes it off the leader first. An item the client's master lacks is left out.</summary>
		[Fact]
		public void TheListsShowTheItemsAndSellingPaysTheirPrice()
		{
			using (GameHost host = Items(a => {
				Unit leader = Game.LeaderOf(a);
				leader.Equip = a.Items.Single(i => i.Uniqid == 9003);
				leader.Equip.EquipUnit = leader.Uniqid;
				a.Items.Add(new Item { Uniqid = 9004, ItemId = 999999, Amount = 1 });
			})) {
				host.Click("ItemButton1");
				host.Frames(20);
				Assert.Contains("1/50", GameHost.Screen());
				host.Click("BackBtn");
				host.Click("ItemButton3");
				host.Frames(20);
				Assert.Contains("Spirit Crystal", GameHost.Screen());
				host.Click("btn2");
				Assert.True(host.Until("btn1"));
				host.Click("BackBtn");
				host.Click("ItemButton4");
				host.Click("Icon_1");
				host.Click("BtnOK");
				Assert.True(host.Until("window/ptn2/button1"));
				Assert.Contains("Sell the selected items? Coins:50 Equipped items will be taken off their units.", GameHost.Screen());
				host.Click("window/ptn2/button1");
				host.Frames(30);
				Account a = Play.Player(host);
				Assert.Null(Game.LeaderOf(a).Equip);
				Assert.Empty(UnitDataManager.Instance.unit_info[Game.LeaderOf(a).Uniqid].equip);
				Assert.DoesNotContain(a.Items, i => i.ItemId == 200600101);
				Assert.Equal(50u, a.Player.Money[Player.MONEY_FREE]);
				Assert.Equal(50u, PlayerData.Instance.MoneyType1);
				Assert.False(ItemDataManager.Instance.item_info.ContainsKey(9003));
				Assert.Empty(host.Exceptions);
			}
		}

		static GameHost Shop(uint stones, uint stamina = 20)
		{
			GameHost host = Home(a => {
				a.Player.Money[Player.MONEY_BILLING] = stones;
				a.Player.Stamina = stamina;
				a.Player.StaminaUpdateTime = Game.Now;
			});
			host.Click("Button_Shop");
			host.Until("Item0");
			return host;
		}

		/// <summary>The lineup, a stamina refill and a unit box expansion, each for a stone.</summary>
		[Fact]
		public void TheShopRefillsStaminaAndExpandsTheUnitBoxForStones()
		{
			using (GameHost host = Shop(10, 5)) {
				Account a = Play.Player(host);
				Assert.Contains("Stamina Refill", GameHost.Screen());
				host.Click("Item0");
				Assert.True(host.Until("window/ptn2/button1"));
				Assert.Contains("Refill your stamina for 1 Magic Stones?", GameHost.Screen());
				host.Click("window/ptn2/button1");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("Your stamina has been refilled.", GameHost.Screen());
				host.Click("window/ptn1/button1");
				Assert.Equal(20u, PlayerData.Instance.NowStamina);
				uint maxUnit = a.Player.MaxUnit;
				host.Click("Item1");
				host.Click("window/ptn2/button1");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("The unit box has been expanded.", GameHost.Screen());
				Assert.Equal(maxUnit + 5, a.Player.MaxUnit);
				Assert.Equal(maxUnit + 5, PlayerData.Instance.MaxUnit);
				Assert.Equal(8u, a.Player.Money[Player.MONEY_BILLING]);
				Assert.Equal(8u, PlayerData.Instance.MoneyType3);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void FullStaminaAndTooFewStonesShowTheGamesMessages()
		{
			using (GameHost host = Shop(0)) {
				host.Click("Item0");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("Your stamina is already full.", GameHost.Screen());
				host.Click("window/ptn1/button1");
				host.Click("Item1");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("You do not have enough Magic Stones.", GameHost.Screen());
				host.Click("window/ptn1/button1");
				host.Click("Item4");
				host.Click("EntryButton");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("You do not have enough Magic Stones.", GameHost.Screen());
				Assert.Empty(Play.Player(host).Items);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The item shop's lineup, a potion bought for two stones, its limit counting down.</summary>
		[Fact]
		public void TheItemShopSellsAPotionForStones()
		{
			using (GameHost host = Shop(10)) {
				host.Click("Item4");
				Assert.True(host.Until("EntryButton"));
				Assert.Contains("3 left", GameHost.Screen());
				host.Click("EntryButton");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("You bought Stamina Potion.", GameHost.Screen());
				host.Frames(10);
				Assert.Contains("2 left", GameHost.Screen());
				Account a = Play.Player(host);
				Assert.Equal(8u, a.Player.Money[Player.MONEY_BILLING]);
				Assert.Equal(1u, Potion(a).Amount);
				Assert.True(ItemDataManager.Instance.item_info.ContainsKey(Potion(a).Uniqid));
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>Buying, up to the store: the birth year (the year list swiped on first the given times) and month, then the products; picks the first.</summary>
		static void AgeGateAndBuy(GameHost host, int swipes = 0, int year = 70)
		{
			host.Click("Item3");
			host.Frames(30);
			for (int i = 0; i < swipes; i++) {
				host.Run("drag 500 480 400 480 300 480 200 480 100 480");
			}
			host.Click("RootBillingLimitScrollViewYear/ScrollView/Grid/" + year);
			host.Click("RootBillingLimitScrollViewMonth/ScrollView/Grid/0");
			host.Click("EntryButton");
			host.Click("EntryConButton");
			host.Until("ShopUI_BillingPoint(Clone)/ScrollView/Grid/0/EntryButton");
			host.Click("ShopUI_BillingPoint(Clone)/ScrollView/Grid/0/EntryButton");
		}

		/// <summary>Buying on the billing stand-in, which answers unpaid: the age gate is kept, the purchase fails with the game's message.</summary>
		[Fact]
		public void AnUnpaidPurchaseEndsInTheGamesFailureMessage()
		{
			using (GameHost host = Shop(0)) {
				AgeGateAndBuy(host);
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("The purchase was not made.", GameHost.Screen());
				Account a = Play.Player(host);
				Assert.Equal((DateTime.Now.Year - 29) + "-01", a.BirthYearMonth);
				Assert.Equal(a.BirthYearMonth, PlayerData.Instance.BirthYearMonth);
				Assert.Equal(0u, a.Player.Money[Player.MONEY_BILLING]);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>Buying with the test paying on the billing stand-in (MarkPaid) and the server taking the payment: the deposit credits the stones, as paid ones.</summary>
		[Fact]
		public void APaidPurchaseIsDepositedAsStones()
		{
			using (GameHost host = Shop(0)) {
				Android.BillingHelper.MarkPaid("stone_pack_001");
				Play.Player(host).BillingPaid = true;
				AgeGateAndBuy(host);
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("The purchase is complete.", GameHost.Screen());
				Account a = Play.Player(host);
				Assert.Equal(1u, a.Player.Money[Player.MONEY_BILLING]);
				Assert.Equal(1u, a.Player.PaidStones);
				Assert.Equal(1u, PlayerData.Instance.MoneyType3);
				Assert.Equal(120u, a.ChargeMoney);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>A player of 13 (the year swiped to in the age gate) who spent 4900 yen this month may not pay 120 more (result 54): the buy-error dialog shows the month's spending.</summary>
		[Fact]
		public void TheMonthlyLimitShowsTheBuyErrorWithThisMonthsSpending()
		{
			using (GameHost host = Home(a => {
				a.ChargeMoney = 4900;
				a.ChargeMonth = DateTime.UtcNow.ToString("yyyy-MM");
			})) {
				host.Click("Button_Shop");
				AgeGateAndBuy(host, 4, 86);
				Assert.True(host.Until("BillingMoneyLabel"));
				host.Frames(10);
				Assert.Contains("Spent this month (yen):4900", GameHost.Screen());
				Assert.Equal((DateTime.Now.Year - 13) + "-01", Play.Player(host).BirthYearMonth);
				Assert.Empty(Play.Player(host).BillingTrans);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The purchase's restore at login: a purchase the store paid but the server never took (its trans id saved, its receipt cached) is deposited before the game starts.</summary>
		[Fact]
		public void ALeftOverPurchaseIsDepositedAtLogin()
		{
			using (GameHost host = Play.Returning()) {
				Account a = Play.Player(host);
				a.BirthYearMonth = "1990-01";
				a.BillingTrans[7] = "stone_pack_006";
				a.BillingPaid = true;
				GameSaveData.GetBillingData().billing_trans_id = "7";
				GameSaveData.SaveBillingData();
				string key = (string)typeof(BillingLibrary.BillingAndroid).GetField("RECEIPT_KEY", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
				Talvorix.Application.Cache.ApplicationCache.Save(key, "{\"purchaseInfo\":\"{\\\"productId\\\":\\\"stone_pack_006\\\"}\",\"signature\":\"\"}");
				host.Click("title_bg_sprite");
				Assert.True(host.Until("window/ptn1/button1", 600));
				Assert.Contains("An unfinished purchase has been completed.", GameHost.Screen());
				Assert.Equal(6u, a.Player.Money[Player.MONEY_BILLING]);
				Assert.Equal(string.Empty, GameSaveData.GetBillingData().billing_trans_id);
				host.Click("window/ptn1/button1");
				Assert.True(host.Until("QuestScene", 1500));
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
