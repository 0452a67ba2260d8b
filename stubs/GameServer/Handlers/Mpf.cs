// Stands in for the game's server: the weekly ranked event (MPF): its weeks, scores, rankings, rewards and the players' magic points.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	/// <summary>One week of an MPF event: the enemy to fight, the time to fight it and the top's image.</summary>
	public partial class MpfWeek
	{
		/// <summary>MPF_WEEK_STATUS 1 OPEN, 2 END, 3 RESULT.</summary>
		public const byte OPEN = 1, END = 2;

		public uint EventId;
		public uint WeekId;
		public uint Start;
		public uint End;
		public uint EnemyId;
		public uint BattleTime;
		public string TopImageName;
		/// <summary>Each player's high score this week.</summary>
		public Dictionary<Account, uint> HighScores = new Dictionary<Account, uint>();

		public byte Status => Game.Now <= End ? OPEN : END;
	}

	public partial class Account
	{
		public uint MagicPoint = Game.MAGIC_POINT_MAX;
		public uint MagicPointUpdateTime;
	}

	public partial class Game
	{
		/// <summary>RESULT_CODE values of the MPF functions.</summary>
		public const int ERROR_SHORTAGE_MAGIC_POINT = 81, ERROR_PLAYER_MAGIC_POINT_IS_MAX = 82, ERROR_MPF_WEEK_STATUS_IS_END = 83;
		public const uint MAGIC_POINT_MAX = 5, MPF_WEEK_SECONDS = 7 * 86400;

		public readonly List<MpfWeek> MpfWeeks = new List<MpfWeek>();

		/// <summary>The week of the event that holds now (the last one once they are over); its enemy, battle time and top image from the
		/// event's last row of mpf_week (event id, from week id, enemy id, battle time, top image name) that starts by then.</summary>
		public MpfWeek MpfCurrentWeek(uint eventId)
		{
			GameEvent e = Events.FirstOrDefault(x => x.EventId == eventId);
			if (e == null) {
				return null;
			}
			uint weekId = 1 + (Math.Min(Now, e.EndTime) - Math.Min(e.BeginTime, Now)) / MPF_WEEK_SECONDS;
			MpfWeek week = MpfWeeks.FirstOrDefault(w => w.EventId == eventId && w.WeekId == weekId);
			if (week == null) {
				uint start = e.BeginTime + (weekId - 1) * MPF_WEEK_SECONDS;
				string[] row = Master.Rows("mpf_week").LastOrDefault(r => Master.U(r, 0) == eventId && Master.U(r, 1) <= weekId);
				week = new MpfWeek {
					EventId = eventId, WeekId = weekId, Start = start, End = Math.Min(e.EndTime, start + MPF_WEEK_SECONDS - 1),
					EnemyId = Master.U(row, 2), BattleTime = Master.U(row, 3), TopImageName = row?[4] ?? string.Empty,
				};
				MpfWeeks.Add(week);
			}
			return week;
		}

		private MpfWeek MpfWeekOf(Call c)
		{
			uint eventId = (uint)c.Num("event_id");
			uint weekId = (uint)c.Num("week_id");
			MpfWeek current = MpfCurrentWeek(eventId);
			return weekId == 0 || current?.WeekId == weekId ? current : MpfWeeks.FirstOrDefault(w => w.EventId == eventId && w.WeekId == weekId);
		}

		/// <summary>Rank by high score, 1 the best; 0 for none.</summary>
		private static uint MpfRank(MpfWeek week, Account a)
		{
			return week.HighScores.TryGetValue(a, out uint score) ? 1 + (uint)week.HighScores.Count(x => x.Value > score) : 0;
		}

		private void PushMagicPoint(Call c)
		{
			c.Push(25070, new { magic_point = c.Account.MagicPoint });
			c.Push(25071, new { update_time = c.Account.MagicPointUpdateTime });
		}

		[Rpc(25000)]
		private void mpf_check(Call c)
		{
			uint eventId = (uint)c.Num("event_id");
			MpfWeek week = RunningEvent(eventId) == null ? null : MpfCurrentWeek(eventId);
			if (week == null) {
				c.Result(ERROR_GENERIC);
				return;
			}
			c.Push(25002, new {
				event_id = eventId, current_week_id = week.WeekId, last_week_id = week.WeekId > 1 ? week.WeekId - 1 : 0,
				magic_point = c.Account.MagicPoint, magic_point_update_time = c.Account.MagicPointUpdateTime,
			});
			c.Result(0);
		}

		[Rpc(25010)]
		private void mpf_get_week_info(Call c)
		{
			MpfWeek week = MpfWeekOf(c);
			if (week == null) {
				c.Result(ERROR_GENERIC);
				return;
			}
			week.HighScores.TryGetValue(c.Account, out uint high);
			string Date(uint t) => DateTimeOffset.FromUnixTimeSeconds(t).ToLocalTime().ToString("yyyy/MM/dd HH:mm");
			c.Push(25012, new {
				mpf_week_info = new {
					event_id = week.EventId, week_id = week.WeekId, status = week.Status,
					period = Date(week.Start) + " - " + Date(week.End), period_start = Date(week.Start), period_end = Date(week.End),
					high_score = high, rank = MpfRank(week, c.Account), enemy_id = week.EnemyId, battle_time = week.BattleTime,
					top_image_name = week.TopImageName,
				},
			});
			c.Result(0);
		}

		[Rpc(25080)]
		private void mpf_ranking_get_list(Call c)
		{
			MpfWeek week = MpfWeekOf(c);
			c.Push(25082, new {
				ranking_info = week == null ? new object[0] : EventRanking(c.Account, (int)c.Num("ranking_type"), a => week.HighScores.TryGetValue(a, out uint s) ? s : (double?)null)
					.Select(x => (object)new { x.rank, point = (uint)x.point, player_summary_info = EventSummary(x.a) }).ToArray(),
			});
			c.Result(0);
		}

		/// <summary>The week's rewards by rank: the event's rows of cl_ranking_reward (id, lowest rank, highest rank, item set).</summary>
		[Rpc(25020)]
		private void mpf_reward_info_get_list(Call c)
		{
			uint eventId = (uint)c.Num("event_id");
			c.Push(25022, new {
				mpf_reward_info = Master.Rows("cl_ranking_reward").Where(r => Master.U(r, 0) == eventId)
					.Select(r => new { rank_min = Master.U(r, 1), rank_max = Master.U(r, 2), item_set_id = Master.U(r, 3) }).ToArray(),
			});
			c.Result(0);
		}

		/// <summary>One magic point for the week's fight.</summary>
		[Rpc(25040)]
		private void mpf_battle_begin(Call c)
		{
			uint eventId = (uint)c.Num("event_id");
			MpfWeek week = RunningEvent(eventId) == null ? null : MpfCurrentWeek(eventId);
			if (week == null || week.Status != MpfWeek.OPEN) {
				c.Result(ERROR_MPF_WEEK_STATUS_IS_END);
				return;
			}
			if (c.Account.MagicPoint == 0) {
				c.Result(ERROR_SHORTAGE_MAGIC_POINT);
				return;
			}
			c.Account.MagicPoint--;
			c.Account.MagicPointUpdateTime = Now;
			c.Account.IsBattle = true;
			PushMagicPoint(c);
			c.Push(25042, new { mpf_battle_info = new { event_id = eventId, enemy_id = week.EnemyId, battle_time = week.BattleTime } });
			c.Result(0);
		}

		/// <summary>The score counts toward the week's high score; the result tells the new rank and the player overtaken.</summary>
		[Rpc(25050)]
		private void mpf_battle_end(Call c)
		{
			c.Account.IsBattle = false;
			MpfWeek week = MpfCurrentWeek((uint)c.Num("event_id"));
			if (week == null) {
				c.Result(ERROR_GENERIC);
				return;
			}
			uint score = (uint)c.Num("score");
			uint oldRank = MpfRank(week, c.Account);
			week.HighScores.TryGetValue(c.Account, out uint high);
			bool better = score > high || !week.HighScores.ContainsKey(c.Account);
			KeyValuePair<Account, uint> overtaken = default;
			if (better) {
				overtaken = week.HighScores.Where(x => x.Key != c.Account && x.Value < score && x.Value >= high).OrderByDescending(x => x.Value).FirstOrDefault();
				week.HighScores[c.Account] = high = Math.Max(high, score);
			}
			uint rank = MpfRank(week, c.Account);
			c.Push(25052, new {
				mpf_battle_result_info = new {
					high_score = high, rank, is_update_high_score = (byte)(better && score > 0 ? 1 : 0),
					is_update_rank = (uint)(oldRank == 0 || rank < oldRank ? 1 : 0),
					overtaken_player_high_score = overtaken.Value, overtaken_player_rank = overtaken.Key == null ? 0 : MpfRank(week, overtaken.Key),
					overtaken_player_summary_info = overtaken.Key == null ? EventSummary(c.Account) : EventSummary(overtaken.Key),
				},
			});
			c.Result(0);
		}

		/// <summary>Refills the magic points for the stones of cl_billing_use's MAGIC_POINT_RECOVERY row.</summary>
		[Rpc(25060)]
		private void magic_point_recovery(Call c)
		{
			uint cost = Master.U(Master.Rows("cl_billing_use").FirstOrDefault(r => r[0] == "MAGIC_POINT_RECOVERY"), 2);
			if (c.Account.MagicPoint >= MAGIC_POINT_MAX) {
				c.Result(ERROR_PLAYER_MAGIC_POINT_IS_MAX);
				return;
			}
			if (!SpendStones(c, cost)) {
				c.Result(ERROR_SHORTAGE_MAGIC_POINT);
				return;
			}
			c.Account.MagicPoint = MAGIC_POINT_MAX;
			c.Account.MagicPointUpdateTime = Now;
			PushMagicPoint(c);
			c.Result(0);
		}
	}
}
