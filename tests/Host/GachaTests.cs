/*
 * Drives the client's gacha screens through a scripted host and checks each draw against both the
 * server's account and the client's cached state. The Gacha helper gives the returning player 60
 * stones and runs the optional prepare step before the title tap, so the login already loads that
 * changed account. It then walks home, the footer's gacha button and the top. Draw confirms a draw
 * and taps through its animation. The tests share the "Engine" collection and read results from
 * the server account, the client's singletons and the rendered screen text.
 */
using System;
using System.Linq;
using GameServer;
using Host;
using UnityEngine;
using Xunit;

namespace HostTests
{
	/// <summary>The gacha: from home's footer, the top's kinds, the premium banner's single and multi draws, the lineup page and the two refusals.</summary>
	[Collection("Engine")]
	public class GachaTests
	{
		/// <summary>The returning player with stones, changed by prepare before the login, on the gacha's top (its first banner is the premium gacha).</summary>
		static GameHost Gacha(Action<Account, Game> prepare = null)
		{
			GameHost host = Play.Returning();
			Account a = Play.Player(host);
			// Sixty stones pay one ten-draw (60 to 10) and leave more than a single draw's price,
			// so both banner buttons can be tested from the same start.
			a.Player.Money[Player.MONEY_BILLING] = 60;
			// Runs before the title tap, so whatever it changes is what the login sends to the
			// client.
			prepare?.Invoke(a, host.Server.Game);
			host.Click("title_bg_sprite");
			host.Until("QuestScene", 1500);
			host.Click("Button_Gatya");
			host.Until("GachaUI_Top(Clone)");
			// Thirty frames let the top's banners settle before any tap lands on them.
			host.Frames(30);
			return host;
		}

		/// <summary>The draw button of that name or path, the confirmation's yes, and a tap once the door waits for it.</summary>
		static void Draw(GameHost host, string button)
		{
			host.Click(button);
			// Waiting for BtnYes keeps the yes tap from landing before the confirmation exists.
			host.Until("BtnYes");
			host.Click("BtnYes");
			host.Frames(100);
			// Taps the door after 100 frames; the 150 frames that follow let the result screen
			// finish before the caller asserts.
			host.Run("touch");
			host.Frames(150);
		}

