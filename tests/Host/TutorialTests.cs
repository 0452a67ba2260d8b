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
	/// <summary>The tutorial (J10): a new account from the name entry through the opening story and the starter choice to the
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

		/// <summary>The starter choice: the fourth card and its confirmation, up to the home screen's first guide message.</summary>
		static void ChooseDorn(GameHost host)
		{
			host.Click("CharaObj_3/TutorialUI_CharaSelectItem/OkBtn");
			Assert.True(UntilText(host, "Set out with Dorn?"));
			host.Click("window/ptn2/button1");
			Assert.True(host.Until("QuestScene", 1500));
		}

		[Fact]
		public void ANewPlayerChoosesAStarterAndIsGuidedToTheFirstQuest()
		{
			using (GameHost host = new GameHost(output: new StringWriter())) {
				host.Boot();
				ToStarterChoice(host);
				string screen = GameHost.Screen();
				foreach (string name in new[] { "Aren", "Mira", "Gale", "Dorn" }) {
					Assert.Contains("label  " + name, screen);
				}
				ChooseDorn(host);
				Account a = host.Server.Game.FindAccount(GameSaveData.GetUUIDSaveData().mUUID);
				Assert.Equal("Hero", a.Player.Name);
				Assert.Equal(100100004u, Game.LeaderOf(a).UnitId);
				Assert.True(UntilText(host, "Welcome to Lordania!"));
				Assert.True(TutorialManager.Instance.IsTutorial);
				Assert.Equal(TutorialManager.TUTORIAL_STATE.TUTORIAL_QUEST_SELECT1, TutorialManager.Instance.GetState());
				Assert.Equal("1", TutorialEventManager.Instance.current_script_id);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void ARestartAfterTheFirstQuestResumesAtTheSecond()
		{
			Server server = new Server();
			string url = server.Start(0, Engine.DataFolder);
			string save = Path.Combine(Path.GetTempPath(), "lordania-tutorial-" + Guid.NewGuid().ToString("N"));
			try {
				using (GameHost host = new GameHost(serverUrl: url, saveFolder: save, output: new StringWriter())) {
					host.Boot();
					ToStarterChoice(host);
					ChooseDorn(host);
					Assert.True(UntilText(host, "Welcome to Lordania!"));
					Assert.Empty(host.Exceptions);
				}
				// The first quest is cleared (quest_clear sets its step flag), then the game is closed and started again.
				Account a = server.Game.Accounts.Single(x => x.Player.Name == "Hero");
				a.Player.Flags.Add(4000);
				using (GameHost host = new GameHost(serverUrl: url, saveFolder: save, output: new StringWriter())) {
					host.Boot();
					Assert.True(host.Until("TOUCH_SCREEN"));
					host.Click("title_bg_sprite");
					Assert.True(host.Until("QuestScene", 1500));
					Assert.True(UntilText(host, "Well fought! The road leads on into the forest."));
					Assert.Equal(TutorialManager.TUTORIAL_STATE.TUTORIAL_QUEST_SELECT2, TutorialManager.Instance.GetState());
					Assert.Equal("5", TutorialEventManager.Instance.current_script_id);
					Assert.Empty(host.Exceptions);
				}
			} finally {
				server.Stop();
				Directory.Delete(save, true);
			}
		}
	}
}
