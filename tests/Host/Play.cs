using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;
using GameServer;
using Host;
using Talvorix.Application.Cache;

namespace HostTests
{
	/// <summary>Shared starts for the engine tests: a returning player on the title, and the same player on the home screen.</summary>
	public static class Play
	{
		/// <summary>The UUID of the returning player that Returning caches on the device.</summary>
		public const string Uuid = "00000000-0000-4000-8000-000000000001";

		/// <summary>Boots a host (output to the writer, or none) whose server holds a player "Tester" (level 1, starter units 100100001-3, the first alone in team 0 within the level's cost, tutorial cleared) created through the server's own functions, with the UUID cached and the terms agreed; runs up to the title's touch screen.</summary>
		public static GameHost Returning(TextWriter output = null)
		{
			GameHost host = new GameHost(output: output ?? new StringWriter());
			host.Boot();
			Game game = host.Server.Game;
			string cookie = Call(game, 120, new { }, null).SetCookie.Split(';')[0];
			Call(game, 201, new { auth = new { uuid = Uuid, device_type = 2, invite_code = (string)null } }, cookie);
			Call(game, 5000, new { name = "Tester", initial_unit_id = 1 }, cookie);
			Account a = Player(host);
			for (uint id = 100100002; id <= 100100003; id++) {
				Unit unit = new Unit { Uniqid = game.NewId(), UnitId = id };
				a.Units.Add(unit);
				a.UnitBook.Add(id);
			}
			for (uint flag = 4000; flag <= 4006; flag++) {
				a.Player.Flags.Add(flag);
			}
			a.Player.Flags.Add(4010);
			ApplicationCache.Save("UUID", Uuid);
			GameSaveData.GetEtcSaveData().mAgreementCheck = 1;
			host.Until("TOUCH_SCREEN");
			return host;
		}

		/// <summary>Returning, then the title's tap, the login and load, the loading and the login bonus, the home's entry chain and the day's news closed, up to the map's hubs (QuestScene's hub select).</summary>
		public static GameHost Home(TextWriter output = null)
		{
			return ToHome(Returning(output));
		}

		/// <summary>From the title of Returning (its server state changed as a test needs): the steps of Home, on the same host.</summary>
		public static GameHost ToHome(GameHost host)
		{
			host.Click("title_bg_sprite");
			host.Until("QuestScene", 1500);
			for (int i = 0; i < 600 && QuestScene.Instance?.GetQuestState() != QuestScene.QUEST_STATE.HUB_SELECT; i++) {
				host.Frames(1);
			}
			host.Click("webview_close_btn");
			for (int i = 0; i < 300 && GameHost.Find("Hub_101")?.GetComponents<QuestHubObject>().Length != 1; i++) {
				host.Frames(1);
			}
			return host;
		}

		/// <summary>The server's account of the returning player.</summary>
		public static Account Player(GameHost host)
		{
			return host.Server.Game.FindAccount(Uuid);
		}

		static Game.Reply Call(Game game, int rpc, object param, string cookie)
		{
			Dictionary<string, string> form = new Dictionary<string, string> {
				{ "act", "1" }, { "rpc", rpc.ToString() }, { "seq", "0" },
				{ "param", Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(param))) },
			};
			return game.Handle(form, cookie);
		}
	}
}
