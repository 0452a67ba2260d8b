// Stands in for the game's server: the end of a received quest (continue, retire, clear and its rewards).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
	public partial class Game
	{
		/// <summary>The tutorial flags set by clearing the first three quests of cl_quest, and its end.</summary>
		public static readonly uint[] TutorialQuestFlags = { 4000, 4001, 4005 };
		public const uint FLAG_TUTORIAL_CLEAR = 4010;

		/// <summary>The quest under way, if it is the one the request names.</summary>
		private QuestPlay PlayOf(Call c)
		{
			QuestPlay play = c.Account.Play;
			return play != null && play.QuestId == (uint)c.Num("quest_id") ? play : null;
		}

		/// <summary>Revives the team for the stones of cl_battle_continue_cost row 1.</summary>
		[Rpc(4050)]
		private void quest_continue(Call c)
		{
			uint cost = Master.U(Master.Row("cl_battle_continue_cost", 1), 1);
			if (PlayOf(c) == null) {
				c.Result(ERROR_GENERIC);
				return;
			}
			if (!SpendStones(c, cost)) {
				c.Result(ERROR_SHORTAGE_MONEY);
				return;
			}
			c.Account.Play.Continues++;
			c.Result(0);
		}

		[Rpc(4030)]
		private void quest_retire(Call c)
		{
			if (PlayOf(c) == null) {
				c.Result(ERROR_GENERIC);
				return;
			}
			c.Account.Play = null;
			c.Account.IsBattle = false;
			c.Result(0);
		}

		/// <summary>Grants the cleared quest: the enemies' exp (cl_enemy) to each team unit, their money, the quest's player exp, the helper's
		/// friend points, the drops of the plan, the clear and its rank (cl_quest rank scores; the quest stays open to play again), the next
		/// quest of its cl_quest_section, and the missions' progress (the battle log's heat gauges, the enemies, the money).</summary>
		[Rpc(4040)]
		private void quest_clear(Call c)
		{
			Account a = c.Account;
			QuestPlay play = PlayOf(c);
			if (play == null) {
				c.Result(ERROR_GENERIC);
				return;
			}
			string[] quest = Master.Row("cl_quest", play.QuestId);
			List<string[]> enemies = play.Battles.SelectMany(b => b.Enemies).Select(e => Master.Row("cl_enemy", e.EnemyId)).Where(r => r != null).ToList();
			uint unitExp = (uint)enemies.Sum(e => Master.U(e, 16));
			uint money = (uint)enemies.Sum(e => Master.U(e, 15));
			uint playerExp = Master.U(quest, 12);
			Player p = a.Player;

			foreach (Unit u in a.Teams[play.TeamIdx].Units.Select(id => a.Units.FirstOrDefault(x => x.Uniqid == id)).Where(u => u != null)) {
				string[] master = Master.Row("cl_unit", u.UnitId);
				u.Exp += unitExp;
				uint level = Math.Min(Math.Max(1, Master.U(master, 8)), Master.Rows("cl_unit_exp")
					.Where(r => r[0] == Master.U(master, 14).ToString() && double.Parse(r[2]) <= u.Exp).Select(r => Master.U(r, 1)).DefaultIfEmpty(1u).Max());
				c.Push(UnitCode.UNIT_EXP_UPDATE_R, new { unit_uniqid = u.Uniqid.ToString(), exp = u.Exp });
				if (level != u.Level) {
					u.Level = level;
					c.Push(UnitCode.UNIT_LEVEL_UPDATE_R, new { unit_uniqid = u.Uniqid.ToString(), level });
				}
			}

			p.Exp += playerExp;
			c.Push(5101, new { exp = p.Exp });
			// Row L of cl_player_exp holds the exp at which level L starts (row 1 at 0), as the client reads it.
			uint playerLevel = Math.Max(p.Level, Master.Rows("cl_player_exp").Where(r => Master.U(r, 1) <= p.Exp).Select(r => Master.U(r, 0)).Max());
			if (playerLevel != p.Level) {
				p.Level = playerLevel;
				c.Push(5100, new { level = playerLevel });
			}
			p.Money[Player.MONEY_FREE] += money;
			PushMoney(c, p, Player.MONEY_FREE);
			Account helper = Accounts.FirstOrDefault(x => x.Player.Uniqid == play.HelperUniqid);
			if (helper != null) {
				EventGrant(c, "POINT", 0, HelperPoints(a, helper));
			}

			var drops = play.Battles.SelectMany(b => b.Enemies).SelectMany(e => e.Drops).ToList();
			drops.AddRange(EventQuestClear(c, play.QuestId));
			var newUnits = new List<Unit>();
			var newBook = new List<uint>();
			foreach (var d in drops.Where(d => d.Type == DROP_UNIT)) {
				for (uint i = 0; i < Math.Max(1, d.Amount); i++) {
					newUnits.Add(new Unit { Uniqid = NewId(), UnitId = d.Id });
				}
				if (a.UnitBook.Add(d.Id)) {
					newBook.Add(d.Id);
				}
			}
			if (newUnits.Count > 0) {
				a.Units.AddRange(newUnits);
				c.Push(UnitCode.UNIT_INSERT_R, new { unit_info = newUnits.Select(u => u.Info).ToArray() });
			}
			if (newBook.Count > 0) {
				c.Push(UnitCode.UNIT_BOOK_INSERT_R, new { unit_id = newBook.ToArray() });
			}
			foreach (var d in drops.Where(d => d.Type == DROP_ITEM)) {
				Item have = a.Items.FirstOrDefault(i => i.ItemId == d.Id);
				if (have != null && Master.Row("cl_item", d.Id)?[4] == "MAX") {
					have.Amount += d.Amount;
					c.Push(UnitCode.ITEM_AMOUNT_UPDATE_R, new { item_uniqid = have.Uniqid.ToString(), amount = have.Amount });
				} else {
					var item = new Item { Uniqid = NewId(), ItemId = d.Id, Amount = d.Amount };
					a.Items.Add(item);
					c.Push(7000, new { item_info = new[] { item.Info } });
				}
			}

			uint starsBefore = (uint)a.Quests.Sum(x => x.ClearRank);
			uint score = (uint)c.Num("score");
			uint rank = (uint)new[] { 15, 16, 17 }.Count(col => Master.U(quest, col) <= score);
			Quest q = a.Quests.First(x => x.QuestId == play.QuestId);
			q.IsCleared = 1;
			q.Score = Math.Max(q.Score, score);
			q.ClearRank = Math.Max(q.ClearRank, rank);
			c.Push(4102, new { quest_info = q.Info });
			foreach (uint next in NextQuests(play.QuestId).Where(id => !a.Quests.Any(x => x.QuestId == id))) {
				var occur = new Quest { QuestId = next };
				a.Quests.Add(occur);
				c.Push(4010, new { quest_info = occur.Info });
			}
			uint stars = (uint)a.Quests.Sum(x => x.ClearRank);
			c.Push(4103, new { star_amount = stars });
			// The cl_quest_star_reward rows whose star count the clear reached (REWARD_TYPE: 2 ITEM, 3 MONEY, 4 BILLING).
			var starRewards = Master.Rows("cl_quest_star_reward").Where(r => Master.U(r, 0) > starsBefore && Master.U(r, 0) <= stars)
				.Select(r => (Type: r[1] == "ITEM" ? 2 : r[1] == "MONEY" ? 3 : r[1] == "BILLING" ? 4 : 0, Id: Master.U(r, 2), Amount: Master.U(r, 3))).ToList();
			foreach (var r in starRewards) {
				if (r.Type == 2) {
					var item = new Item { Uniqid = NewId(), ItemId = r.Id, Amount = r.Amount };
					a.Items.Add(item);
					c.Push(7000, new { item_info = new[] { item.Info } });
				} else if (r.Type != 0) {
					int moneyType = r.Type == 3 ? Player.MONEY_FREE : Player.MONEY_BILLING;
					p.Money[moneyType] += r.Amount;
					PushMoney(c, p, moneyType);
				}
			}

			int tutorial = Array.FindIndex(Master.Rows("cl_quest").Take(TutorialQuestFlags.Length).ToArray(), r => Master.U(r, 0) == play.QuestId);
			var clearRewards = new List<object>();
			if (tutorial >= 0 && !p.Flags.Contains(FLAG_TUTORIAL_CLEAR) && p.Flags.Add(TutorialQuestFlags[tutorial])) {
				c.Push(PLAYER_FLAG_UPDATE_R, new { flag_id = TutorialQuestFlags[tutorial], value = (byte)1 });
				// The last tutorial quest's clear reward is the stones of the tutorial's draw, cl_gacha's single PREMIUM row.
				if (tutorial == TutorialQuestFlags.Length - 1) {
					uint stones = Master.U(Master.Rows("cl_gacha").First(r => r[4] == "PREMIUM" && r[6] == "1"), 10);
					EventGrant(c, "BILLING", 0, stones);
					clearRewards.Add(new { reward_type = 4, reward_id = 0u, reward_amount = stones });
				}
			}

			object[] missionRewards = CheckMissions(c, new Dictionary<string, uint> {
				{ "HEAT_MAX", (uint)(JsonNode.Parse(c.Str("battle_log") ?? "{}")["heat_max"]?.GetValue<double>() ?? 0) },
				{ "ENEMY_SUBDUE", (uint)play.Battles.Sum(b => b.Enemies.Count) },
				{ "MONEY_OBTAIN", money },
			});

			c.Push(4200, new {
				result_info = new {
					exp = unitExp,
					money,
					reward_info = clearRewards,
					drop_info = drops.Select(d => new { drop_type = d.Type, drop_id = d.Id, drop_amount = d.Amount }).ToArray(),
					star_reward_info = starRewards.Select(r => new { reward_type = r.Type, reward_id = r.Id, reward_amount = r.Amount }).ToArray(),
					mission_reward_info = missionRewards,
					player_exp = playerExp,
				}
			});
			a.Play = null;
			a.IsBattle = false;
			c.Result(0);
		}

		/// <summary>The quest after this one in its cl_quest_section, or the first of the next section when it is the last.</summary>
		private IEnumerable<uint> NextQuests(uint questId)
		{
			string[][] sections = Master.Rows("cl_quest_section");
			for (int s = 0; s < sections.Length; s++) {
				string[] ids = Ids(sections[s][2]);
				int at = Array.IndexOf(ids, questId.ToString());
				if (at >= 0) {
					string next = at + 1 < ids.Length ? ids[at + 1] : s + 1 < sections.Length ? Ids(sections[s + 1][2]).FirstOrDefault() : null;
					return next == null ? new uint[0] : new[] { uint.Parse(next) };
				}
			}
			return new uint[0];
		}
	}
}