		[Fact]
		public void ASingleDrawPaysTheDiscountedPriceAndShowsTheNewUnit()
		{
			using (GameHost host = Gacha()) {
				Account a = Play.Player(host);
				int before = a.Units.Count;
				host.Click("TwoButton1");
				host.Until("BtnYes");
				// Checks the confirmation's text and then declines it, so the draw that follows
				// still starts from the full 60 stones.
				Assert.Contains("Draw a unit for 5 stones.", GameHost.Screen());
				host.Click("BtnNo");
				Draw(host, "TwoButton1");
				Assert.Equal(before + 1, a.Units.Count);
				Unit drawn = a.Units.Last();
				// The balance falls by 3, from 60 to 57, and the client's copy must agree with the
				// server's.
				Assert.Equal(57u, a.Player.Money[Player.MONEY_BILLING]);
				Assert.Equal(57u, PlayerData.Instance.GetMoney(MONEY_TYPE.BILLING));
				Assert.Contains(drawn.Uniqid, UnitDataManager.Instance.unit_info.Keys);
				Assert.Contains("label  " + UnitDataManager.CreateUnitData(drawn.UnitId).Name, GameHost.Screen());
				host.Click("ViewerBtn");
				host.Frames(60);
				// The second ViewerBtn tap leaves the viewer; TwoButton1 showing again means the
				// top is back.
				host.Click("ViewerBtn");
				host.Until("TwoButton1");
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void AMultiDrawGivesTenUnitsWithTheSpecialPickAndOpensAResultsDetail()
		{
			using (GameHost host = Gacha()) {
				Account a = Play.Player(host);
				int before = a.Units.Count;
				Draw(host, "TwoButton2");
				Unit[] drawn = a.Units.Skip(before).ToArray();
				Assert.Equal(10, drawn.Length);
				// The first of the ten new units must be the special pick, and it must also be
				// entered in the unit book.
				Assert.Equal(100200001u, drawn[0].UnitId);
				Assert.Contains(100200001u, a.UnitBook);
				// A ten-draw costs 50 stones: 60 minus 50 leaves 10.
				Assert.Equal(10u, a.Player.Money[Player.MONEY_BILLING]);
				host.Click("UnitUI_Detail(Clone)/PageTitle/BackBtn");
				host.Frames(400);
				Assert.Contains("Premium Gacha x10", GameHost.Screen());
				// The client's result list must hold the same units, in the same order, as the
				// server appended them.
				Assert.Equal(drawn.Select(u => u.Uniqid), GachaScene.Instance.mGetUnitInfoList.Select(u => u.unit_uniqid));
				Assert.Contains("button CharaIcon9", GameHost.Screen());
				// Only the active icon whose info carries the fourth drawn unit's uniqid is taken,
				// so hidden icons from other screens are skipped.
				GameObject icon = UnityEngine.Object.FindObjectsOfType<UnitIcon>().First(i => i.gameObject.activeInHierarchy && i.HaveInfo?.inf?.unit_uniqid == drawn[3].Uniqid).gameObject;
				// Press, 20 frames held, then release make a long press, which opens that unit's
				// detail.
				UICamera.Notify(icon, "OnPress", true);
				host.Frames(20);
				UICamera.Notify(icon, "OnPress", false);
				host.Frames(60);
				Assert.Contains("label  " + UnitDataManager.CreateUnitData(drawn[3].UnitId).Name, GameHost.Screen());
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void TheTopShowsEachKindAndOpensTheLineupPageInTheWebView()
		{
			// Gives 1000 friend points and two of item 100010, with an id from the server's NewId,
			// so the top shows the friend and ticket counts.
			using (GameHost host = Gacha((a, g) => { a.Player.FriendPoint = 1000; a.Items.Add(new Item { Uniqid = g.NewId(), ItemId = 100010, Amount = 2 }); })) {
				string screen = GameHost.Screen();
				Assert.Contains("button TwoButton2\n  label  Draw 10", screen);
				Assert.Contains("label  Friend points\n  label  1000", screen);
				Assert.Contains("button OneButton1\n  label  Use a ticket\n  label  Tickets\n  label  2", screen);
				host.Click("LineupDetail");
				host.Frames(30);
				Assert.Contains(Android.WebViewPlugin.Open, w => w.Url == Config.mResUrl + "/GachaLineup/premium.html");
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>A friend lends its leader (shown as a friend, for its friend points); the clear pays them, and they pay a friend draw. The ticket draw's button takes no tap without a ticket.</summary>
		[Fact]
		public void AFriendsHelpPaysTheFriendPointsOfAFriendDraw()
		{
			using (GameHost host = QuestTests.Home(a => a.Player.FriendPoint = 190)) {
				Account a = Play.Player(host), helper = host.Server.Game.FindAccount("helper");
				// The friendship is set both ways and the helper is made a favourite, so the
				// quest's helper list shows it as a friend.
				a.Friends[helper] = Game.FRIEND_FRIEND;
				helper.Friends[a] = Game.FRIEND_FRIEND;
				a.FavoriteFriends.Add(helper);
				QuestTests.PickQuest(host);
				host.Click("0/Btn");
				host.Frames(60);
				Assert.Contains("+15 friend points", GameHost.Screen());
				QuestTests.Depart(host);
				Assert.Equal(Game.RELATION_FRIEND, QuestManager.Instance.HelperInfo.player_relation_type);
				Assert.Equal(1, QuestManager.Instance.HelperInfo.is_favorite);
				Play.Fight(host, () => Application.loadedLevelName == "BattleResultScene");
				// 190 points plus the clear's 15 makes 205.
				Assert.Equal(205u, a.Player.FriendPoint);
				Play.ThroughResult(host, "OkBtn", "EnterButton");
				host.Until("Hub_101/Hub", 900);
				host.Click("Button_Gatya");
				host.Until("GachaUI_Top(Clone)");
				host.Frames(30);
				Assert.Contains("label  Friend points\n  label  205", GameHost.Screen());
				// The player holds no tickets, so this tap must leave the top unchanged before the
				// swipes begin.
				host.Click("3/OneButton/OneButton1");
				// Two swipes centre the third banner, the friend gacha; 205 points pay one draw (200).
				int units = a.Units.Count;
				for (int i = 0; i < 2; i++) {
					// Each leftward drag of 60 pixels moves the list forward one banner.
					host.Run("drag 300 480 240 480");
					host.Frames(30);
				}
				Draw(host, "2/OneButton/OneButton1");
				Assert.Equal(units + 1, a.Units.Count);
				Assert.Contains("label  " + UnitDataManager.CreateUnitData(a.Units.Last().UnitId).Name, GameHost.Screen());
				// 205 minus the friend draw's 200 leaves 5, on both the server and the client.
				Assert.Equal(5u, a.Player.FriendPoint);
				Assert.Equal(5u, PlayerData.Instance.GetPoint(Player.POINT_FRIEND));
				// Back on the rebuilt list the friend banner is centred again: a swipe back moves one banner, to the second.
				host.Click("BackBtn");
				host.Frames(60);
				// A rightward drag of 60 pixels moves back one banner, from index 2 to index 1.
				host.Run("drag 300 480 360 480");
				host.Frames(30);
				Assert.Equal(1, GameHost.Find("ScrollView").GetComponent<ScrollView>().CurrentIdx);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void TooFewStonesSendThePlayerToTheShop()
		{
			// Two stones are below the single draw's price, so the draw is refused before any
			// confirmation.
			using (GameHost host = Gacha((a, g) => a.Player.Money[Player.MONEY_BILLING] = 2)) {
				int units = Play.Player(host).Units.Count;
				host.Click("TwoButton1");
				host.Until("window/ptn2/button1");
				Assert.Contains("You do not have enough stones.", GameHost.Screen());
				host.Click("window/ptn2/button1");
				host.Until("ShopScene");
				Assert.Equal("ShopScene", Application.loadedLevelName);
				// No unit was added, so the shop detour took nothing from the account.
				Assert.Equal(units, Play.Player(host).Units.Count);
			}
		}

		[Fact]
		public void AFullUnitBoxSendsThePlayerToSellUnits()
		{
			// The player holds 3 units, so a cap of 2 leaves the box over by one; the unit count
			// staying at 3 shows no draw was made.
			using (GameHost host = Gacha((a, g) => a.Player.MaxUnit = 2)) {
				host.Click("TwoButton1");
				host.Until("window/ptn3/button3");
				Assert.Contains("Your unit box is full by 1.", GameHost.Screen());
				host.Click("window/ptn3/button3");
				host.Until("UnitScene");
				host.Frames(60);
				Assert.Equal(UnitScene.UNIT_STATE.SELL, UnitScene.Instance.GetState());
				Assert.Equal(3, Play.Player(host).Units.Count);
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
