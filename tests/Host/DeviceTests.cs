using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using Android;
using Kayac.Lobi.SDK;
using Host;
using SydeRel;
using UnityEngine;
using Xunit;

namespace HostTests
{
	/// <summary>The device's side of the game: local notifications on suspend and resume and battle recording, on the device's and Lobi's stand-ins.</summary>
	[Collection("Engine")]
	public class DeviceTests
	{
		[Fact]
		public void SuspendSchedulesStaminaFullAtTheTimeItFillsAndResumeCancelsIt()
		{
			using (GameHost host = Play.Returning()) {
				GameServer.Player p = Play.Player(host).Player;
				p.Stamina = 4;
				p.StaminaUpdateTime = GameServer.Game.Now - 100;
				host.Click("title_bg_sprite");
				Assert.True(host.Until("QuestScene", 1500));
				host.Run("pause");
				// 16 points short of 20, 100 s into the first: full 16 * 300 - 100 s after the last update.
				long full = p.StaminaUpdateTime + 16 * 300;
				Assert.Equal("Your stamina is full.", LocalNotification.Scheduled["NotifyLabel1"].Key);
				Assert.InRange(LocalNotification.Scheduled["NotifyLabel1"].Value, full - 15, full + 15);
				Assert.Equal("Your companions are waiting for you.", LocalNotification.Scheduled["NotifyLabel2"].Key);
				host.Run("resume");
				Assert.Empty(LocalNotification.Scheduled);
				Assert.Equal(new[] { "NotifyLabel1", "NotifyLabel2" }, LocalNotification.Cancelled);
				Assert.Empty(host.Exceptions);
			}
		}

		static Dictionary<string, string> Form(int rpc, object param)
		{
			return new Dictionary<string, string> {
				{ "act", "1" }, { "rpc", rpc.ToString() }, { "seq", "0" },
				{ "param", Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(param))) },
			};
		}

		/// <summary>A returning player and a second one "Helper" to lend, with battle recording on or off in the saved options; from
		/// home, the first quest with the first helper, up to the battle's first player turn and its menu button.</summary>
		static GameHost Battle(bool recording)
		{
			GameHost host = Play.Returning();
			GameServer.Game game = host.Server.Game;
			string cookie = game.Handle(Form(120, new { }), null).SetCookie.Split(';')[0];
			game.Handle(Form(201, new { auth = new { uuid = "helper", device_type = 2 } }), cookie);
			game.Handle(Form(5000, new { name = "Helper", initial_unit_id = 2 }), cookie);
			Play.ToHome(host);
			OptionData option = GameSaveData.GetOptionData();
			option.mLobiRec = recording;
			option.Save();
			foreach (string button in new[] { "Hub_101/Hub", "QuestUI_SectionBtn_1", "0/Btn", "QuestUI_HelperSelect(Clone)/ScrollView/Grid/0" }) {
				host.Click(button);
				host.Frames(60);
			}
			host.Click("QuestUI_TeamSelect(Clone)/Btn");
			Assert.True(host.Until("BattleScene", 600));
			for (int i = 0; i < 900 && BattleSceneManager.Instance.GetState() != BattleSceneManager.BATTLE_STATE.CHARA_PART; i++) {
				host.Frames(1);
			}
			return host;
		}

		[Fact]
		public void WithRecordingOnABattleCapturesUntilTheRetire()
		{
			using (GameHost host = Battle(true)) {
				Assert.True(LobiRecBridge.IsCapturing());
				Assert.Equal(false, LobiRecBridge.Settings["SetMicEnable"]);
				host.Click("BattleTopUI(Clone)/Menu");
				Assert.True(host.Until("BattleMenuUI(Clone)/Btn3"));
				host.Frames(30);
				host.Click("BattleMenuUI(Clone)/Btn3");
				Assert.True(host.Until("window/ptn2/button1"));
				host.Click("window/ptn2/button1");
				Assert.True(host.Until("QuestScene", 600));
				Assert.False(LobiRecBridge.IsCapturing());
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>From the battle: the menu's option button opens the options panel without the recording row; a volume set there
		/// is saved and the back button returns to the battle menu.</summary>
		[Fact]
		public void TheBattleMenuOpensTheOptionsWithoutRecording()
		{
			using (GameHost host = Battle(false)) {
				host.Click("BattleTopUI(Clone)/Menu");
				Assert.True(host.Until("BattleMenuUI(Clone)/Btn2"));
				host.Frames(30);
				host.Click("BattleMenuUI(Clone)/Btn2");
				Assert.True(host.Until("SubMenuOptionUI(Clone)/BackBtn"));
				Assert.False(FTBSUtility.FindObject(GameHost.Find("SubMenuOptionUI(Clone)"), "Rec").activeSelf);
				host.Run("slide Bgm/BarFrame 0.4");
				Assert.Equal(0.4f, CSoundManager.Instance.BgmVolume);
				host.Frames(30);
				host.Click("SubMenuOptionUI(Clone)/BackBtn");
				Assert.True(host.Until("BattleMenuUI(Clone)/Btn2"));
				Assert.Null(GameHost.Find("SubMenuOptionUI(Clone)"));
				Assert.Equal(0.4f, OptionData.Load().mBgmValue);
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
