using GameServer;
using Host;
using UnityEngine;
using Xunit;

namespace HostTests
{
	/// <summary>The returning player's login, the login bonus, the home screen, its header and banners, and the session's upkeep.</summary>
	[Collection("Engine")]
	public class HomeTests
	{
		[Fact]
		public void ACachedUuidLogsInLoadsAndReachesHome()
		{
			using (GameHost host = Play.Home()) {
				Assert.Equal("QuestScene", Application.loadedLevelName);
				Assert.Equal(QuestScene.QUEST_STATE.HUB_SELECT, QuestScene.Instance.GetQuestState());
				Assert.Equal("Tester", PlayerData.Instance.PlayerInfoData.name);
				Assert.Equal(3, UnitDataManager.Instance.GetHaveNum());
				Assert.Contains("\"", Play.Player(host).Device);
				Assert.True(TimeManager.ServerTime > 1700000000u);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>A player at the top level, with the exp that reaches it or more, sees the header's exp gauge full and nothing left to the next level.</summary>
		[Theory]
		[InlineData(1500)]
		[InlineData(1600)]
		public void AtTheTopLevelTheExpGaugeIsFullAndNothingIsLeft(double exp)
		{
			using (GameHost host = Play.Returning()) {
				Play.Player(host).Player.Level = 10;
				Play.Player(host).Player.Exp = exp;
				Play.ToHome(host);
				Assert.Equal(1f, AppManager.ExpGauge.value);
				Assert.Equal("0", AppManager.ExpLabel.text);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void ASavedBattleOffersToResumeAndDecliningEndsItOnTheServer()
		{
			using (GameHost host = Play.Returning()) {
				Play.Player(host).IsBattle = true;
				host.Click("title_bg_sprite");
				Assert.True(host.Until("window/ptn2/button2"));
				Assert.Contains("A battle was left unfinished.", GameHost.Screen());
				host.Click("window/ptn2/button2");
				Assert.True(host.Until("QuestScene", 1500));
				Assert.False(Play.Player(host).IsBattle);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The daily, login and comeback bonuses of the events the server runs, the comeback screen, the pick-a-box screen and the calendar, then home; each reward lands in the present box, once a day.</summary>
		[Fact]
		public void TheDayFirstLoginGivesTheBonusesOfTheRunningEvents()
		{
			using (GameHost host = Play.Returning()) {
				foreach (uint id in new uint[] { 1001, 2001, 6001 }) {
					host.Server.Game.Events.Add(new GameEvent { EventId = id, BeginTime = Game.Now - 3600, EndTime = Game.Now + 86400 });
				}
				Play.Player(host).LastSeen = Game.Now - 30 * 86400;
				host.Click("title_bg_sprite");
				Assert.True(host.Until("ComebackBonusUI(Clone)/OkBtn", 1500));
				Assert.Contains("Welcome back! Day 1 of your comeback bonus.", GameHost.Screen());
				host.Click("ComebackBonusUI(Clone)/OkBtn");
				Assert.True(host.Until("LoginBonusBoxUI(Clone)/Box3/BoxSprite"));
				Assert.Contains("1 days in a row", GameHost.Screen());
				host.Click("LoginBonusBoxUI(Clone)/Box3/BoxSprite");
				host.Click("LoginBonusBoxUI(Clone)/OkBtn");
				Assert.True(host.Until("LoginBonusUI(Clone)/OkBtn"));
				Assert.Contains("Here is today's login bonus!", GameHost.Screen());
				Assert.Contains("Day 7", GameHost.Screen());
				host.Click("LoginBonusUI(Clone)/OkBtn");
				Assert.True(host.Until("QuestScene"));
				Assert.Equal(new[] { "Daily bonus", "Login bonus", "Comeback bonus", "Login bonus box" }, Play.Player(host).Presents.ConvertAll(p => p.Subject));
				host.Click("Button_Home");
				Assert.True(host.Until("LoginBonusScene"));
				Assert.True(host.Until("QuestScene"));
				Assert.Equal(4, Play.Player(host).Presents.Count);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The entry chain's badges come from the server's state, the raid and MPF buttons show for their running events, the map shows its hubs as the quests open them, and a home button loads its scene and the footer's Home leads back to the hubs.</summary>
		[Fact]
		public void HomeShowsTheHubsAndBadgesAndItsButtonsLoadTheirScenes()
		{
			using (GameHost host = Play.Returning()) {
				host.Server.Game.GivePresents(Play.Player(host), 300002, "Gift");
				host.Server.Game.GivePresents(Play.Player(host), 300003, "Gift");
				host.Server.Game.ScheduleEvent("RAID_BOSS");
				host.Server.Game.ScheduleEvent("MPF");
				Play.ToHome(host);
				Assert.NotNull(GameHost.Find("RaidEvent_0"));
				Assert.NotNull(GameHost.Find("Button_MPF"));
				Assert.Equal("2", GameHost.Find("Button_present/NotifyNumber/Label").GetComponent<UILabel>().text);
				Assert.Equal("3", GameHost.Find("Button_mission/NotifyNumber/Label").GetComponent<UILabel>().text);
				Assert.Equal(QuestHubObject.STATE.UNLOCK, GameHost.Find("Hub_101").GetComponent<QuestHubObject>().GetState());
				Assert.Equal(QuestHubObject.STATE.LOCK, GameHost.Find("Hub_103").GetComponent<QuestHubObject>().GetState());
				Assert.Contains("Verdant Village", GameHost.Screen());
				Assert.Empty(host.Exceptions);
				host.Click("Button_present");
				host.Frames(60);
				Assert.Equal("PresentScene", Application.loadedLevelName);
				host.Click("Button_Home");
				Assert.True(host.Until("QuestScene", 900));
				host.Frames(300);
				Assert.Equal(QuestScene.QUEST_STATE.HUB_SELECT, QuestScene.Instance.GetQuestState());
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The header shows the help ticker, the player's name, level, EXP to the next level, stamina with its recovery countdown and money; the leader
		/// icon's long press opens the unit detail; a footer button loads its scene.</summary>
		[Fact]
		public void TheHeaderShowsThePlayerAndItsButtonsLeadOn()
		{
			using (GameHost host = Play.Returning()) {
				Player p = Play.Player(host).Player;
				(p.Money[Player.MONEY_FREE], p.Money[Player.MONEY_BILLING], p.Exp, p.Stamina, p.StaminaUpdateTime) = (1234, 56, 10, 12, Game.Now);
				Play.ToHome(host);
				string header = GameHost.Screen();
				foreach (string shown in new[] { "Tap a place on the map to choose a quest.", "Tester", "label  1\n", "label  20\n", "12/20", "1234", "56" }) {
					Assert.Contains(shown, header);
				}
				string countdown = GameHost.Find("Label_kaihukumade_number").GetComponent<UILabel>().text;
				Assert.Matches("^0[45]:[0-5][0-9]$", countdown);
				host.Frames(90);
				Assert.True(string.CompareOrdinal(GameHost.Find("Label_kaihukumade_number").GetComponent<UILabel>().text, countdown) < 0);
				Assert.Empty(host.Exceptions);
				host.Click("Button_Shop");
				host.Frames(60);
				Assert.Equal("ShopScene", Application.loadedLevelName);
				host.Run("hold PlayerTopUI(Clone)/PlayerTopUI_bg_chara 20");
				Assert.True(host.Until("UnitDetail(Clone)"));
			}
		}

		/// <summary>The server's shipped banners load their images through WWW (a third banner sharing the first's image too) and a click follows the banner's link; the information button opens the news list.</summary>
		[Fact]
		public void ABannerLeadsToItsSceneAndInformationOpensTheNews()
		{
			using (GameHost host = Play.Returning()) {
				host.Server.Game.Banners.Add(new Banner { ImageUrl = host.Server.Game.Banners[0].ImageUrl, LinkValue = "SHOP" });
				Play.ToHome(host);
				Assert.Equal(QuestScene.QUEST_STATE.HUB_SELECT, QuestScene.Instance.GetQuestState());
				foreach (string image in new[] { "banner_gacha.png", "banner_shop.png" }) {
					Assert.NotNull(QuestEventBannerManager.Instance.GetLoadedTexture(host.ServerUrl + "/FtbsData/Android/AssetBundle/Banner/" + image));
				}
				host.Click("Button_information");
				host.Frames(30);
				Android.WebViewPlugin news = Android.WebViewPlugin.Open.FindLast(w => w.Visible);
				Assert.StartsWith(host.ServerUrl + "/Information/list.html?userId=", news.Url);
				host.Click("webview_close_btn");
				host.Frames(30);
				host.Click("QuestBannerRoot/ScrollView/Grid/0");
				host.Frames(60);
				Assert.Equal("GachaScene", Application.loadedLevelName);
			}
		}

		/// <summary>The error window's message, then its button, which leads back to the title.</summary>
		static void ShowsAndLeadsBackToTheTitle(GameHost host, string message, string button)
		{
			Assert.Contains(message, GameHost.Screen());
			host.Click(button);
			Assert.True(host.Until("TOUCH_SCREEN", 600));
			Assert.Equal("TitleScene", Application.loadedLevelName);
			Assert.Empty(host.Exceptions);
		}

		/// <summary>Outside battle the game pings the server every 60 s while its clock runs on from the server's time; when the server
		/// has ended the session, the ping's ERROR_NOTIFY shows the session timeout and OK goes back to the title.</summary>
		[Fact]
		public void TheMinutePingMeetsASessionTimeoutAndGoesBackToTheTitle()
		{
			using (GameHost host = Play.Home()) {
				uint start = TimeManager.NowTime;
				host.Server.Game.ExpireSessions();
				Assert.True(host.Until("window/ptn1/button1", 1900));
				Assert.InRange(TimeManager.NowTime - start, 30u, 60u);
				ShowsAndLeadsBackToTheTitle(host, "Your session has expired.", "window/ptn1/button1");
			}
		}

		/// <summary>Maintenance switched on mid-session with the host's command: the next request shows the maintenance window and OK goes back to the title.</summary>
		[Fact]
		public void MaintenanceMidSessionShowsItsWindowAndGoesBackToTheTitle()
		{
			using (GameHost host = Play.Home()) {
				host.Run("maintenance on");
				host.Click("Button_present");
				Assert.True(host.Until("window/ptn1/button1", 900));
				ShowsAndLeadsBackToTheTitle(host, "The server is under maintenance.", "window/ptn1/button1");
			}
		}

		/// <summary>A request the server cannot answer brings the retry dialog; declining goes back to the title.</summary>
		[Fact]
		public void AnUnreachableServerOffersARetryAndNoGoesBackToTheTitle()
		{
			using (GameHost host = Play.Home()) {
				host.Server.Stop();
				host.Click("Button_Home");
				Assert.True(host.Until("window/ptn2/button2", 900));
				ShowsAndLeadsBackToTheTitle(host, "Could not reach the server.", "window/ptn2/button2");
			}
		}
	}
}
