// Stands in for the game's server: the item functions (view, sell, use) and the item and money changes they push.
using System;
using System.Linq;

namespace GameServer
{
	public partial class Game
	{
		/// <summary>RESULT_CODE values of the item functions.</summary>
		public const int ERROR_PLAYER_STAMINA_IS_MAX = 28;

		/// <summary>Sets the stamina as of now and pushes it with its new time.</summary>
		private static void SetStamina(Call c, uint stamina)
		{
			Player p = c.Account.Player;
			p.Stamina = stamina;
			p.StaminaUpdateTime = Now;
			c.Push(5102, new { stamina });
			c.Push(5103, new { update_time = p.StaminaUpdateTime });
		}

		/// <summary>Sets one kind of money and pushes the new amount.</summary>
		private static void SetMoney(Call c, int type, uint amount)
		{
			c.Account.Player.Money[type] = amount;
			PushMoney(c, c.Account.Player, type);
		}

		/// <summary>Takes an amount of an item and pushes the new amount, or the removal when none is left.</summary>
		private static void TakeItem(Call c, Item item, uint amount)
		{
			item.Amount -= Math.Min(amount, item.Amount);
			if (item.Amount == 0) {
				c.Account.Items.Remove(item);
				c.Push(UnitCode.ITEM_REMOVE_R, new { item_uniqid = new[] { item.Uniqid.ToString() } });
			} else {
				c.Push(UnitCode.ITEM_AMOUNT_UPDATE_R, new { item_uniqid = item.Uniqid.ToString(), amount = item.Amount });
			}
		}

		private Item FindItem(Call c, string uniqid)
		{
			return c.Account.Items.FirstOrDefault(i => i.Uniqid.ToString() == uniqid);
		}

		[Rpc(7013)]
		private void item_view_detail(Call c)
		{
			Item item = FindItem(c, c.Str("item_uniqid"));
			if (item == null) {
				c.Result(ERROR_GENERIC);
				return;
			}
			item.IsNew = 0;
			c.Result(0);
		}

		/// <summary>Sells each item for its cl_item price (column 5) times the amount, into free money, an equipped one taken off its unit first;
		/// an unsellable or missing item sells nothing.</summary>
		[Rpc(7020)]
		private void item_sell(Call c)
		{
			Player p = c.Account.Player;
			uint money = p.Money[Player.MONEY_FREE];
			foreach (var info in c.Param["item_sell_info"].AsArray()) {
				Item item = FindItem(c, info["item_uniqid"].ToString());
				string[] row = item == null ? null : Master.Row("cl_item", item.ItemId);
				uint amount = (uint)info["amount"].GetValue<double>();
				if (row == null || Master.U(row, 6) == 0 || amount > item.Amount) {
					continue;
				}
				foreach (Unit unit in c.Account.Units.Where(u => u.Equip == item)) {
					ReleaseEquip(c, unit);
				}
				money += Master.U(row, 5) * amount;
				TakeItem(c, item, amount);
			}
			SetMoney(c, Player.MONEY_FREE, money);
			c.Result(0);
		}

		/// <summary>Uses one of a usable item: its cl_item effect (column 9, value column 10) on stamina or raid points; already full answers 28 or 29 and keeps the item.</summary>
		[Rpc(7100)]
		private void item_use(Call c)
		{
			Player p = c.Account.Player;
			Item item = FindItem(c, c.Str("item_uniqid"));
			string[] row = item == null ? null : Master.Row("cl_item", item.ItemId);
			if (row == null || Master.U(row, 7) == 0) {
				c.Result(ERROR_GENERIC);
				return;
			}
			uint value = Master.U(row, 10);
			switch (row[9]) {
				case "STAMINA_RECOVERY":
				case "STAMINA_RECOVERY_MAX":
					uint max = MaxStamina(p), stamina = NowStamina(p);
					if (stamina >= max) {
						c.Result(ERROR_PLAYER_STAMINA_IS_MAX);
						return;
					}
					SetStamina(c, row[9] == "STAMINA_RECOVERY" ? Math.Min(max, stamina + value) : max);
					break;
				case "RAID_POINT_RECOVERY":
				case "RAID_POINT_RECOVERY_MAX":
					uint point = RaidPointNow(p);
					if (point >= RAID_POINT_MAX) {
						c.Result(ERROR_PLAYER_RAID_POINT_IS_MAX);
						return;
					}
					SetRaidPoint(c, row[9] == "RAID_POINT_RECOVERY" ? Math.Min(RAID_POINT_MAX, point + value) : RAID_POINT_MAX);
					break;
				default:
					c.Result(ERROR_GENERIC);
					return;
			}
			TakeItem(c, item, 1);
			c.Result(0);
		}
	}
}
