// Stands in for the game's server: the unit functions (team, strengthen, evolve, equip, sell, lock, detail), computed from the player's units and the unit masters.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
	public partial class Game
	{
		/// <summary>RESULT_CODE values and reply frames of the unit functions.</summary>
		public static class UnitCode
		{
			public const int SHORTAGE_MONEY = 11, SHORTAGE_ITEM = 13, EVOLVE_UNABLE = 18, SELL_NOT_EXISTS = 20, IS_LOCKED = 21,
				TEAM_UPDATE_ILLEGAL = 57;
			public const int UNIT_INSERT_R = 2000, UNIT_REMOVE_R = 2010, UNIT_ID_UPDATE_R = 2100, UNIT_LEVEL_UPDATE_R = 2101,
				UNIT_EXP_UPDATE_R = 2102, UNIT_EVOLVE_COUNT_UPDATE_R = 2103, UNIT_SPECIAL_LEVEL_UPDATE_R = 2110,
				UNIT_EQUIP_SLOT_UPDATE_R = 2154, UNIT_COMBINE_STRENGTH_SUCCESS_TYPE_R = 2302, UNIT_BOOK_INSERT_R = 2500,
				PLAYER_MONEY_UPDATE_R = 5106, ITEM_REMOVE_R = 7001, ITEM_AMOUNT_UPDATE_R = 7010, ITEM_EQUIP_UNIT_UNIQID_UPDATE_R = 7012;
			/// <summary>cl_unit columns the server reads.</summary>
			public const int RARE = 3, SAME_ID = 6, MAX_LV = 8, MAX_EVOLVE = 9, EVOLVE_ID = 10, COST = 12, SELL = 13, EXP = 14,
				SP_ID = 24, STRENGTH_RATE_ID = 26, STRENGTH_EXP_ID = 27, ELEMENT = 2;
		}

		/// <summary>The server's own random source (strengthen success, gacha draws); a test may seed it.</summary>
		public Random Random = new Random();

		static Unit FindUnit(Account a, string uniqid)
		{
			return a.Units.FirstOrDefault(u => u.Uniqid.ToString() == uniqid);
		}

		static string[] Strs(Call c, string key)
		{
			return (c.Param[key] as JsonArray ?? new JsonArray()).Select(n => n.GetValue<string>()).ToArray();
		}

		string[] UnitRow(uint unitId)
		{
			return Master.Row("cl_unit", unitId);
		}

		/// <summary>Pushes the player's amount of one kind of money.</summary>
		static void PushMoney(Call c, Player p, int type)
		{
			c.Push(UnitCode.PLAYER_MONEY_UPDATE_R, new { money_type = type, amount = p.Money[type] });
		}

		/// <summary>The level the exp reaches in the unit's cl_unit_exp table, at most its max level.</summary>
		uint UnitLevel(string[] row, double exp)
		{
			uint level = 1;
			foreach (string[] e in Master.Rows("cl_unit_exp").Where(e => e[0] == row[UnitCode.EXP])) {
				if (double.Parse(e[2]) <= exp) {
					level = Math.Max(level, Master.U(e, 1));
				}
			}
			return Math.Min(level, Math.Max(1, Master.U(row, UnitCode.MAX_LV)));
		}

		double UnitLevelExp(string[] row, uint level)
		{
			string[] e = Master.Rows("cl_unit_exp").FirstOrDefault(x => x[0] == row[UnitCode.EXP] && Master.U(x, 1) == level);
			return e == null ? 0 : double.Parse(e[2]);
		}

		/// <summary>A unit and its new entry in the book, pushed as the client reads them.</summary>
		public Unit InsertUnit(Call c, uint unitId, List<uint> newBook)
		{
			var unit = new Unit { Uniqid = NewId(), UnitId = unitId };
			c.Account.Units.Add(unit);
			if (c.Account.UnitBook.Add(unitId)) {
				newBook.Add(unitId);
			}
			return unit;
		}

		[Rpc(8000)]
		private void team_update(Call c)
		{
			Account a = c.Account;
			uint costMax = Master.U(Master.Row("cl_player_exp", a.Player.Level), 2);
			var teams = new List<(uint idx, ulong[] units)>();
			foreach (JsonNode t in c.Param["team_list"] as JsonArray ?? new JsonArray()) {
				ulong[] units = (t["unit_uniqid"] as JsonArray).Select(n => ulong.Parse(n.GetValue<string>())).ToArray();
				uint idx = (uint)t["team_idx"].GetValue<double>();
				List<Unit> members = units.Where(u => u != 0).Select(u => a.Units.FirstOrDefault(x => x.Uniqid == u)).ToList();
				uint cost = (uint)members.Where(u => u != null).Sum(u => Master.U(UnitRow(u.UnitId), UnitCode.COST));
				if (idx >= a.Teams.Length || units.Length != 4 || members.Contains(null) || members.Distinct().Count() != members.Count || cost > costMax) {
					c.Result(UnitCode.TEAM_UPDATE_ILLEGAL);
					return;
				}
				teams.Add((idx, units));
			}
			foreach (var t in teams) {
				a.Teams[t.idx].Units = t.units;
			}
			a.Player.MainTeamIdx = (uint)c.Num("main_team_idx");
			TutorialStep(c, 4003);
			c.Result(0);
		}

		[Rpc(2300)]
		private void unit_combine_strength(Call c)
		{
			Account a = c.Account;
			Unit unit = FindUnit(a, c.Str("base_unit_uniqid"));
			List<Unit> materials = Strs(c, "material_unit_uniqid").Select(id => FindUnit(a, id)).ToList();
			if (unit == null || materials.Count == 0 || materials.Contains(null) || materials.Contains(unit)) {
				c.Result(ERROR_GENERIC);
				return;
			}
			if (materials.Any(m => m.IsLocked != 0 || a.Teams.Any(t => t.Units.Contains(m.Uniqid)))) {
				c.Result(UnitCode.IS_LOCKED);
				return;
			}
			string[] row = UnitRow(unit.UnitId);
			uint money = Master.U(Master.Row("cl_unit_combine_strength_cost", unit.Level), 1) * (uint)materials.Count;
			if (a.Player.Money[Player.MONEY_FREE] < money) {
				c.Result(UnitCode.SHORTAGE_MONEY);
				return;
			}
			long exp = 0;
			foreach (Unit m in materials) {
				string[] mrow = UnitRow(m.UnitId);
				string[] e = Master.Rows("cl_unit_combine_strength_exp").FirstOrDefault(x => x[0] == mrow[UnitCode.STRENGTH_EXP_ID] && Master.U(x, 1) == m.Level);
				long one = e == null ? 0 : long.Parse(e[2]);
				exp += mrow[UnitCode.ELEMENT] == row[UnitCode.ELEMENT] ? one * 15000L / 10000L : one;
			}
			// The success type (1 NORMAL x1, 2 GREAT x1.5, 3 SUPER x2) is drawn with the weights of the base unit's rate row.
			string[] rate = Master.Row("cl_unit_combine_strength_rate", Master.U(row, UnitCode.STRENGTH_RATE_ID));
			uint[] weights = { Master.U(rate, 1), Master.U(rate, 2), Master.U(rate, 3) };
			int roll = Random.Next((int)Math.Max(1, weights.Sum(w => w))), success = 1;
			for (int i = 0; i < 3 && roll >= weights[i]; i++) {
				roll -= (int)weights[i];
				success = i + 2;
			}
			success = Math.Min(success, 3);
			exp = exp * (10000L + 5000L * (success - 1)) / 10000L;
			uint sameCount = (uint)materials.Count(m => UnitRow(m.UnitId)[UnitCode.SAME_ID] == row[UnitCode.SAME_ID]);

			foreach (Unit m in materials) {
				ReleaseEquip(c, m);
				a.Units.Remove(m);
			}
			c.Push(UnitCode.UNIT_REMOVE_R, new { unit_uniqid = materials.Select(m => m.Uniqid.ToString()).ToArray() });
			unit.Exp = Math.Min(unit.Exp + exp, UnitLevelExp(row, Master.U(row, UnitCode.MAX_LV)));
			unit.Level = UnitLevel(row, unit.Exp);
			c.Push(UnitCode.UNIT_EXP_UPDATE_R, new { unit_uniqid = unit.Uniqid.ToString(), exp = unit.Exp });
			c.Push(UnitCode.UNIT_LEVEL_UPDATE_R, new { unit_uniqid = unit.Uniqid.ToString(), level = unit.Level });
			string spId = row[UnitCode.SP_ID].Trim('[', ']').Split('-').FirstOrDefault() ?? string.Empty;
			uint spMax = Master.U(Master.Rows("cl_special").FirstOrDefault(s => s[0] == spId), 7);
			if (sameCount > 0 && unit.SpecialLevel < spMax) {
				unit.SpecialLevel = Math.Min(spMax, unit.SpecialLevel + sameCount);
				c.Push(UnitCode.UNIT_SPECIAL_LEVEL_UPDATE_R, new { unit_uniqid = unit.Uniqid.ToString(), level = unit.SpecialLevel });
			}
			a.Player.Money[Player.MONEY_FREE] -= money;
			PushMoney(c, a.Player, Player.MONEY_FREE);
			c.Push(UnitCode.UNIT_COMBINE_STRENGTH_SUCCESS_TYPE_R, new { success_type = success });
			TutorialStep(c, 4002);
			c.Result(0);
		}

		[Rpc(2310)]
		private void unit_combine_evolve(Call c)
		{
			Account a = c.Account;
			Unit unit = FindUnit(a, c.Str("unit_uniqid"));
			if (unit == null) {
				c.Result(ERROR_GENERIC);
				return;
			}
			string[] row = UnitRow(unit.UnitId);
			string[] material = Master.Row("cl_unit_combine_evolve_material", unit.UnitId);
			uint evolveId = Master.U(row, UnitCode.EVOLVE_ID);
			if (material == null || (int)Master.U(row, UnitCode.MAX_EVOLVE) <= 0 || evolveId == 0 || UnitRow(evolveId) == null) {
				c.Result(UnitCode.EVOLVE_UNABLE);
				return;
			}
			uint money = Master.U(Master.Row("cl_unit_combine_evolve_cost", Master.U(row, UnitCode.RARE)), 1);
			var needs = new List<(uint id, uint count)>();
			for (int i = 1; i + 1 < material.Length; i += 2) {
				if (Master.U(material, i + 1) > 0) {
					needs.Add((Master.U(material, i), Master.U(material, i + 1)));
				}
			}
			if (a.Player.Money[Player.MONEY_FREE] < money) {
				c.Result(UnitCode.SHORTAGE_MONEY);
				return;
			}
			if (needs.Any(n => a.Items.Where(i => i.ItemId == n.id).Sum(i => i.Amount) < n.count)) {
				c.Result(UnitCode.SHORTAGE_ITEM);
				return;
			}
			foreach (var n in needs) {
				uint left = n.count;
				foreach (Item item in a.Items.Where(i => i.ItemId == n.id).ToList()) {
					uint take = Math.Min(left, item.Amount);
					item.Amount -= take;
					left -= take;
					if (item.Amount == 0) {
						a.Items.Remove(item);
						c.Push(UnitCode.ITEM_REMOVE_R, new { item_uniqid = new[] { item.Uniqid.ToString() } });
					} else {
						c.Push(UnitCode.ITEM_AMOUNT_UPDATE_R, new { item_uniqid = item.Uniqid.ToString(), amount = item.Amount });
					}
				}
			}
			unit.UnitId = evolveId;
			unit.EvolveCount++;
			unit.Level = 1;
			unit.Exp = 0;
			c.Push(UnitCode.UNIT_ID_UPDATE_R, new { unit_uniqid = unit.Uniqid.ToString(), unit_id = unit.UnitId });
			c.Push(UnitCode.UNIT_EVOLVE_COUNT_UPDATE_R, new { unit_uniqid = unit.Uniqid.ToString(), evolve_count = unit.EvolveCount });
			c.Push(UnitCode.UNIT_LEVEL_UPDATE_R, new { unit_uniqid = unit.Uniqid.ToString(), level = unit.Level });
			c.Push(UnitCode.UNIT_EXP_UPDATE_R, new { unit_uniqid = unit.Uniqid.ToString(), exp = unit.Exp });
			a.Player.Money[Player.MONEY_FREE] -= money;
			PushMoney(c, a.Player, Player.MONEY_FREE);
			if (a.UnitBook.Add(evolveId)) {
				c.Push(UnitCode.UNIT_BOOK_INSERT_R, new { unit_id = new[] { evolveId } });
			}
			c.Result(0);
		}

		/// <summary>Takes the unit's equipment off (the item goes back to the box) and tells the client of both.</summary>
		void ReleaseEquip(Call c, Unit unit)
		{
			if (unit.Equip == null) {
				return;
			}
			unit.Equip.EquipUnit = 0;
			c.Push(UnitCode.ITEM_EQUIP_UNIT_UNIQID_UPDATE_R, new { item_uniqid = unit.Equip.Uniqid.ToString(), unit_uniqid = "0" });
			unit.Equip = null;
			c.Push(UnitCode.UNIT_EQUIP_SLOT_UPDATE_R, new { unit_uniqid = unit.Uniqid.ToString(), equip = new object[0] });
		}

		[Rpc(2152)]
		private void unit_equip_update(Call c)
		{
			Account a = c.Account;
			Unit unit = FindUnit(a, c.Str("unit_uniqid"));
			string itemId = Strs(c, "item_uniqid_list").FirstOrDefault() ?? "0";
			Item item = a.Items.FirstOrDefault(i => i.Uniqid.ToString() == itemId);
			if (unit == null || (itemId != "0" && item == null)) {
				c.Result(ERROR_GENERIC);
				return;
			}
			if (unit.Equip != item) {
				ReleaseEquip(c, unit);
				if (item != null) {
					Unit holder = a.Units.FirstOrDefault(u => u.Equip == item);
					if (holder != null) {
						ReleaseEquip(c, holder);
					}
					item.EquipUnit = unit.Uniqid;
					unit.Equip = item;
					c.Push(UnitCode.ITEM_EQUIP_UNIT_UNIQID_UPDATE_R, new { item_uniqid = item.Uniqid.ToString(), unit_uniqid = unit.Uniqid.ToString() });
					c.Push(UnitCode.UNIT_EQUIP_SLOT_UPDATE_R, new { unit_uniqid = unit.Uniqid.ToString(), equip = new[] { new { slot_idx = 0, item_uniqid = item.Uniqid.ToString(), item_id = item.ItemId } } });
				}
			}
			TutorialStep(c, 4004);
			c.Result(0);
		}

		[Rpc(2400)]
		private void unit_sell(Call c)
		{
			Account a = c.Account;
			List<Unit> units = Strs(c, "unit_uniqid").Select(id => FindUnit(a, id)).ToList();
			if (units.Count == 0 || units.Contains(null)) {
				c.Result(UnitCode.SELL_NOT_EXISTS);
				return;
			}
			if (units.Any(u => u.IsLocked != 0 || a.Teams.Any(t => t.Units.Contains(u.Uniqid)))) {
				c.Result(UnitCode.IS_LOCKED);
				return;
			}
			foreach (Unit u in units) {
				ReleaseEquip(c, u);
				a.Units.Remove(u);
				a.Player.Money[Player.MONEY_FREE] += Master.U(UnitRow(u.UnitId), UnitCode.SELL);
			}
			c.Push(UnitCode.UNIT_REMOVE_R, new { unit_uniqid = units.Select(u => u.Uniqid.ToString()).ToArray() });
			PushMoney(c, a.Player, Player.MONEY_FREE);
			c.Result(0);
		}

		[Rpc(2150)]
		private void unit_locked_update(Call c)
		{
			foreach (JsonNode n in c.Param["unit_list"] as JsonArray ?? new JsonArray()) {
				Unit unit = FindUnit(c.Account, n["unit_uniqid"].GetValue<string>());
				if (unit != null) {
					unit.IsLocked = (byte)n["is_locked"].GetValue<double>();
				}
			}
			c.Result(0);
		}

		[Rpc(2160)]
		private void unit_view_detail(Call c)
		{
			Unit unit = FindUnit(c.Account, c.Str("unit_uniqid"));
			if (unit != null) {
				unit.IsNew = 0;
			}
			c.Result(0);
		}
	}
}
