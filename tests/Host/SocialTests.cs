using System;
using System.Linq;
using GameServer;
using Host;
using UnityEngine;
using Xunit;

namespace HostTests
{
	/// <summary>The present box, friends, missions and achievements, from the home screen.</summary>
	[Collection("Engine")]
	public class SocialTests
	{
		/// <summary>Another player on the server, made through its own functions: a session, an account and a named player with a starter unit.</summary>
		internal static Account Other(GameHost host, string name)
		{
			Game game = host.Server.Game;
			string uuid = Guid.NewGuid().ToString();
			Play.NewPlayer(game, uuid, name, 2);
			return game.FindAccount(uuid);
		}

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

		/// <summary>The list, one present received, then the rest at once (coins and a unit).</summary>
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

		/// <summary>A present that would pass the item's stack cap may be deleted from the box.</summary>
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

		/// <summary>The home screen with other players: Aria a friend, Bram asking to be one, Cleo a stranger; then the friend menu.</summary>
		static GameHost Friends(out Account me, out Account aria, out Account bram, out Account cleo)
		{
			GameHost host = ItemShopTests.Home(a => { });
			me = Play.Player(host);
			aria = Other(host, "Aria");
			bram = Other(host, "Bram");
			cleo = Other(host, "Cleo");
			me.Friends[aria] = Game.FRIEND_FRIEND;
			aria.Friends[me] = Game.FRIEND_FRIEND;
			me.Friends[bram] = Game.FRIEND_RECEIVE;
			bram.Friends[me] = Game.FRIEND_REQUEST;
			host.Click("Button_Community");
			host.Until("ItemFriendList");
			return host;
		}

