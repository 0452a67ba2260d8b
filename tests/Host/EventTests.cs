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
		static void Home(GameHost host)
		{
			host.Click("title_bg_sprite");
			host.Until("QuestScene", 1500);
			for (int i = 0; i < 600 && (QuestScene.Instance == null || QuestScene.Instance.GetQuestState() != QuestScene.QUEST_STATE.HUB_SELECT); i++) {
				host.Frames(1);
			}
		}

		/// <summary>J42: the week's top, its ranking and rewards, the team select with no magic points (refilled for stones), then the battle's start; a week that ends meanwhile shows the game's message.</summary>
		[Fact]
		public void MpfWeekRankingRewardsMagicPointsAndBattleStart()
		{
			using (GameHost host = Play.Returning()) {
				Game game = host.Server.Game;
				Account a = Play.Player(host);
				GameEvent mpf = game.ScheduleEvent("MPF");
				MpfWeek week = game.MpfCurrentWeek(mpf.EventId);
				week.HighScores[a] = 1200;
				a.MagicPoint = 0;
				a.Player.Money[Player.MONEY_BILLING] = 3;
				a.Teams[0].Units = new ulong[] { a.Units[0].Uniqid, 0, 0, 0 };
				Home(host);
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
				host.Click("PageTitle/BattleBtn");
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
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>J41: the boss list, the boss's info and joiners, the team select with no raid points (refilled for stones), then the battle's start; points spent elsewhere meanwhile (result 15) show the game's message.</summary>
		[Fact]
		public void RaidBossListInfoRaidPointsAndBattleStart()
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
				Home(host);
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
				host.Click("PageTitle/BattleBtn");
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
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
