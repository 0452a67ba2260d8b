using System.Linq;
using GameServer;
using Host;
using UnityEngine;
using Xunit;

namespace HostTests
{
	/// <summary>The server's rolls, always hitting (drops and a raid boss's appearance).</summary>
	class Hit : System.Random
	{
		public override int Next(int maxValue) => 0;
	}

	/// <summary>The events: event quests and rankings, the collection exchange, raid and MPF.</summary>
	[Collection("Engine")]
	public class EventTests
	{
		/// <summary>The week's top (its image from the week's data), its ranking and rewards, the team select with no magic points (refilled for stones), then the battle, its result (score, high score, the rank-up past a rival) and home; a week that ends meanwhile shows the game's message.</summary>
		[Fact]
		public void MpfWeekRankingRewardsMagicPointsBattleAndResult()
		{
			using (GameHost host = Play.Returning()) {
				Game game = host.Server.Game;
				Account a = Play.Player(host);
				GameEvent mpf = game.ScheduleEvent("MPF");
				MpfWeek week = game.MpfCurrentWeek(mpf.EventId);
				week.HighScores[a] = 1200;
				Account rival = new Account();
				rival.Player.Name = "Rival";
				week.HighScores[rival] = 5000;
				a.Teams[0].Units = new ulong[] { a.Units[0].Uniqid, 0, 0, 0 };
				a.MagicPoint = 0;
				a.Player.Money[Player.MONEY_BILLING] = 3;
				Play.ToHome(host);
				host.Click("Button_MPF");
				Assert.True(host.Until("RankingBtn"));
				Assert.Equal("mpf_top_001", GameHost.Find("MPFUI_Top(Clone)/Window").GetComponent<UISprite>().spriteName);
				Assert.Contains("1200", GameHost.Screen());
				Assert.Contains("0/5", GameHost.Screen());
				host.Click("RankingBtn");
				Assert.True(host.Until("BtnL"));
				Assert.Equal(1u, MPFManager.Instance.mpf_ranking_list.Single().rank);
				Assert.Equal("Tester", MPFManager.Instance.mpf_ranking_list[0].player_summary_info.player_name);
				host.Click("BackBtn");
				host.Click("RewardBtn");
				Assert.True(host.Until("RankRangeLabel"));
				Assert.Equal(new uint[] { 1, 11 }, MPFManager.Instance.mpf_reward_info.Select(r => r.rank_min));
				host.Click("BackBtn");
				host.Click("BattleBtn");
				Assert.True(host.Until("CharaIcon_1"));
				host.Click("BattleBtn");
				host.Click("window/ptn2/button1");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("Your magic points are full again.", GameHost.Screen());
				Assert.Equal(5u, a.MagicPoint);
				Assert.Equal(2u, a.Player.Money[Player.MONEY_BILLING]);
				host.Click("window/ptn1/button1");
				week.End = Game.Now - 1;
				host.Click("BattleBtn");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("This week's festival is over.", GameHost.Screen());
				host.Click("window/ptn1/button1");
				week.End = mpf.EndTime;
				host.Click("BattleBtn");
				Assert.True(host.Until("LoadingScene"));
				Assert.Equal(4u, a.MagicPoint);
				Assert.True(MPFManager.Instance.IsMPF);
				Fight(host);
				Assert.Equal("MPFResultScene", Application.loadedLevelName);
				Assert.True(host.Until("OkBtn"));
				Assert.False(a.IsBattle);
				Assert.True(week.HighScores[a] > 5000);
				Assert.Equal(1, BattleInfoManager.Instance.MpfBattleResultInfo.is_update_high_score);
				Assert.Contains(week.HighScores[a].ToString(), GameHost.Screen());
				host.Frames(120);
				Assert.Equal(1u, BattleInfoManager.Instance.MpfBattleResultInfo.rank);
				Assert.Contains("Rival", GameHost.Screen());
				host.Click("OkBtn");
				host.Frames(120);
				Assert.DoesNotContain("Rival", GameHost.Screen());
				host.Click("OkBtn");
				Assert.True(host.Until("QuestScene", 900));
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>A quest cleared while the raid event runs makes a boss appear (the rolls made to hit), whose window leads to the raid: the boss list, its info and joiners, the team select with no raid points (refilled for stones), the battle whose damage fells the boss; then the raid ranking lists the damage, the rank rewards show and the boss's reward (its item set) is received once. Points spent elsewhere meanwhile (result 15) show the game's message. The helper, still in its tutorial, finds no boss.</summary>
		[Fact]
		public void ARaidBossAppearsAfterAQuestAndIsFoughtToItsRewards()
		{
			using (GameHost host = Play.Returning()) {
				Game game = host.Server.Game;
				Account a = Play.Player(host);
				string helper = Play.NewPlayer(host.Server.Game, "helper", "Helper", 2);
				GameEvent raid = game.ScheduleEvent("RAID_BOSS");
				game.QuestRandom = new Hit();
				// The helper clears the quest through the server's functions, as its game would.
				Play.Call(game, 4020, new { quest_id = 10010001, team_idx = 0 }, helper);
				Play.Call(game, 4040, new { quest_id = 10010001, score = 0 }, helper);
				Assert.Equal(1, game.FindAccount("helper").Quests.First(q => q.QuestId == 10010001).IsCleared);
				Assert.Empty(game.RaidBosses);
				a.Player.RaidPoint = 0;
				a.Player.RaidPointUpdateTime = Game.Now;
				a.Player.Money[Player.MONEY_BILLING] = 3;
				Play.ToHome(host);
				host.Click("Hub_101/Hub");
				host.Frames(60);
				host.Click("QuestUI_SectionBtn_1");
				host.Frames(60);
				ClearFirstQuest(host);
				Assert.True(host.Until("RaidUI_AppearWindow(Clone)/Window", 900));
				RaidBoss boss = game.RaidBosses.Single();
				Assert.Equal((a, raid.EventId, 1003u), (boss.Finder, boss.EventId, boss.EnemyId));
				Assert.Contains("Ogre", GameHost.Screen());
				host.Click("BattleBtn");
				Assert.True(host.Until("RaidBossSprite"));
				Assert.Contains("900/900", GameHost.Screen());
				host.Click("0");
				Assert.True(host.Until("JoinFriendBtn"));
				Assert.Equal(boss.Uniqid, RaidScene.Instance.current_raid_boss_info.raid_boss_uniqid);
				Assert.Contains("0/6", GameHost.Screen());
				host.Click("JoinFriendBtn");
				host.Click("BackBtn");
				Assert.True(host.Until("JoinFriendBtn"));
				host.Click("BattleBtn");
				Assert.True(host.Until("CharaIcon_1"));
				host.Click("BattleBtn");
				host.Click("window/ptn2/button1");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("Your raid points are full again.", GameHost.Screen());
				Assert.Equal(6u, Game.RaidPointNow(a.Player));
				Assert.Equal(2u, a.Player.Money[Player.MONEY_BILLING]);
				host.Click("window/ptn1/button1");
				a.Player.RaidPoint = 0;
				host.Click("BattleBtn");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("You have no raid points left.", GameHost.Screen());
				host.Click("window/ptn1/button1");
				a.Player.RaidPoint = 6;
				host.Click("BattleBtn");
				Assert.True(host.Until("LoadingScene"));
				Assert.Equal(5u, a.Player.RaidPoint);
				Assert.True(RaidManager.Instance.IsRaidBoss);
				Fight(host);
				Assert.Equal(0u, boss.Hp);
				Assert.Equal((900u, 1u), boss.Joins[a]);
				Assert.Equal(900, a.EventPoints[raid.EventId]);
				Assert.True(host.Until("QuestScene", 900));
				UntilHub(host);
				host.Click("RaidEvent_0");
				host.Click("RankingBtn");
				Assert.True(host.Until("CharaIconSmall"));
				Assert.Equal(RaidScene.STATE.RANKING_LIST, RaidScene.Instance.GetState());
				Assert.Contains("900", GameHost.Screen());
				host.Click("BackBtn");
				host.Click("RewardBtn");
				Assert.True(host.Until("NormBtn"));
				Assert.Contains("Magic Stones x5", GameHost.Screen());
				host.Click("BackBtn");
				host.Click("DefeatBtn");
				host.Click("0");
				Assert.True(host.Until("RaidUI_BossInfo(Clone)/RewardBtn"));
				host.Click("RewardBtn");
				Assert.True(host.Until("OkBtn"));
				Assert.Contains("Raid Tonic x2", GameHost.Screen());
				Assert.Equal(2u, a.Items.Single(i => i.ItemId == 100007).Amount);
				Assert.Contains(a, boss.Rewarded);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The event square lists the collection event; its quest's clear earns the stamps of the event's data (shown in the result's drops), which trade for a potion and for coins; without the stamps the trade's button takes no tap.</summary>
		[Fact]
		public void CollectionEventQuestEarnsStampsThatExchangeForPrizes()
		{
			using (GameHost host = Play.Returning()) {
				Game game = host.Server.Game;
				Account a = Play.Player(host);
				Play.NewPlayer(host.Server.Game, "helper", "Helper", 2);
				game.ScheduleEvent("COLLECTION");
				Play.ToHome(host);
				ToCollectionTop(host);
				Assert.Equal(QuestScene.QUEST_STATE.COLLECTION_EVENT_SELECT, QuestScene.Instance.GetQuestState());
				Assert.Contains("Stamps: 0", GameHost.Screen());
				host.Click("QuestBtn");
				Assert.Contains("x15", ClearFirstQuest(host));
				Assert.Equal(15u, a.Items.Single(i => i.ItemId == 400001).Amount);
				uint coins = a.Player.Money[Player.MONEY_FREE];
				UntilHub(host);
				ToCollectionTop(host);
				Assert.Contains("Stamps: 15", GameHost.Screen());
				host.Click("ShopBtn");
				Assert.True(host.Until("ExchangeBtn"));
				Assert.Contains("Needs 10", GameHost.Screen());
				foreach (string prize in new[] { "ScrollView/Grid/0/ExchangeBtn", "ScrollView/Grid/1/ExchangeBtn" }) {
					host.Click(prize);
					host.Click("window/ptn2/button1");
					host.Frames(30);
				}
				Assert.DoesNotContain(a.Items, i => i.ItemId == 400001);
				Assert.Equal(1u, a.Items.Single(i => i.ItemId == 100001).Amount);
				Assert.Equal(coins + 1000, a.Player.Money[Player.MONEY_FREE]);
				Assert.Contains("Stamps: 0", GameHost.Screen());
				Assert.False(GameHost.Find("ScrollView/Grid/0/ExchangeBtn").GetComponent<BoxCollider>().enabled); // too few stamps
				host.Click("BackBtn");
				Assert.True(host.Until("MenuItemTop/ShopBtn"));
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The collection event's quest clear earns its score as event points; the ranking lists them, the friends' ranking holds the player and the helper who took the result's friend request (and cleared the quest too), not a stranger, the rewards list the rank prizes and a reached milestone's reward is claimed.</summary>
		[Fact]
		public void EventQuestPointsRankingFriendsAndAchievementReward()
		{
			using (GameHost host = Play.Returning()) {
				Game game = host.Server.Game;
				Account a = Play.Player(host);
				string helper = Play.NewPlayer(host.Server.Game, "helper", "Helper", 2);
				game.ScheduleEvent("COLLECTION");
				Play.ToHome(host);
				ToCollectionTop(host);
				host.Click("QuestBtn");
				ClearFirstQuest(host);
				double points = a.EventPoints[5001];
				Assert.True(points >= 500);
				// The helper accepts the request and clears the event's quest, through the server's functions as its game would.
				Play.Call(game, 5540, new { player_uniqid = a.Player.Uniqid.ToString() }, helper);
				Play.Call(game, 14500, new { }, helper);
				Play.Call(game, 4020, new { quest_id = 50010001, team_idx = 0 }, helper);
				Play.Call(game, 4040, new { quest_id = 50010001, score = 700 }, helper);
				Play.NewPlayer(game, "stranger", "Stranger", 1);
				game.AddEventPoints(game.FindAccount("stranger"), 5001, 900);
				UntilHub(host);
				ToCollectionTop(host);
				host.Click("RankingBtn");
				Assert.True(host.Until("CharaIconSmall"));
				Assert.Equal(QuestScene.QUEST_STATE.RANKING_LIST, QuestScene.Instance.GetQuestState());
				Assert.Contains(points.ToString(), GameHost.Screen());
				host.Click("BtnL");
				host.Frames(60);
				Assert.Equal(new[] { "Tester", "Helper" }, QuestRankingList.ranking_infos[(int)QuestRankingList.DISP_MODE.FRIEND_TOP100].Select(r => r.player_summary_info.player_name));
				Assert.Contains("700", GameHost.Screen());
				host.Click("BackBtn");
				host.Click("RewardBtn");
				Assert.True(host.Until("NormBtn"));
				Assert.Contains("Magic Stones x5", GameHost.Screen());
				Assert.Contains("1 - 10", GameHost.Screen());
				uint coins = a.Player.Money[Player.MONEY_FREE];
				host.Click("NormBtn");
				host.Click("RecvBtn");
				host.Click("OkBtn");
				host.Frames(30);
				Assert.Equal(coins + 1000, a.Player.Money[Player.MONEY_FREE]);
				Assert.Equal(new double[] { 100 }, a.EventAchievementsReceived[5001]);
				host.Click("BackBtn");
				Assert.True(host.Until("MenuItemTop/QuestBtn"));
				host.Click("QuestBtn");
				Assert.True(host.Until("QuestUI_QuestSelect(Clone)"));
				Assert.Equal(QuestScene.QUEST_STATE.QUEST_SELECT, QuestScene.Instance.GetQuestState());
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>From the home's hubs: the event square and its first event, up to the collection event's top.</summary>
		static void ToCollectionTop(GameHost host)
		{
			host.Click("Hub_109/Hub");
			Assert.True(host.Until("QuestUI_EventSelect(Clone)/ScrollView/Grid/0"));
			host.Click("QuestUI_EventSelect(Clone)/ScrollView/Grid/0");
			Assert.True(host.Until("MenuItemTop/ShopBtn"));
		}

		/// <summary>From a quest list: the first quest, the first helper and the team's start, the battle played, and the result stepped through
		/// (a friend request to the helper) back to the quest scene; gives the screens the result showed.</summary>
		static string ClearFirstQuest(GameHost host)
		{
			host.Frames(60);
			QuestTests.Depart(host);
			Play.Fight(host, () => Application.loadedLevelName != "BattleScene", 40000);
			string shown = string.Concat(Play.ThroughResult(host, "RequestBtn", "OkBtn", "EnterButton"));
			Assert.True(host.Until("QuestScene", 600));
			return shown;
		}

		/// <summary>Runs frames until the home's hubs take a tap.</summary>
		static void UntilHub(GameHost host)
		{
			for (int i = 0; i < 900 && QuestScene.Instance?.GetQuestState() != QuestScene.QUEST_STATE.HUB_SELECT; i++) {
				host.Frames(1);
			}
		}

		/// <summary>Plays the battle as a user would (Play.Fight) until its scene is left.</summary>
		static void Fight(GameHost host)
		{
			host.Until("BattleScene", 600);
			for (int i = 0; i < 900 && BattleSceneManager.Instance.GetState() != BattleSceneManager.BATTLE_STATE.CHARA_PART; i++) {
				host.Frames(1);
			}
			Play.Fight(host, () => Application.loadedLevelName != "BattleScene", 40000);
		}
	}
}
