using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GameServer;
using Host;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

namespace HostTests
{
	/// <summary>The tutorial: a new account from the name entry through the opening story and the starter choice to the
	/// guided steps, which follow the step flags the server sets; a restart resumes at the step the flags say.</summary>
	[Collection("Engine")]
	public class TutorialTests
	{
		/// <summary>Runs frames until the screen shows the text (at most the given frames); true when it does.</summary>
		static bool UntilText(GameHost host, string text, int frames = 600)
		{
			for (int i = 0; i < frames && !GameHost.Screen().Contains(text); i++) {
				host.Frames(1);
			}
			return GameHost.Screen().Contains(text);
		}

		/// <summary>Taps until the screen shows the text (a guide's message waits for a tap once it is written out).</summary>
		static bool TapUntilText(GameHost host, string text)
		{
			for (int i = 0; i < 30 && !GameHost.Screen().Contains(text); i++) {
				host.Run("touch");
				host.Frames(10);
			}
			return GameHost.Screen().Contains(text);
		}

		/// <summary>Plays the battle to its end; while the guide speaks (the board locked), taps on as the guide asks. Gives the
		/// tutorial states in which the board showed the state's fixed layout.</summary>
		static HashSet<TutorialManager.TUTORIAL_STATE> FightThrough(GameHost host)
		{
			var layouts = new HashSet<TutorialManager.TUTORIAL_STATE>();
			for (int i = 0; i < 600 && LacrymaManager.Instance == null; i++) {
				host.Frames(1);
			}
			for (int i = 0; i < 200 && Application.loadedLevelName == "BattleScene"; i++) {
				Play.Fight(host, () => Application.loadedLevelName != "BattleScene" || LacrymaManager.Instance != null && !LacrymaManager.Instance.IsTutorialTouchLacryma, 40000);
				if (LacrymaManager.Instance != null && TutorialManager.Instance.TutorialBattleLacrymaDataLoad()?.Select(d => d.mType).SequenceEqual(LacrymaManager.Instance.LacrymaList.Select(l => l.GetLacrymaType())) == true) {
					layouts.Add(TutorialManager.Instance.GetState());
				}
				host.Run("touch");
				host.Frames(10);
			}
			return layouts;
		}

		/// <summary>Taps until the scene is loaded (the story waits for a tap after each line).</summary>
		static bool TapUntilScene(GameHost host, string scene)
		{
			for (int i = 0; i < 60 && Application.loadedLevelName != scene; i++) {
				host.Run("touch");
				host.Frames(10);
			}
			return Application.loadedLevelName == scene;
		}

		/// <summary>A first run: the terms, a new game, the name "Hero", the opening story, up to the starter choice.</summary>
		static void ToStarterChoice(GameHost host)
		{
			Assert.True(host.Until("TOUCH_SCREEN"));
			host.Click("title_bg_sprite");
			host.Click("agreement_btn");
			Assert.True(host.Until("window/ptn2/button1"));
			host.Click("window/ptn2/button1");
			host.Click("invite_button_sprite");
			Assert.True(host.Until("create_player_panel/ok_button_sprite"));
			host.Type("playername_input", "Hero");
			host.Click("create_player_panel/ok_button_sprite");
			Assert.True(host.Until("window/ptn2/button1"));
			host.Click("window/ptn2/button1");
			Assert.True(host.Until("StoryScene"));
			Assert.True(UntilText(host, "The tears of the sky fell as crystals"));
			Assert.True(TapUntilScene(host, "Tutorial_CharaSelectScene"));
			host.Frames(5);
		}

		/// <summary>The starter choice: the card of that number and its confirmation, up to the home screen's first guide message.</summary>
		static void ChooseStarter(GameHost host, int card, string name)
		{
			host.Click("CharaObj_" + card + "/TutorialUI_CharaSelectItem/OkBtn");
			Assert.True(UntilText(host, "Set out with " + name + "?"));
			host.Click("window/ptn2/button1");
			Assert.True(host.Until("QuestScene", 1500));
		}

