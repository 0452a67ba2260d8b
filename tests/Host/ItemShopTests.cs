using System;
using System.Linq;
using GameServer;
using Host;
using UnityEngine;
using Xunit;

namespace HostTests
{
	/// <summary>Items, the shop, buying premium currency and the item shop (J32, J34, J35, J36), from the home screen's footer.</summary>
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

		static GameHost Items()
		{
			GameHost host = Home(a => {
				a.Items.Add(new Item { Uniqid = 9001, ItemId = 100001, Amount = 3 });
				a.Items.Add(new Item { Uniqid = 9002, ItemId = 200001, Amount = 5 });
				a.Items.Add(new Item { Uniqid = 9003, ItemId = 200600101, Amount = 1 });
			});
			host.Click("Button_Item");
			return host;
		}

		/// <summary>J32: a stamina potion from the special items, its popup clearing "new" first.</summary>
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

		/// <summary>J32: the magic book and evolve lists, then selling the sword for its price.</summary>
		[Fact]
		public void TheListsShowTheItemsAndSellingPaysTheirPrice()
		{
			using (GameHost host = Items()) {
				host.Click("ItemButton1");
				host.Frames(20);
				Assert.Contains("1/50", GameHost.Screen());
				host.Click("BackBtn");
				host.Click("ItemButton3");
				host.Frames(20);
				Assert.Contains("Spirit Crystal", GameHost.Screen());
				host.Click("BackBtn");
				host.Click("ItemButton4");
				host.Click("Icon_1");
				host.Click("BtnOK");
				Assert.True(host.Until("window/ptn2/button1"));
				Assert.Contains("Sell the selected items? Coins:50", GameHost.Screen());
				host.Click("window/ptn2/button1");
				host.Frames(30);
				Account a = Play.Player(host);
				Assert.DoesNotContain(a.Items, i => i.ItemId == 200600101);
				Assert.Equal(50u, a.Player.Money[Player.MONEY_FREE]);
				Assert.Equal(50u, PlayerData.Instance.MoneyType1);
				Assert.False(ItemDataManager.Instance.item_info.ContainsKey(9003));
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