		/// <summary>The friend list; a favorite can't be removed until unmarked, then the friend is removed and the request received is kept.</summary>
		[Fact]
		public void FriendsAreMarkedFavoriteAndRemoved()
		{
			using (GameHost host = Friends(out Account me, out Account aria, out Account bram, out Account cleo)) {
				host.Click("ItemFriendList");
				Assert.True(host.Until("FavoriteBtn"));
				Assert.Contains("Aria", GameHost.Screen());
				host.Click("FavoriteBtn");
				host.Frames(10);
				Assert.Contains(aria, me.FavoriteFriends);
				host.Click("DeleteBtn");
				host.Frames(10);
				Assert.Null(GameHost.Find("window/ptn2/button1"));
				host.Click("FavoriteBtn");
				host.Frames(10);
				Assert.Empty(me.FavoriteFriends);
				host.Click("DeleteBtn");
				Assert.True(host.Until("window/ptn2/button1"));
				Assert.Contains("Remove this player from your friends?", GameHost.Screen());
				host.Click("window/ptn2/button1");
				host.Frames(30);
				Assert.False(me.Friends.ContainsKey(aria));
				Assert.False(aria.Friends.ContainsKey(me));
				Assert.DoesNotContain("Aria", GameHost.Screen());
				Assert.Equal("Bram", FriendManager.Instance.GetFriendReceiveList().Single().player_summary_info.player_name);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>A request received is accepted and joins the friend kept; one that came later is rejected, the friends kept.</summary>
		[Fact]
		public void RequestsReceivedAreAcceptedOrRejected()
		{
			using (GameHost host = Friends(out Account me, out Account aria, out Account bram, out Account cleo)) {
				me.Friends[cleo] = Game.FRIEND_RECEIVE;
				cleo.Friends[me] = Game.FRIEND_REQUEST;
				host.Click("ItemFrendRequest");
				Assert.True(host.Until("FriendRequest/RequestBtn"));
				Assert.Contains("Bram", GameHost.Screen());
				host.Click("FriendRequest/RequestBtn");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("You are now friends.", GameHost.Screen());
				Assert.Equal(Game.FRIEND_FRIEND, me.Friends[bram]);
				Assert.Equal(Game.FRIEND_FRIEND, bram.Friends[me]);
				host.Click("window/ptn1/button1");
				Assert.Contains("Friends 2/" + me.Player.MaxFriend, GameHost.Screen());
				Assert.Equal(new[] { "Aria", "Bram" }, FriendManager.Instance.GetFriendList().Select(f => f.player_summary_info.player_name));
				host.Click("FriendRequest/RequestRejectBtn");
				host.Frames(30);
				Assert.False(me.Friends.ContainsKey(cleo));
				Assert.False(cleo.Friends.ContainsKey(me));
				Assert.DoesNotContain("Cleo", GameHost.Screen());
				Assert.Equal(2, FriendManager.Instance.GetFriendList().Count);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The recommended players, a request sent to one; a name nobody has shows the game's message; a search by ID finds the player.</summary>
		[Fact]
		public void SearchesFindPlayersAndARequestIsSent()
		{
			using (GameHost host = Friends(out Account me, out Account aria, out Account bram, out Account cleo)) {
				host.Click("ItemFriendSerch");
				host.Click("RecommendBtn");
				Assert.True(host.Until("FriendSerch/RequestBtn"));
				Assert.Contains("Cleo", GameHost.Screen());
				Assert.DoesNotContain("Aria", GameHost.Screen());
				host.Click("FriendSerch/RequestBtn");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("Your friend request has been sent.", GameHost.Screen());
				Assert.Equal(Game.FRIEND_REQUEST, me.Friends[cleo]);
				Assert.Equal(Game.FRIEND_RECEIVE, cleo.Friends[me]);
				host.Click("window/ptn1/button1");
				host.Click("NameBtn");
				host.Type("Input", "Zed");
				host.Click("SerchBtn");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("No player with that name was found.", GameHost.Screen());
				host.Click("window/ptn1/button1");
				host.Click("IdBtn");
				host.Type("Input", aria.Player.PlayerId);
				host.Click("SerchBtn");
				host.Frames(30);
				Assert.Contains("Aria", GameHost.Screen());
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The mission board with progress; the quest mission reached at home is cleared and its reward given, and the mission
		/// screen's check takes it off the board for the next mission of cl_mission.</summary>
		[Fact]
		public void TheMissionBoardShowsProgressAndClaimsAReachedMission()
		{
			using (GameHost host = ItemShopTests.Home(a => {
				a.Quests[0].IsCleared = 1;
				a.Quests.Add(new Quest { QuestId = 10010002, IsCleared = 1 });
				a.Quests.Add(new Quest { QuestId = 10010003, IsCleared = 1 });
			})) {
				host.Click("Button_mission");
				Assert.True(host.Until("Mission0/MissionLabel"));
				host.Frames(10);
				string screen = GameHost.Screen();
				Assert.DoesNotContain("Clear 3 quests", screen);
				Assert.Contains("Collect 5000 coins", screen);
				Assert.Contains("Stamina Elixir x1", screen);
				Assert.Contains("0/30 enemies", screen);
				Account a = Play.Player(host);
				Assert.Equal(new uint[] { 2, 3, 4 }, a.Missions.Select(m => m.MissionId));
				Assert.Equal(new uint[] { 2, 3, 4 }, MissionManager.Instance.mission_info.Keys.OrderBy(id => id));
				Assert.Equal(1u, a.Items.Single(i => i.ItemId == 100001).Amount);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The unclaimed achievements with their progress; the one reached is claimed (its item set's coins) and moves to the received list.</summary>
		[Fact]
		public void AReachedAchievementIsClaimedAndMovesToTheReceivedList()
		{
			using (GameHost host = ItemShopTests.Home(a => a.Quests.Add(new Quest { QuestId = 10010003, IsCleared = 1 }))) {
				host.Click("Button_achievement");
				Assert.True(host.Until("RecieveBtn"));
				string screen = GameHost.Screen();
				Assert.Contains("Clear the first chapter", screen);
				Assert.Contains("3/10", screen);
				host.Click("RecieveBtn");
				host.Frames(30);
				Account a = Play.Player(host);
				Assert.Contains(1u, a.CommissionsReceived);
				Assert.Equal(1000u, a.Player.Money[Player.MONEY_FREE]);
				Assert.Equal(1000u, PlayerData.Instance.MoneyType1);
				Assert.Single(AchievementRecvData.Instance.mCommissionInfoComplete);
				Assert.Equal(2, AchievementRecvData.Instance.mCommissionInfoIncomplete.Count);
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
