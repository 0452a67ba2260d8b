// Stands in for the game's server: the gacha list and draws, from cl_gacha, cl_gacha_lineup and cl_gacha_discount with the server's own random source.
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	public partial class Account
	{
		/// <summary>How often each gacha (by id) was drawn; the discount table is priced by it.</summary>
		public Dictionary<uint, uint> GachaCounts = new Dictionary<uint, uint>();
	}

	public partial class Game
	{
		/// <summary>RESULT_CODE values, reply frames and cl_gacha columns of the gacha functions.</summary>
		public static class GachaCode
		{
			public const int SHORTAGE_POINT = 12, SHORTAGE_ITEM = 13, SHORTAGE_BILLING_POINT = 14, UNIT_IS_MAX = 22;
			public const int GACHA_LIST_R = 9002, GACHA_RESULT_R = 9012, PLAYER_POINT_UPDATE_R = 5107;
			public const int TYPE = 4, LINEUP_ID = 5, GET_VALUE = 6, SPECIAL_LINEUP_ID = 7, SPECIAL_COUNT = 8, USE_MONEY_TYPE = 9,
				USE_POINT = 10, SALE_TABLE_ID = 11, TICKET_ID = 12, START_TIME = 13, END_TIME = 14;
		}

		/// <summary>The cl_gacha rows open now (a 0 end time never closes).</summary>
		IEnumerable<string[]> OpenGachas()
		{
			return Master.Rows("cl_gacha").Where(g => Master.U(g, GachaCode.START_TIME) <= Now && (Master.U(g, GachaCode.END_TIME) == 0 || Now < Master.U(g, GachaCode.END_TIME)));
		}

		[Rpc(9000)]
		private void gacha_get_list(Call c)
		{
			Account a = c.Account;
			c.Push(GachaCode.GACHA_LIST_R, new {
				gacha_info = OpenGachas().Select(g => Master.U(g, 0)).Select(id => new { gacha_id = id, count = a.GachaCounts.GetValueOrDefault(id), is_free_daily = (byte)0 }).ToArray(),
			});
			c.Result(0);
		}

		/// <summary>Draws count units (NORMAL: count friend-point draws; the others: the row's get value for one price), spends the price, inserts the units and the book entries.</summary>
		[Rpc(9010)]
		private void gacha_run(Call c)
		{
			Account a = c.Account;
			Player p = a.Player;
			uint id = (uint)c.Num("gacha_id");
			string[] g = OpenGachas().FirstOrDefault(r => Master.U(r, 0) == id);
			if (g == null) {
				c.Result(ERROR_GENERIC);
				return;
			}
			bool normal = g[GachaCode.TYPE] == "NORMAL";
			uint count = normal ? (uint)c.Num("count") : Master.U(g, GachaCode.GET_VALUE);
			uint drawn = a.GachaCounts.GetValueOrDefault(id);
			string[] sale = Master.Rows("cl_gacha_discount").FirstOrDefault(d => d[0] == g[GachaCode.SALE_TABLE_ID] && Master.U(d, 1) == drawn + 1);
			uint price = normal ? Master.U(g, GachaCode.USE_POINT) * count : sale != null ? Master.U(sale, 2) : Master.U(g, GachaCode.USE_POINT);
			Item ticket = a.Items.FirstOrDefault(i => i.Amount > 0 && g[GachaCode.TICKET_ID].Trim('[', ']').Split('-').Contains(i.ItemId.ToString()));
			string money = normal ? "POINT_FRIEND" : g[GachaCode.USE_MONEY_TYPE];
			if (count == 0 || a.Units.Count > p.MaxUnit) {
				c.Result(count == 0 ? ERROR_GENERIC : GachaCode.UNIT_IS_MAX);
				return;
			}
			if (ticket == null && money == "POINT_FRIEND" && p.FriendPoint < price) {
				c.Result(GachaCode.SHORTAGE_POINT);
				return;
			}
			if (ticket == null && money == "MONEY_BILLING" && p.Money[Player.MONEY_BILLING] < price) {
				c.Result(GachaCode.SHORTAGE_BILLING_POINT);
				return;
			}
			// A ticket gacha takes its price in tickets; another gacha takes one held ticket instead of its price.
			uint tickets = money == "ITEM_GACHA_TICKET" ? price : 1;
			if (money == "ITEM_GACHA_TICKET" && (ticket == null || ticket.Amount < tickets)) {
				c.Result(GachaCode.SHORTAGE_ITEM);
				return;
			}
			if (ticket != null) {
				ticket.Amount -= tickets;
				if (ticket.Amount == 0) {
					a.Items.Remove(ticket);
					c.Push(UnitCode.ITEM_REMOVE_R, new { item_uniqid = new[] { ticket.Uniqid.ToString() } });
				} else {
					c.Push(UnitCode.ITEM_AMOUNT_UPDATE_R, new { item_uniqid = ticket.Uniqid.ToString(), amount = ticket.Amount });
				}
			} else if (money == "POINT_FRIEND") {
				p.FriendPoint -= price;
				c.Push(GachaCode.PLAYER_POINT_UPDATE_R, new { point_type = Player.POINT_FRIEND, amount = p.FriendPoint });
			} else if (money == "MONEY_BILLING") {
				p.Money[Player.MONEY_BILLING] -= price;
				PushMoney(c, p, Player.MONEY_BILLING);
			}
			a.GachaCounts[id] = drawn + 1;
			// The first special-count units come from the special lineup (a guaranteed pick), the rest from the lineup.
			uint special = string.IsNullOrEmpty(g[GachaCode.SPECIAL_LINEUP_ID]) ? 0 : Master.U(g, GachaCode.SPECIAL_COUNT);
			var book = new List<uint>();
			var units = new List<Unit>();
			for (uint i = 0; i < count; i++) {
				string lineup = i < special ? g[GachaCode.SPECIAL_LINEUP_ID] : g[GachaCode.LINEUP_ID];
				uint[] ids = Master.Rows("cl_gacha_lineup").Where(l => l[0] == lineup).Select(l => Master.U(l, 1)).ToArray();
				units.Add(InsertUnit(c, ids[Random.Next(ids.Length)], book));
			}
			c.Push(UnitCode.UNIT_INSERT_R, new { unit_info = units.Select(u => u.Info).ToArray() });
			if (book.Count > 0) {
				c.Push(UnitCode.UNIT_BOOK_INSERT_R, new { unit_id = book.ToArray() });
			}
			c.Push(GachaCode.GACHA_RESULT_R, new { unit_info = units.Select(u => u.Info).ToArray() });
			TutorialStep(c, 4006);
			c.Result(0);
		}
	}
}
