// Stands in for the game's server: the functions of the start, the account and login (session to load).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	public partial class Game
	{
		/// <summary>RESULT_CODE values these functions answer.</summary>
		public const int ERROR_GENERIC = 1, ERROR_USER_CREATE_DUPLICATE = 36, ERROR_USER_NOTHING = 37,
			ERROR_ILLEGAL_INVITE_CODE = 44, ERROR_NGWORD_USE = 73;

		/// <summary>Words a player name may not contain (compared without case).</summary>
		public static readonly string[] NgWords = { "admin", "official", "gm", "damn", "idiot" };

		/// <summary>The events this server runs (ids from cl_game_event); none unless one is scheduled.</summary>
		public readonly List<GameEvent> Events = new List<GameEvent>();

		public static uint Now => (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();

		public static bool IsNgName(string name)
		{
			return NgWords.Any(word => (name ?? string.Empty).IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0);
		}

		[Rpc(120)]
		private void session_create(Call c)
		{
			c.Session = NewSession();
			c.SetCookie = "SID=" + c.Session.Id + "; path=/";
			c.Result(0);
		}

		[Rpc(160)]
		private void get_sound_version(Call c)
		{
			c.Result(new { version = SoundVersion });
		}

		[Rpc(150)]
		private void get_android_version(Call c)
		{
			c.Result(new { version = AndroidVersion });
		}

		[Rpc(23)]
		private void server_utc(Call c)
		{
			c.Result(new { result = 0, server_utc = Now });
		}

		[Rpc(21)]
		private void ping(Call c)
		{
			c.Result(new { result = 0, server_utc = Now.ToString() });
		}

		/// <summary>Makes the account; one made with an invite code while an invite event (cl_invite) runs gets the event's "to" item set
		/// in its present box, and its inviter the "from" set for each invitee up to the set's count (0: no limit).</summary>
		[Rpc(201)]
		private void user_create(Call c)
		{
			string invite = c.Str("auth", "invite_code");
			Account inviter = string.IsNullOrEmpty(invite) ? null : Accounts.FirstOrDefault(a => a.InviteCode == invite);
			if (!string.IsNullOrEmpty(invite) && inviter == null) {
				c.Result(ERROR_ILLEGAL_INVITE_CODE);
				return;
			}
			string uuid = c.Str("auth", "uuid");
			if (string.IsNullOrEmpty(uuid) || FindAccount(uuid) != null) {
				c.Result(ERROR_USER_CREATE_DUPLICATE);
				return;
			}
			var account = new Account { Uuid = uuid, NativeUserId = 10000000 + (ulong)Accounts.Count() + 1, InvitedBy = inviter };
			account.InviteCode = "IV" + account.NativeUserId.ToString("X6");
			Player p = account.Player;
			p.Uniqid = NewId();
			p.PlayerId = (100000000 + account.NativeUserId % 10000000).ToString();
			string[] level = Master.Row("cl_player_exp", p.Level);
			p.Stamina = Master.U(level, 3);
			p.StaminaUpdateTime = Now;
			p.MaxUnit = Master.U(level, 4);
			p.MaxItem = Master.U(level, 5);
			p.MaxFriend = Master.U(level, 6);
			AddAccount(account);
			c.Session.Account = account;
			foreach (string[] row in Master.Rows("cl_invite").Where(r => inviter != null && Running(Master.U(r, 0)))) {
				string[] from = Master.Row("cl_invite_reward_from", Master.U(row, 1));
				GivePresents(account, Master.U(Master.Row("cl_invite_reward_to", Master.U(row, 1)), 1), "Invite reward");
				if (Master.U(from, 1) == 0 || Accounts.Count(a => a.InvitedBy == inviter) <= Master.U(from, 1)) {
					GivePresents(inviter, Master.U(from, 2), "Invite reward");
				}
			}
			c.Result(0);
		}

		[Rpc(203)]
		private void login(Call c)
		{
			Account account = FindAccount(c.Str("login", "uuid"));
			if (account == null) {
				c.Result(ERROR_USER_NOTHING);
				return;
			}
			c.Session.Account = account;
			c.Push(205, new { native_user_id = (uint)account.NativeUserId });
			c.Push(206, new { user_info = account.UserInfo });
			c.Result(0);
		}

		[Rpc(207)]
		private void login_check(Call c)
		{
			c.Result(FindAccount(c.Str("login", "uuid")) == null ? ERROR_USER_NOTHING : 0);
		}

		[Rpc(209)]
		private void login_check_once(Call c)
		{
			c.Result(c.Account.Uuid == c.Str("login", "uuid") ? 0 : ERROR_SESSION);
		}

		[Rpc(400)]
		private void device_info(Call c)
		{
			c.Account.Device = c.Str("device") ?? string.Empty;
			c.Result(0);
		}

		[Rpc(1000)]
		private void load(Call c)
		{
			Account a = c.Account;
			c.Push(1060, new { player_info = a.Player.Info });
			c.Push(1100, new { user_info = a.UserInfo });
			c.Push(1020, new { item_info = a.Items.Select(i => i.Info).ToArray() });
			c.Push(1010, new { unit_info = a.Units.Select(u => u.Info).ToArray() });
			c.Push(1015, new { unit_id = a.UnitBook.ToArray() });
			c.Push(1070, new { team_info = a.Teams.Select(t => t.Info).ToArray() });
			c.Push(1030, new { quest_info = a.Quests.Select(q => q.Info).ToArray() });
			c.Push(1035, new { star_amount = (uint)a.Quests.Sum(q => q.ClearRank) });
			c.Push(1040, new { is_battle = (byte)(a.IsBattle ? 1 : 0) });
			c.Push(1110, new { mission_info = a.Missions.Select(m => m.Info).ToArray() });
			c.Push(1120, new { game_event_info = Events.Select(e => e.Info).ToArray() });
			c.Result(0);
		}

		[Rpc(5005)]
		private void player_name_check(Call c)
		{
			c.Result(IsNgName(c.Str("name")) ? ERROR_NGWORD_USE : 0);
		}

		/// <summary>Names the player and gives the starter unit of the chosen cl_unit_initial row, in team 0, and the first quest of cl_quest.</summary>
		[Rpc(5000)]
		private void player_insert(Call c)
		{
			Account a = c.Account;
			string name = c.Str("name");
			uint unitId = Master.U(Master.Row("cl_unit_initial", (uint)c.Num("initial_unit_id")), 1);
			if (IsNgName(name)) {
				c.Result(ERROR_NGWORD_USE);
				return;
			}
			if (a.Player.Name.Length > 0 || string.IsNullOrEmpty(name) || unitId == 0) {
				c.Result(ERROR_GENERIC);
				return;
			}
			a.Player.Name = name;
			var unit = new Unit { Uniqid = NewId(), UnitId = unitId };
			a.Units.Add(unit);
			a.UnitBook.Add(unitId);
			foreach (Team t in a.Teams) {
				t.Units[0] = unit.Uniqid;
			}
			string[] quest = Master.Rows("cl_quest").FirstOrDefault();
			if (quest != null && a.Quests.Count == 0) {
				a.Quests.Add(new Quest { QuestId = Master.U(quest, 0) });
			}
			c.Result(0);
		}

		[Rpc(6010)]
		private void battle_end(Call c)
		{
			c.Account.IsBattle = false;
			c.Result(0);
		}
	}
}
