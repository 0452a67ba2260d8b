using System;
using System.Linq;
using GameServer;
using Host;
using UnityEngine;
using Xunit;

namespace HostTests
{
	/// <summary>The present box, friends, missions and achievements (J37-J40), from the home screen.</summary>
	[Collection("Engine")]
	public class SocialTests
	{
		/// <summary>The home screen with presents in the box (an item set first), then the present box.</summary>
		static GameHost Presents(Action<Account> prepare, params Present[] presents)
		{
			GameHost host = ItemShopTests.Home(a => {
				a.Presents.AddRange(presents);
				prepare(a);
			});
			host.Click("Button_present");
			host.Until("EntryButton");
			return host;
		}

		static Present Gift(ulong uniqid, int kind, ulong id, uint amount, string subject)
		{
			return new Present { Uniqid = uniqid, Kind = kind, Id = id, Amount = amount, Subject = subject };
		}

		static readonly Present[] sBox = {
			Gift(8001, 2, 100001, 2, "Potions for you"), Gift(8002, 3, 0, 1000, "Coins for you"), Gift(8003, 1, 100100002, 1, "A new ally"),
		};

		/// <summary>J37: the list, one present received, then the rest at once (coins and a unit).</summary>
		[Fact]
		public void PresentsAreReceivedOneAndAll()
		{
			using (GameHost host = Presents(a => { }, sBox)) {
				Account a = Play.Player(host);
				Assert.Contains("Potions for you", GameHost.Screen());
				Assert.Contains("×　1000", GameHost.Screen());
				host.Click("EntryButton");
				host.Frames(30);
				Assert.Equal(2u, a.Items.Single(i => i.ItemId == 100001).Amount);
				Assert.DoesNotContain("Potions for you", GameHost.Screen());
				host.Click("AllReceiveButton");
				host.Click("Btn_1");
				host.Frames(60);
				Assert.Empty(a.Presents);
				Assert.Equal(1000u, a.Player.Money[Player.MONEY_FREE]);
				Assert.Equal(1000u, PlayerData.Instance.MoneyType1);
				Assert.Equal(2, a.Units.Count(u => u.UnitId == 100100002));
				Assert.Equal(4, UnitDataManager.Instance.GetHaveNum());
				Assert.DoesNotContain("Coins for you", GameHost.Screen());
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void AFullItemBoxShowsTheGamesMessageAndKeepsThePresent()
		{
			using (GameHost host = Presents(a => a.Player.MaxItem = 0, sBox)) {
				host.Click("EntryButton");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("Your item box is full. Make room to receive this present.", GameHost.Screen());
				Assert.Equal(3, Play.Player(host).Presents.Count);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>J37's delete: a present that would pass the item's stack cap may be deleted from the box.</summary>
		[Fact]
		public void APresentPastTheStackCapIsDeletedOnRequest()
		{
			using (GameHost host = Presents(a => a.Items.Add(new Item { Uniqid = 9001, ItemId = 100001, Amount = 9999 }), sBox)) {
				host.Click("EntryButton");
				Assert.True(host.Until("window/ptn2/button1"));
				Assert.Contains("Delete the present?", GameHost.Screen());
				host.Click("window/ptn2/button1");
				host.Frames(30);
				Account a = Play.Player(host);
				Assert.Equal(new ulong[] { 8002, 8003 }, a.Presents.Select(p => p.Uniqid));
				Assert.Equal(9999u, a.Items.Single().Amount);
				Assert.DoesNotContain("Potions for you", GameHost.Screen());
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
