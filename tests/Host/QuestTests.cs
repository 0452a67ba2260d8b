using System;
using System.IO;
using System.Linq;
using GameServer;
using Host;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

namespace HostTests
{
	/// <summary>Quest select and departure, the battle on the gem board, its menu, the continue after a defeat,
	/// the resume at login, the result and the story scenes, from the home screen of a returning player.</summary>
	[Collection("Engine")]
	public class QuestTests
	{
		/// <summary>Play.Returning with a second player "Helper" (leader 100100002) to lend, the account set up as the test needs, then home.</summary>
		internal static GameHost Home(Action<Account> setup = null, TextWriter output = null)
		{
			GameHost host = Play.Returning(output);
			Play.NewPlayer(host.Server.Game, "helper", "Helper", 2);
			setup?.Invoke(Play.Player(host));
			return Play.ToHome(host);
		}

		/// <summary>The hub and its first section, as the user taps them, up to the quest list.</summary>
		internal static void PickQuest(GameHost host)
		{
			host.Click("Hub_101/Hub");
			host.Frames(60);
			host.Click("QuestUI_SectionBtn_1");
			host.Frames(60);
		}

		/// <summary>PickQuest (unless the quest list shows), the first helper and the team's start, up to the battle's first player turn.</summary>
		internal static void Depart(GameHost host)
		{
			if (GameHost.Find("0/Btn") == null) {
				PickQuest(host);
			}
			host.Click("0/Btn");
			host.Frames(60);
			host.Click("QuestUI_HelperSelect(Clone)/ScrollView/Grid/0");
			host.Frames(60);
			host.Click("QuestUI_TeamSelect(Clone)/Btn");
			Assert.True(host.Until("BattleScene", 600));
			for (int i = 0; i < 900 && BattleSceneManager.Instance.GetState() != BattleSceneManager.BATTLE_STATE.CHARA_PART; i++) {
				host.Frames(1);
			}
		}

		static bool State(BattleSceneManager.BATTLE_STATE state)
		{
			return BattleSceneManager.Instance != null && BattleSceneManager.Instance.GetState() == state;
		}

