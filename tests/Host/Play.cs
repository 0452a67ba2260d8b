using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using GameServer;
using Host;
using Talvorix.Application.Cache;
using UnityEngine;
using UnityEngine.Hosting;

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
			Tester(host);
			ApplicationCache.Save("UUID", Uuid);
			GameSaveData.GetEtcSaveData().mAgreementCheck = 1;
			host.Until("TOUCH_SCREEN");
			return host;
		}

		/// <summary>Makes the player "Tester" of Returning on the host's server, through the server's own functions; gives the account.</summary>
		public static Account Tester(GameHost host)
		{
			Game game = host.Server.Game;
			NewPlayer(game, Uuid, "Tester", 1);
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
			return a;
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

		/// <summary>
		/// Plays the gem board as a user would until the condition holds: in each player turn a finger presses the longest chain of
		/// gems of a team unit's element (by the board's own linking rule) and slides over it with the host's drag.
		/// </summary>
		public static void Fight(GameHost host, Func<bool> done, int maxFrames = 12000, bool attack = true)
		{
			LacrymaManager board = LacrymaManager.Instance;
			Camera cam = NGUITools.FindCameraForLayer(board.gameObject.layer);
			for (int f = 0; f < maxFrames && !done(); f++) {
				BattleSceneManager bsm = BattleSceneManager.Instance;
				if (bsm != null && (bsm.GetState() == BattleSceneManager.BATTLE_STATE.CHARA_PART || bsm.GetState() == BattleSceneManager.BATTLE_STATE.LACRYMA_PART && board.GetIsTimeActive()) && f % 10 == 0) {
					List<LacrymaObject> chain = new List<LacrymaObject>(), other = new List<LacrymaObject>();
					foreach (LacrymaObject first in board.LacrymaList.Where(Usable)) {
						List<LacrymaObject> c = new List<LacrymaObject> { first };
						for (LacrymaObject next = first; next != null; ) {
							next = board.LacrymaList.FirstOrDefault(g => Usable(g) && !c.Contains(g) && board.IsLinkPossLacryma(g, c[c.Count - 1]));
							if (next != null) {
								c.Add(next);
							}
						}
						bool attacks = bsm.CharaStates.Any(u => u != null && u.ElementType.ToString() == first.GetLacrymaType().ToString());
						if (attacks == attack && c.Count > chain.Count) {
							chain = c;
						} else if (attacks != attack && c.Count > other.Count) {
							other = c;
						}
					}
					// With no chain of the wanted kind long enough to break, a player breaks another for new gems.
					if (attack && chain.Count < BattleSetting.Instance.LINK_BREAK_MIN) {
						chain = other;
					}
					if (chain.Count > 0) {
						host.Run("drag " + string.Join(" ", chain.Prepend(chain[0]).Select(g => cam.WorldToScreenPoint(g.transform.position)).Select(p => (int)Math.Round(p.x) + " " + (int)Math.Round(p.y))));
					}
				}
				if (bsm != null && bsm.GetState() == BattleSceneManager.BATTLE_STATE.BATTLE_WIN && f % 60 == 59) {
					host.Run("touch");
				}
				host.Frames(1);
			}
		}

		/// <summary>A user's step through the result: the newest shown button that takes input (OK, Enter), else a touch.</summary>
		public static void Advance(GameHost host, params string[] names)
		{
			UIButtonOnClick[] shown = UnityEngine.Object.FindObjectsOfType<UIButtonOnClick>().Where(b => b.gameObject.activeInHierarchy && b.IsActive() && b.IsOnClickActive).ToArray();
			UIButtonOnClick button = names.Select(n => shown.LastOrDefault(b => b.name == n)).FirstOrDefault(b => b != null);
			if (button == null) {
				host.Run("touch");
				return;
			}
			UICamera.Notify(button.gameObject, "OnPress", true);
			UICamera.Notify(button.gameObject, "OnPress", false);
			UICamera.Notify(button.gameObject, "OnClick", null);
			host.Frames(2);
		}

		/// <summary>Steps through a battle's result up to the quest scene, each 20 frames an Advance with the buttons, then BackBtn (the
		/// detail a newly met unit's drop opens); gives the screens shown before each step.</summary>
		public static List<string> ThroughResult(GameHost host, params string[] names)
		{
			List<string> shown = new List<string>();
			for (int i = 0; i < 150 && Application.loadedLevelName != "QuestScene"; i++) {
				host.Frames(20);
				shown.Add(GameHost.Screen());
				Advance(host, names.Append("BackBtn").ToArray());
			}
			return shown;
		}

		public static bool Usable(LacrymaObject g)
		{
			return !g.IsBreak && !g.IsDel && g.IsTouchActive;
		}

		/// <summary>Makes a player on the server through its own functions: a session, an account and a named player with the
		/// starter unit; gives the session's cookie.</summary>
		public static string NewPlayer(Game game, string uuid, string name, int starter)
		{
			string cookie = Call(game, 120, new { }, null).SetCookie.Split(';')[0];
			Call(game, 201, new { auth = new { uuid, device_type = 2, invite_code = (string)null } }, cookie);
			Call(game, 5000, new { name, initial_unit_id = starter }, cookie);
			return cookie;
		}

		public static Game.Reply Call(Game game, int rpc, object param, string cookie)
		{
			Dictionary<string, string> form = new Dictionary<string, string> {
				{ "act", "1" }, { "rpc", rpc.ToString() }, { "seq", "0" },
				{ "param", Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(param))) },
			};
			return game.Handle(form, cookie);
		}
	}
}
