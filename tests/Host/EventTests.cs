using System.Linq;
using GameServer;
using Host;
using UnityEngine;
using Xunit;

namespace HostTests
{
	/// <summary>The events: event quests and rankings, the collection exchange, raid and MPF (J16, J17, J41, J42).</summary>
	[Collection("Engine")]
	public class EventTests
	{
		/// <summary>J42: the week's top, its ranking and rewards, the team select with no magic points (refilled for stones), then the battle, its result (score, high score, the rank-up past a rival) and home; a week that ends meanwhile shows the game's message.</summary>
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

		/// <summary>J41: the boss list, the boss's info and joiners, the team select with no raid points (refilled for stones), then the battle, whose damage fells the boss on the server; points spent elsewhere meanwhile (result 15) show the game's message.</summary>
		[Fact]
		public void RaidBossListInfoRaidPointsAndBattle()
		{
			using (GameHost host = Play.Returning()) {
				Game game = host.Server.Game;
				Account a = Play.Player(host);
				GameEvent raid = game.ScheduleEvent("RAID_BOSS");
				RaidBoss boss = game.AppearRaidBoss(a, raid.EventId, 2);
				a.Teams[0].Units = new ulong[] { a.Units[0].Uniqid, 0, 0, 0 };
				a.Player.RaidPoint = 0;
				a.Player.RaidPointUpdateTime = Game.Now;
				a.Player.Money[Player.MONEY_BILLING] = 3;
				Play.ToHome(host);
				host.Click("RaidEvent_0");
				Assert.True(host.Until("RaidBossSprite"));
				Assert.Contains("Ogre", GameHost.Screen());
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
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>J17: the event square lists the collection event, its top shows the stamps held, and the exchange shop trades ten stamps for a potion; stamps spent elsewhere meanwhile (result 75) show the game's message; its back button returns to the top.</summary>
		[Fact]
		public void CollectionEventExchangesStampsForAPrize()
		{
			using (GameHost host = Play.Returning()) {
				Game game = host.Server.Game;
				Account a = Play.Player(host);
				game.ScheduleEvent("COLLECTION");
				Item stamps = new Item { Uniqid = game.NewId(), ItemId = 400001, Amount = 12 };
				a.Items.Add(stamps);
				Play.ToHome(host);
				host.Click("Hub_109/Hub");
				Assert.True(host.Until("QuestUI_EventSelect(Clone)/ScrollView/Grid/0") || host.Until("0"));
				Assert.Equal(QuestScene.QUEST_STATE.EVENT_SELECT, QuestScene.Instance.GetQuestState());
				host.Click("0");
				Assert.True(host.Until("MenuItemTop/ShopBtn"));
				Assert.Contains("Stamps: 12", GameHost.Screen());
				host.Click("ShopBtn");
				Assert.True(host.Until("ExchangeBtn"));
				Assert.Contains("Needs 10", GameHost.Screen());
				stamps.Amount = 3;
				host.Click("ExchangeBtn");
				host.Click("window/ptn2/button1");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("You do not have enough stamps.", GameHost.Screen());
				host.Click("window/ptn1/button1");
				stamps.Amount = 12;
				host.Click("ExchangeBtn");
				host.Click("window/ptn2/button1");
				host.Frames(30);
				Assert.Equal(2u, stamps.Amount);
				Assert.Equal(1u, a.Items.Single(i => i.ItemId == 100001).Amount);
				Assert.Contains("Stamps: 2", GameHost.Screen());
				host.Click("BackBtn");
				Assert.True(host.Until("MenuItemTop/ShopBtn"));
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>J16: the collection event's ranking lists the player's points, its rewards list the rank prizes, a reached milestone's reward is claimed, and the top's quest button leads to the event's quests.</summary>
		[Fact]
		public void EventRankingAndAchievementReward()
		{
			using (GameHost host = Play.Returning()) {
				Account a = Play.Player(host);
				host.Server.Game.ScheduleEvent("COLLECTION");
				a.EventPoints[5001] = 600;
				Play.ToHome(host);
				host.Click("Hub_109/Hub");
				host.Click("0");
				host.Click("RankingBtn");
				Assert.True(host.Until("CharaIconSmall"));
				Assert.Equal(QuestScene.QUEST_STATE.RANKING_LIST, QuestScene.Instance.GetQuestState());
				Assert.Contains("600", GameHost.Screen());
				host.Click("BackBtn");
				host.Click("RewardBtn");
				Assert.True(host.Until("NormBtn"));
				Assert.Contains("Magic Stones x5", GameHost.Screen());
				host.Click("NormBtn");
				host.Click("RecvBtn");
				host.Click("OkBtn");
				host.Frames(30);
				Assert.Equal(1000u, a.Player.Money[Player.MONEY_FREE]);
				Assert.Equal(new double[] { 100 }, a.EventAchievementsReceived[5001]);
				host.Click("BackBtn");
				Assert.True(host.Until("MenuItemTop/QuestBtn"));
				Assert.True(GameHost.Find("MenuItemTop/QuestBtn").GetComponent<BoxCollider>().enabled);
				host.Click("QuestBtn");
				Assert.True(host.Until("QuestUI_QuestSelect(Clone)"));
				Assert.Equal(QuestScene.QUEST_STATE.QUEST_SELECT, QuestScene.Instance.GetQuestState());
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>J41: a fallen boss the player fought: the raid ranking lists the player's damage, the rank rewards show, and the boss's reward (its raid item) is received once.</summary>
		[Fact]
		public void RaidRankingAndAFallenBossReward()
		{
			using (GameHost host = Play.Returning()) {
				Game game = host.Server.Game;
				Account a = Play.Player(host);
				GameEvent raid = game.ScheduleEvent("RAID_BOSS");
				RaidBoss boss = game.AppearRaidBoss(a, raid.EventId, 2);
				boss.Hp = 0;
				boss.Joins[a] = (900, 2);
				a.EventPoints[raid.EventId] = 900;
				Play.ToHome(host);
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
				Assert.Contains("Raid Tonic x1", GameHost.Screen());
				Assert.Equal(1u, a.Items.Single(i => i.ItemId == 100007).Amount);
				Assert.Contains(a, boss.Rewarded);
				Assert.Empty(host.Exceptions);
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