		/// <summary>The hub, the section, the quest list, the helper list from the server (the player who played last first) and the team;
		/// quest_receive spends the quest's stamina and answers the battle plan, and the battle starts with the team and the helper.</summary>
		[Fact]
		public void AQuestWithAHelperSpendsStaminaAndStartsItsBattle()
		{
			using (GameHost host = Home(a => a.Quests[0].QuestId = 10010002)) {
				Account a = Play.Player(host);
				host.Server.Game.FindAccount("helper").LastPlay -= 60;
				Play.NewPlayer(host.Server.Game, "later", "Later", 2);
				PickQuest(host);
				Assert.Contains("Forest Path", GameHost.Screen());
				host.Click("0/Btn");
				host.Frames(60);
				Assert.Contains("Helper", GameHost.Screen());
				host.Click("QuestUI_HelperSelect(Clone)/ScrollView/Grid/0");
				host.Frames(60);
				host.Click("QuestUI_TeamSelect(Clone)/Btn");
				Assert.True(host.Until("BattleScene", 600));
				Assert.Equal(15u, a.Player.Stamina);
				Assert.Equal(15u, PlayerData.Instance.NowStamina);
				Assert.Equal(new uint[] { 100100021, 100100023, 100100022 }, a.Play.Battles.Select(b => b.BattleId));
				Assert.Equal(host.Server.Game.FindAccount("later").Player.Uniqid, a.Play.HelperUniqid);
				Assert.Equal(100100002u, QuestManager.Instance.HelperInfo.player_summary_info.leader_unit_id);
				Assert.Equal(10010002u, QuestManager.Instance.RcvQuestID);
				Assert.True(a.IsBattle);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>With too little stamina the quest offers the game's choices (shop, items, no) and sends nothing.</summary>
		[Fact]
		public void TooLittleStaminaOffersTheShopOrItems()
		{
			using (GameHost host = Home(a => { a.Quests[0].QuestId = 10010002; a.Player.Stamina = 2; a.Player.StaminaUpdateTime = Game.Now; })) {
				PickQuest(host);
				host.Click("0/Btn");
				Assert.True(host.Until("window/ptn3/button1"));
				string screen = GameHost.Screen();
				Assert.Contains("Not enough stamina.", screen);
				Assert.Contains("Shop", screen);
				Assert.Contains("Items", screen);
				host.Click("window/ptn3/button3");
				host.Frames(30);
				Assert.Equal(QuestScene.QUEST_STATE.QUEST_SELECT, QuestScene.Instance.GetQuestState());
				Assert.Null(Play.Player(host).Play);
				host.Click("0/Btn");
				host.Click("window/ptn3/button2");
				Assert.True(host.Until("ItemScene", 300));
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>With more units than the box holds the quest sends the player to make room (expand, strengthen or sell).</summary>
		[Fact]
		public void AFullUnitBoxSendsThePlayerToMakeRoom()
		{
			using (GameHost host = Home(a => a.Player.MaxUnit = 2)) {
				PickQuest(host);
				host.Click("0/Btn");
				Assert.True(host.Until("window/ptn3/button3"));
				Assert.Contains("Your unit box is full by 1.", GameHost.Screen());
				host.Click("window/ptn3/button3");
				Assert.True(host.Until("UnitScene", 300));
				Assert.Null(Play.Player(host).Play);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The first quest's battle played on the gem board to its clear, with a unit's special once its gauge is full (the tap on
		/// the unit plays its cut-in, then its attack); quest_clear grants the enemies' exp and money, the quest's player exp (level 2 starts
		/// at cl_player_exp row 2's 30, as the header counts), the clear and the next quest from the server's state and master data. The
		/// cleared quest stays listed with its clear mark and is played again.</summary>
		[Fact]
		public void TheBattleIsWonOnTheGemBoardAndTheServerGrantsTheClear()
		{
			using (GameHost host = Home(a => a.Player.Exp = 25)) {
				Account a = Play.Player(host);
				Depart(host);
				// Two breaks into the first turn, the board's total link points are the two breaks' points, each counted once.
				LacrymaManager board = LacrymaManager.Instance;
				Play.Fight(host, () => board.GetLacrymaHistory().Count >= 2);
				Assert.Equal(board.GetLacrymaHistory().Sum(h => h.mPointNum), board.GetTotalLacrymaPoint());
				Play.Fight(host, () => State(BattleSceneManager.BATTLE_STATE.CHARA_PART) && BattleSceneManager.Instance.CharaStates.Any(u => u != null && u.GetIsSpGaugeMax()));
				int unit = Array.FindIndex(BattleSceneManager.Instance.CharaStates, u => u != null && u.GetIsSpGaugeMax());
				host.Click("Characterstates_" + unit);
				for (int i = 0; i < 300 && !State(BattleSceneManager.BATTLE_STATE.CHARACTER_SP_ACTION); i++) {
					host.Frames(1);
				}
				Assert.True(State(BattleSceneManager.BATTLE_STATE.CHARACTER_SP_ACTION));
				Play.Fight(host, () => Application.loadedLevelName == "BattleResultScene");
				Assert.Equal("BattleResultScene", Application.loadedLevelName);
				Assert.Null(a.Play);
				Assert.Equal(Quest.OCCUR, a.Quests.First(q => q.QuestId == 10010001).Status);
				Assert.Contains(a.Quests, q => q.QuestId == 10010002);
				// The three stages' enemies' 300 coins and the 1000 of the three-star reward the clear reached.
				Assert.Equal(1300u, a.Player.Money[Player.MONEY_FREE]);
				Assert.Equal(180.0, a.Units[0].Exp);
				Assert.Equal(35.0, a.Player.Exp);
				Assert.Equal(2u, a.Player.Level);
				Assert.Equal(2u, PlayerData.Instance.Level);
				Assert.Equal("45", AppManager.ExpLabel.text);
				Assert.Equal(1, QuestManager.Instance.quest_info[10010001].is_cleared);
				Play.ThroughResult(host, "OkBtn", "EnterButton", "NoRequestBtn");
				Assert.True(host.Until("Hub_101/Hub", 900));
				host.Frames(60);
				PickQuest(host);
				Assert.NotNull(GameHost.Find("0/clear"));
				Assert.Null(GameHost.Find("1/clear"));
				Depart(host);
				Assert.Equal(10010001u, a.Play.QuestId);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>After the clear, the score with its stars and star reward, the drops, the units' exp, the mission the battle cleared
		/// (quest_clear counts the enemies, the log's heat gauges and the coins) with its reward, then the friend request to the helper (friend_request)
		/// and back home; the buttons and touches advance it. The helper, another player, paid its friend points.</summary>
		[Fact]
		public void TheResultShowsScoreAndRewardsAndSendsTheHelperAFriendRequest()
		{
			using (GameHost host = Home(a => a.Missions.AddRange(new[] { new Mission { MissionId = 3, ProgressCount = 28 }, new Mission { MissionId = 2 }, new Mission { MissionId = 4 } }))) {
				Account a = Play.Player(host);
				Depart(host);
				Play.Fight(host, () => Application.loadedLevelName == "BattleResultScene");
				uint heat = BattleInfoManager.Instance.Score.heat_max;
				Assert.Equal(Game.MISSION_CLEAR, a.Missions.Single(m => m.MissionId == 3).Status);
				Assert.Equal(30u, a.Missions.Single(m => m.MissionId == 3).ProgressCount);
				Assert.NotEqual(0u, a.Missions.Single(m => m.MissionId == 4).ProgressCount);
				var shown = Play.ThroughResult(host, "RequestBtn", "OkBtn", "EnterButton");
				Assert.Contains(shown, s => s.Contains("Victory bonus"));
				Assert.Contains(shown, s => s.Contains("Aren"));
				Assert.Contains(shown, s => s.Contains("Defeat 30 enemies") && s.Contains("Spirit Crystal x1"));
				Assert.NotEqual(0u, heat);
				Assert.Equal(heat, a.Missions.Single(m => m.MissionId == 2).ProgressCount);
				Assert.Equal(1u, a.Items.Single(i => i.ItemId == 200001).Amount);
				Assert.Equal(Game.FRIEND_POINT_OTHERS, a.Player.FriendPoint);
				Assert.Equal(Game.FRIEND_POINT_OTHERS, PlayerData.Instance.GetPoint(Player.POINT_FRIEND));
				Assert.Equal(Game.FRIEND_REQUEST, a.Friends[host.Server.Game.FindAccount("helper")]);
				Assert.True(host.Until("QuestScene", 600));
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>A quest with a story before it plays its story script in StoryScene, touches advance the text, and the
		/// battle follows.</summary>
		[Fact]
		public void AQuestsStoryPlaysBeforeItsBattle()
		{
			using (GameHost host = Home(a => a.Quests[0].QuestId = 10020002)) {
				host.Click("Hub_102/Hub");
				host.Frames(60);
				host.Click("QuestUI_SectionBtn_1");
				host.Frames(60);
				host.Click("0/Btn");
				host.Frames(60);
				host.Click("QuestUI_HelperSelect(Clone)/ScrollView/Grid/0");
				host.Frames(60);
				host.Click("QuestUI_TeamSelect(Clone)/Btn");
				Assert.True(host.Until("StoryScene", 600));
				bool shown = false;
				for (int i = 0; i < 60 && Application.loadedLevelName == "StoryScene"; i++) {
					host.Frames(30);
					shown |= GameHost.Screen().Contains("The village was quiet the night we left.");
					host.Run("touch");
				}
				Assert.True(shown);
				Assert.True(host.Until("BattleScene", 600));
				Assert.Equal(10020002u, Play.Player(host).Play.QuestId);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>A battle left when the game closed is offered at the next login, resumes from battleinfo.dat and is won to the quest's clear.</summary>
		[Fact]
		public void ABattleLeftWhenTheGameClosedResumesAtTheNextLogin()
		{
			Server server = new Server();
			string url = server.Start(0, Engine.DataFolder);
			string save = Path.Combine(Path.GetTempPath(), "lordania-quest-" + Guid.NewGuid().ToString("N"));
			try {
				Game game = server.Game;
				Play.NewPlayer(game, Play.Uuid, "Tester", 1);
				Play.NewPlayer(game, "helper", "Helper", 2);
				Account a = game.FindAccount(Play.Uuid);
				for (uint flag = 4000; flag <= 4010; flag++) {
					a.Player.Flags.Add(flag);
				}
				using (GameHost host = new GameHost(serverUrl: url, saveFolder: save, output: new StringWriter())) {
					host.Boot();
					Talvorix.Application.Cache.ApplicationCache.Save("UUID", Play.Uuid);
					GameSaveData.GetEtcSaveData().mAgreementCheck = 1;
					host.Until("TOUCH_SCREEN");
					Play.ToHome(host);
					Depart(host);
					Assert.True(State(BattleSceneManager.BATTLE_STATE.CHARA_PART));
				}
				Assert.True(a.IsBattle);
				using (GameHost host = new GameHost(serverUrl: url, saveFolder: save, output: new StringWriter())) {
					host.Boot();
					Assert.True(host.Until("TOUCH_SCREEN"));
					host.Click("title_bg_sprite");
					if (host.Until("agreement_btn", 30)) {
						host.Click("agreement_btn");
					}
					Assert.True(host.Until("window/ptn2/button1", 900));
					Assert.Contains("A battle was left unfinished.", GameHost.Screen());
					host.Click("window/ptn2/button1");
					Assert.True(host.Until("BattleScene", 900));
					for (int i = 0; i < 900 && !State(BattleSceneManager.BATTLE_STATE.CHARA_PART); i++) {
						host.Frames(1);
					}
					Assert.True(State(BattleSceneManager.BATTLE_STATE.CHARA_PART));
					Assert.Equal(new uint[] { 1001, 1002 }, BattleInfoManager.Instance.BattleInfoList[0].enemy_info.Select(e => e.enemy_id));
					Play.Fight(host, () => Application.loadedLevelName == "BattleResultScene");
					Assert.Equal(1, a.Quests.First(q => q.QuestId == 10010001).IsCleared);
					Assert.Empty(host.Exceptions);
				}
			} finally {
				server.Stop();
				Directory.Delete(save, true);
			}
		}

		/// <summary>A battle left unfinished is offered at login; declining sends battle_end and goes home.</summary>
		[Fact]
		public void ABattleLeftUnfinishedIsOfferedAtLoginAndCanBeEnded()
		{
			using (GameHost host = Play.Returning()) {
				Account a = Play.Player(host);
				a.IsBattle = true;
				host.Click("title_bg_sprite");
				Assert.True(host.Until("window/ptn2/button2", 900));
				Assert.Contains("A battle was left unfinished.", GameHost.Screen());
				host.Click("window/ptn2/button2");
				Assert.True(host.Until("QuestScene", 900));
				Assert.False(a.IsBattle);
				Assert.False(PlayerData.Instance.IsBattleFlg);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The battle menu's retire asks first, then quest_retire ends the quest on the server and leads home.</summary>
		[Fact]
		public void TheBattleMenuRetiresBackHome()
		{
			using (GameHost host = Home()) {
				Account a = Play.Player(host);
				Depart(host);
				host.Click("BattleTopUI(Clone)/Menu");
				Assert.True(host.Until("BattleMenuUI(Clone)/Btn3"));
				host.Frames(30);
				host.Click("BattleMenuUI(Clone)/Btn3");
				Assert.True(host.Until("window/ptn2/button1"));
				Assert.Contains("Retire from this quest?", GameHost.Screen());
				host.Click("window/ptn2/button1");
				Assert.True(host.Until("QuestScene", 600));
				Assert.Null(a.Play);
				Assert.False(a.IsBattle);
				Assert.False(PlayerData.Instance.IsBattleFlg);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The guardian at the third quest's last stage defeats the team; a touch brings the revive offer, and quest_continue spends
		/// its stones and revives the team (the billing currency, 3). With too few stones the offer opens the stone shop instead.</summary>
		[Theory]
		[InlineData(10u)]
		[InlineData(2u)]
		public void ADefeatOffersToContinueForStones(uint stones)
		{
			var sw = new StringWriter();
			using (GameHost host = Home(a => { a.Quests[0].QuestId = 10010003; a.Player.Money[Player.MONEY_BILLING] = stones; }, sw)) {
				Account a = Play.Player(host);
				Depart(host);
				Play.Fight(host, () => BattleSceneManager.Instance.StageNo == 2 && State(BattleSceneManager.BATTLE_STATE.CHARA_PART), 40000);
				Play.Fight(host, () => GameHost.Find("window/ptn2/button1") != null, 20000, attack: false);
				for (int i = 0; i < 600 && GameHost.Find("window/ptn2/button1") == null; i += 30) {
					host.Run("touch");
					host.Frames(28);
				}
				Assert.Contains("Revive it for 5 Magic Stones? (You have " + stones + ")", GameHost.Screen());
				host.Click("window/ptn2/button1");
				if (stones >= 5) {
					for (int i = 0; i < 600 && !State(BattleSceneManager.BATTLE_STATE.CHARA_PART); i++) {
						host.Frames(1);
					}
					Assert.Equal(5u, a.Player.Money[Player.MONEY_BILLING]);
					Assert.Equal(1u, a.Play.Continues);
					Assert.True(BattleSceneManager.Instance.CharaStates.Where(u => u != null).All(u => u.Hp > 0));
				} else {
					host.Frames(60);
					Assert.Equal(stones, a.Player.Money[Player.MONEY_BILLING]);
					Assert.Equal(0u, a.Play.Continues);
					// The stone shop opens at its age entry, as for any first purchase.
					Assert.NotNull(GameHost.Find("EntryButton"));
				}
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