		/// <summary>With Mira, a starter whose cost with the given Pip reaches the first level's limit.</summary>
		[Fact]
		public void ANewPlayerPlaysTheWholeTutorialToHome()
		{
			const uint starterId = 100100002;
			using (GameHost host = new GameHost(output: new StringWriter())) {
				host.Boot();
				Play.Tester(host);
				ToStarterChoice(host);
				string screen = GameHost.Screen();
				foreach (string name in new[] { "Aren", "Mira", "Gale", "Dorn" }) {
					Assert.Contains("label  " + name, screen);
				}
				ChooseStarter(host, 1, "Mira");
				Account a = host.Server.Game.FindAccount(GameSaveData.GetUUIDSaveData().mUUID);
				Assert.Equal("Hero", a.Player.Name);
				Assert.Equal(starterId, Game.LeaderOf(a).UnitId);
				Assert.True(UntilText(host, "Welcome to Lordania!"));
				Assert.Equal(TutorialManager.TUTORIAL_STATE.TUTORIAL_QUEST_SELECT1, TutorialManager.Instance.GetState());
				Assert.True(TapUntilText(host, "Tap the village to travel there."));
				// A button outside the step stays locked.
				host.Click("Button_menu");
				host.Frames(30);
				Assert.Equal("QuestScene", Application.loadedLevelName);
				Assert.Equal(TutorialManager.TUTORIAL_FLAG.HOME, TutorialManager.Instance.tutorial_flag);

				host.Click("Hub_101/Hub");
				Assert.True(UntilText(host, "Choose the area to explore."));
				host.Click("QuestUI_SectionBtn_1");
				Assert.True(UntilText(host, "Pick the quest \"The Journey Begins\"."));
				host.Click("Btn");
				// The tutorial's helper is the server's guide.
				Assert.True(UntilText(host, "A guide offers to fight beside you."));
				Assert.Contains("label  Guide", GameHost.Screen());
				host.Click("QuestUI_HelperSelect(Clone)/ScrollView/Grid/0");
				Assert.True(UntilText(host, "Your team is ready. Set out!"));
				host.Click("Btn");
				Assert.True(host.Until("BattleScene", 1500));
				Assert.True(UntilText(host, "The crystals below are your power."));
				Assert.Equal(TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_1_1, TutorialManager.Instance.GetState());
				Assert.Equal("2", TutorialEventManager.Instance.current_script_id);
				// The board is the fixed layout of tutorial_lacryma_1_1.xml, and no crystal takes a touch while the guide speaks.
				Assert.Equal(TutorialManager.Instance.TutorialBattleLacrymaDataLoad().Select(d => d.mType),
					LacrymaManager.Instance.LacrymaList.Select(l => l.GetLacrymaType()));
				Assert.False(LacrymaManager.Instance.IsTutorialTouchLacryma);
				for (int i = 0; i < 10 && !LacrymaManager.Instance.IsTutorialTouchLacryma; i++) {
					host.Run("touch");
					host.Frames(10);
				}
				Assert.True(LacrymaManager.Instance.IsTutorialTouchLacryma);
				Assert.NotNull(a.Play);

				// The next two stages start on their fixed layouts too (tutorial_lacryma_1_2.xml, 1_3). The battle won, quest_clear marks
				// the first step done; the result leads home to the second quest.
				Assert.Equal(new[] { TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_1_2, TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_1_3 },
					FightThrough(host).OrderBy(x => x));
				Assert.Equal("BattleResultScene", Application.loadedLevelName);
				Assert.Contains(4000u, a.Player.Flags);
				Play.ThroughResult(host, "OkBtn", "EnterButton");
				Assert.True(UntilText(host, "Well fought! The road leads on into the forest."));
				Assert.Equal(TutorialManager.TUTORIAL_STATE.TUTORIAL_QUEST_SELECT2, TutorialManager.Instance.GetState());
				// The second quest: a helper from the other players (player_get_rental), then two stages to a boss. The drop rolls
				// are seeded so that the Wolf (the second roll, 30%) drops its unit; the Ogre always drops an item.
				host.Server.Game.QuestRandom = new System.Random(Enumerable.Range(0, 100).First(n => { System.Random r = new System.Random(n); r.Next(100); return r.Next(100) < 30; }));
				host.Run("touch");
				host.Frames(30);
				host.Click("Hub_101/Hub");
				host.Frames(60);
				host.Click("QuestUI_SectionBtn_1");
				Assert.True(UntilText(host, "Pick the quest \"Forest Path\"."));
				host.Click("Btn");
				Assert.True(UntilText(host, "Other players lend you their leaders."));
				Assert.Contains("label  Tester", GameHost.Screen());
				host.Click("QuestUI_HelperSelect(Clone)/ScrollView/Grid/0");
				host.Frames(60);
				host.Click("Btn");
				Assert.True(host.Until("BattleScene", 1500));
				Assert.True(UntilText(host, "This time the crystals fall as they will."));
				Assert.True(TapUntilText(host, "label  20"));
				FightThrough(host);
				Assert.Equal("BattleResultScene", Application.loadedLevelName);
				Assert.Contains(4001u, a.Player.Flags);
				Play.ThroughResult(host, "OkBtn", "EnterButton", "NoRequestBtn");
				// The result shows the drops (the Wolf's Pip, the Ogre's two Pips and Iron Sword; the first quest's Wolves may have dropped
				// Pips too), declines the helper's friend request and leads home to the unit steps.
				Assert.True(a.Units.Count(u => u.UnitId == 100300001) > 2);
				Assert.Contains(a.Items, x => x.ItemId == 200001);
				Assert.Contains(a.Items, x => x.ItemId == 200600102);
				Assert.True(UntilText(host, "Open the unit menu."));
				Assert.Equal(TutorialManager.TUTORIAL_STATE.TUTORIAL_UNIT_COMBINE, TutorialManager.Instance.GetState());
				// The unit steps: strengthen the leader with a Pip, place the other Pip in the team, equip the Iron Sword, then home.
				uint level = Game.LeaderOf(a).Level;
				host.Click("Button_Unit");
				Assert.True(UntilText(host, "Tap Strengthen."));
				host.Click("Sell");
				host.Frames(30);
				Assert.Equal(TutorialManager.TUTORIAL_FLAG.UNIT, TutorialManager.Instance.tutorial_flag);
				host.Click("Strength");
				Assert.True(UntilText(host, "Choose the unit to strengthen."));
				ClickUnit(host, starterId);
				host.Click("BtnSelect");
				Assert.True(UntilText(host, "Strengthen: Materials"));
				// A new player takes the list's first icon that is not greyed out (the base is): no unit the tutorial gives is rare enough
				// to open the rare-material question, which no tutorial step unlocks.
				ClickIcon(host, UnityEngine.Object.FindObjectsOfType<UnitIcon>().Where(x => x.gameObject.activeInHierarchy).Select(IconOf)
					.Where(icon => icon.GetComponent<UIButtonOnClick>().IsOnClickActive).OrderBy(icon => IconListUI.GetClickIdx(icon.gameObject)).First());
				host.Click("BtnOK");
				Assert.True(UntilText(host, "Tap Strengthen to fuse them."));
				host.Frames(60);
				host.Click("BtnOK");
				// A tap ends the strengthening's direction.
				Assert.True(TapUntilText(host, "Your unit has grown stronger!"));
				Assert.Contains(4002u, a.Player.Flags);
				Assert.True(Game.LeaderOf(a).Level > level);

				Assert.True(TapUntilText(host, "Add a unit to your team"));
				host.Click("CharaNone_2");
				Assert.True(UntilText(host, "Choose the unit to place in the slot."));
				ClickUnit(host, 100300001);
				host.Frames(60);
				host.Click("Button_Unit");
				Assert.True(UntilText(host, "Units can carry equipment. Tap Equip."));
				Assert.Contains(4003u, a.Player.Flags);

				host.Click("Equip");
				Assert.True(UntilText(host, "Choose the unit to equip."));
				ClickUnit(host, starterId);
				Assert.True(UntilText(host, "Choose the item to give it."));
				host.Click("Icon_1");
				host.Click("BtnYes");
				Assert.True(UntilText(host, "Go back home for your next quest."));
				Assert.Contains(4004u, a.Player.Flags);
				Assert.Equal(200600102u, Game.LeaderOf(a).Equip.ItemId);

				host.Click("Button_Home");
				Assert.True(UntilText(host, "Something stirs inside the old shrine."));
				Assert.Equal(TutorialManager.TUTORIAL_STATE.TUTORIAL_QUEST_SELECT3, TutorialManager.Instance.GetState());
				Assert.Equal(2, a.Teams[0].Units.Count(u => u != 0));

				// The third quest: two stages, then the shrine's guardian; its clear reward is the stones of the tutorial's draw.
				host.Frames(60); // the guide's message is written out before a tap goes on
				host.Run("touch");
				host.Frames(30);
				host.Click("Hub_101/Hub");
				host.Frames(60);
				host.Click("QuestUI_SectionBtn_1");
				Assert.True(UntilText(host, "Pick the quest \"The Old Shrine\"."));
				host.Click("Btn");
				host.Frames(60);
				host.Click("QuestUI_HelperSelect(Clone)/ScrollView/Grid/0");
				host.Frames(60);
				host.Click("Btn");
				Assert.True(host.Until("BattleScene", 1500));
				FightThrough(host);
				// The guardian's stage played its guide script.
				Assert.Equal("14", TutorialEventManager.Instance.current_script_id);
				Assert.Equal("BattleResultScene", Application.loadedLevelName);
				Assert.Contains(4005u, a.Player.Flags);
				Assert.Equal(5u, QuestManager.Instance.QuestResultInfo.reward_info.Single(r => r.reward_type == (int)REWARD_TYPE.BILLING).reward_amount);
				uint stones = a.Player.Money[Player.MONEY_BILLING];
				Play.ThroughResult(host, "OkBtn", "EnterButton", "NoRequestBtn");

				// The tutorial's draw: only the single premium draw is offered; its result ends the tutorial (tutorial_clear).
				Assert.True(UntilText(host, "the summoning gate is open to you"));
				Assert.Equal(TutorialManager.TUTORIAL_STATE.TUTORIAL_GACHA, TutorialManager.Instance.GetState());
				int units = a.Units.Count;
				host.Click("Button_Gatya");
				Assert.True(UntilText(host, "Choose the gacha."));
				host.Click("TwoButton1");
				host.Frames(30);
				host.Click("BtnYes");
				// The draw's direction opens its door on a tap.
				Assert.True(TapUntilText(host, "A new ally has joined you!"));
				Assert.Equal(units + 1, a.Units.Count);
				Assert.True(a.Player.Money[Player.MONEY_BILLING] < stones);
				Assert.Contains(4006u, a.Player.Flags);
				Assert.Contains(4010u, a.Player.Flags);
				// The tutorial ends once the draw's unit detail is closed inside GachaScene.
				host.Run("touch");
				host.Frames(30);
				Assert.True(TutorialManager.Instance.IsTutorial);
				host.Click("BackBtn");
				Assert.True(host.Until("QuestScene", 1500));
				Assert.Null(GameHost.Find("UnitDetail(Clone)"));
				Assert.False(TutorialManager.Instance.IsTutorial);
				Assert.Equal(TutorialManager.TUTORIAL_STATE.TUTORIAL_END, TutorialManager.Instance.GetState());
				Assert.True(UIButtonOnClick.IsTutorialAllActive);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>A new player "Hero" made through the game on a host of the given server and save folder, who then closes the game;
		/// gives the server's account.</summary>
		static Account NewPlayer(string url, Server server, string save)
		{
			using (GameHost host = new GameHost(serverUrl: url, saveFolder: save, output: new StringWriter())) {
				host.Boot();
				ToStarterChoice(host);
				ChooseStarter(host, 3, "Dorn");
				Assert.True(UntilText(host, "Welcome to Lordania!"));
				Assert.Empty(host.Exceptions);
			}
			return server.Game.Accounts.Single(x => x.Player.Name == "Hero");
		}

		/// <summary>Starts the game again on the same server and save folder and logs in from the title.</summary>
		static GameHost Restart(string url, string save)
		{
			GameHost host = new GameHost(serverUrl: url, saveFolder: save, output: new StringWriter());
			host.Boot();
			Assert.True(host.Until("TOUCH_SCREEN"));
			host.Click("title_bg_sprite");
			Assert.True(host.Until("QuestScene", 1500));
			return host;
		}

		/// <summary>Runs the body with a server of its own and a save folder kept across restarts.</summary>
		static void WithServer(Action<string, Server, string> body)
		{
			Server server = new Server();
			string url = server.Start(0, Engine.DataFolder);
			string save = Path.Combine(Path.GetTempPath(), "lordania-tutorial-" + Guid.NewGuid().ToString("N"));
			try {
				body(url, server, save);
			} finally {
				server.Stop();
				Directory.Delete(save, true);
			}
		}

		[Fact]
		public void ARestartAfterTheFirstQuestResumesAtTheSecond()
		{
			WithServer((url, server, save) => {
				Account a = NewPlayer(url, server, save);
				// The first quest is cleared (quest_clear sets its step flag), then the game is started again.
				a.Player.Flags.Add(4000);
				using (GameHost host = Restart(url, save)) {
					Assert.True(UntilText(host, "Well fought! The road leads on into the forest."));
					Assert.Equal(TutorialManager.TUTORIAL_STATE.TUTORIAL_QUEST_SELECT2, TutorialManager.Instance.GetState());
					Assert.Equal("5", TutorialEventManager.Instance.current_script_id);
					Assert.Empty(host.Exceptions);
				}
			});
		}

		/// <summary>Clicks the list icon (Icon_N of its row) that shows the unit; the lists sort their rows.</summary>
		static void ClickUnit(GameHost host, uint unitId)
		{
			ClickIcon(host, IconOf(UnityEngine.Object.FindObjectsOfType<UnitIcon>().First(x => x.gameObject.activeInHierarchy && x.HaveInfo?.dat?.Id == unitId)));
		}

		/// <summary>The list icon (Icon_N of its row) that holds the unit icon.</summary>
		static Transform IconOf(UnitIcon u)
		{
			Transform icon = u.transform;
			while (!icon.name.StartsWith("Icon_")) {
				icon = icon.parent;
			}
			return icon;
		}

		static void ClickIcon(GameHost host, Transform icon)
		{
			// The rows hold Icon_1-5 each: the path grows by the ancestors' names until it names this icon alone.
			string path = icon.name;
			for (Transform t = icon; GameHost.Find(path) != icon.gameObject; ) {
				t = t.parent;
				path = t.name + "/" + path;
			}
			host.Click(path);
			host.Frames(30);
		}
	}
}
