// Stands in for the game's server: the daily, login and comeback bonuses of the events it runs, from the login bonus masters.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	public partial class Account
	{
		/// <summary>Per bonus event id, where the player stands in it.</summary>
		public Dictionary<uint, BonusRecord> Bonuses = new Dictionary<uint, BonusRecord>();
		/// <summary>The last comeback check (UNIX seconds), from which an absence is counted; 0 before the first.</summary>
		public uint LastSeen;
	}

	/// <summary>A player's progress in one bonus event: days are UNIX days (UTC).</summary>
	public class BonusRecord
	{
		/// <summary>The day of the last bonus given, and of the last boxes picked.</summary>
		public uint Day, BoxDay;
		/// <summary>The day within the event's cycle (1 on the first), and the days logged in one after another.</summary>
		public uint Count, Consecutive;
		/// <summary>The days of a comeback campaign left after today's.</summary>
		public uint Remain;
	}

	public partial class Game
	{
		/// <summary>The days away after which a comeback event gives its bonus.</summary>
		public const uint COMEBACK_ABSENCE_DAYS = 14;
		/// <summary>The boxes of the login bonus's pick-a-box screen.</summary>
		public const int LOGIN_BONUS_BOXES = 9;

		private static readonly Random sBoxRandom = new Random();

		public static uint Today => Now / 86400;

		/// <summary>Whether the event of the id runs now.</summary>
		private bool Running(uint eventId)
		{
			return Events.Any(e => e.EventId == eventId && e.BeginTime <= Now && Now <= e.EndTime);
		}

		private BonusRecord Bonus(Account a, uint eventId)
		{
			if (!a.Bonuses.TryGetValue(eventId, out BonusRecord r)) {
				a.Bonuses[eventId] = r = new BonusRecord();
			}
			return r;
		}

		/// <summary>The day's reward of the event's cl_login_bonus row: the item set of cl_login_bonus_reward for the day in the cycle; 0 if none.</summary>
		private uint DayReward(uint eventId, uint day)
		{
			string[] bonus = Master.Row("cl_login_bonus", eventId);
			string[] reward = Master.Rows("cl_login_bonus_reward").FirstOrDefault(r => r[0] == Master.U(bonus, 2).ToString() && Master.U(r, 1) == day);
			return Master.U(reward, 2);
		}

		/// <summary>Puts the rows of a cl_item_set into the player's present box.</summary>
		public void GivePresents(Account a, uint itemSetId, string subject)
		{
			string[] kinds = { "", "UNIT", "ITEM", "MONEY", "BILLING", "POINT" };
			foreach (string[] row in Master.Rows("cl_item_set").Where(r => r[0] == itemSetId.ToString())) {
				a.Presents.Add(new Present {
					Uniqid = NewId(), Kind = Array.IndexOf(kinds, row[1]), Id = Master.U(row, 2), Amount = Master.U(row, 3),
					Subject = subject, Body = row.Length > 6 ? row[6] : string.Empty, SendTime = Now,
				});
			}
		}

		/// <summary>Advances the event's day once a day; false when today's was given already.</summary>
		private bool NextDay(BonusRecord r, uint cycle)
		{
			if (r.Day == Today) {
				return false;
			}
			r.Consecutive = r.Day + 1 == Today ? r.Consecutive + 1 : 1;
			r.Count = cycle == 0 ? r.Count + 1 : r.Count % cycle + 1;
			r.Day = Today;
			return true;
		}

		[Rpc(15500)]
		private void daily_bonus_check(Call c)
		{
			uint eventId = (uint)c.Num("event_id");
			BonusRecord r = Bonus(c.Account, eventId);
			if (Running(eventId) && NextDay(r, Master.U(Master.Row("cl_login_bonus", eventId), 3))) {
				GivePresents(c.Account, DayReward(eventId, r.Count), "Daily bonus");
			}
			c.Result(0);
		}

		[Rpc(15000)]
		private void login_bonus_check(Call c)
		{
			uint eventId = (uint)c.Num("event_id");
			BonusRecord r = Bonus(c.Account, eventId);
			bool given = Running(eventId) && NextDay(r, Master.U(Master.Row("cl_login_bonus", eventId), 3));
			if (given) {
				GivePresents(c.Account, DayReward(eventId, r.Count), "Login bonus");
			}
			c.Push(15002, new { login_bonus_info = new { is_exists = (byte)(given ? 1 : 0), login_count = r.Count, consecutive_count = r.Consecutive } });
			c.Result(0);
		}

		/// <summary>The boxes of today's login bonus: the setting row of the reached consecutive count gives how many may be picked and the
		/// cl_login_bonus_reward_select list their contents; the picked boxes go to the present box.</summary>
		[Rpc(15010)]
		private void login_bonus_select(Call c)
		{
			uint eventId = (uint)c.Num("event_id");
			uint[] picks = c.Param["select_index"]?.AsArray().Select(n => (uint)n.GetValue<double>()).ToArray() ?? new uint[0];
			BonusRecord r = Bonus(c.Account, eventId);
			string[] setting = Master.Rows("cl_login_bonus_setting")
				.Where(row => row[0] == Master.U(Master.Row("cl_login_bonus", eventId), 1).ToString() && Master.U(row, 1) <= r.Consecutive).LastOrDefault();
			uint[] contents = Master.Rows("cl_login_bonus_reward_select").Where(row => row[0] == Master.U(setting, 3).ToString()).Select(row => Master.U(row, 1)).ToArray();
			if (r.Day != Today || r.BoxDay == Today || setting == null || contents.Length == 0 || picks.Length > Master.U(setting, 2)
				|| picks.Distinct().Count() != picks.Length || picks.Any(i => i >= LOGIN_BONUS_BOXES)) {
				c.Result(ERROR_GENERIC);
				return;
			}
			r.BoxDay = Today;
			uint[] boxes = Enumerable.Range(0, LOGIN_BONUS_BOXES).Select(i => contents[sBoxRandom.Next(contents.Length)]).ToArray();
			foreach (uint i in picks) {
				GivePresents(c.Account, boxes[i], "Login bonus box");
			}
			c.Push(15012, new { content_list = boxes.Select((set, i) => new { index = (uint)i, item_set_id = set }).ToArray() });
			c.Result(0);
		}

		/// <summary>After COMEBACK_ABSENCE_DAYS away a campaign of the event's cycle starts, one reward a day; is_exists while it runs.</summary>
		[Rpc(15100)]
		private void comeback_bonus_check(Call c)
		{
			Account a = c.Account;
			uint eventId = (uint)c.Num("event_id");
			BonusRecord r = Bonus(a, eventId);
			uint cycle = Master.U(Master.Row("cl_login_bonus", eventId), 3);
			if (Running(eventId) && a.LastSeen != 0 && Now - a.LastSeen >= COMEBACK_ABSENCE_DAYS * 86400) {
				r.Count = 0;
				r.Remain = cycle;
				r.Day = 0;
			}
			a.LastSeen = Now;
			bool given = r.Remain > 0 && r.Day != Today;
			if (given) {
				r.Count++;
				r.Remain--;
				r.Day = Today;
				GivePresents(a, DayReward(eventId, r.Count), "Comeback bonus");
			}
			c.Push(15102, new { comeback_bonus_info = new { is_exists = (byte)(given ? 1 : 0), login_count = r.Count, consecutive_count = r.Count, remain_days = r.Remain, bonus_days = cycle } });
			if (given) {
				c.Push(15103, new { comeback_bonus_content_info = new { current_item_set_id = DayReward(eventId, r.Count), next_item_set_id = DayReward(eventId, r.Count + 1) } });
			}
			c.Result(0);
		}
	}
}
