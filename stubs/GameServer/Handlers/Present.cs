// Stands in for the game's server: the present box (list, receive, delete).
using System.Linq;

namespace GameServer
{
	public partial class Game
	{
		/// <summary>RESULT_CODE.ERROR_ITEM_IS_MAX: the item box has no room for another item.</summary>
		public const int ERROR_ITEM_IS_MAX = 33;

		/// <summary>PRESENT_KIND 1 UNIT, 2 ITEM, 3 MONEY, 4 BILLING, 5 POINT, as the grants name them.</summary>
		static readonly string[] sPresentKinds = { null, "UNIT", "ITEM", "MONEY", "BILLING", "POINT" };

		[Rpc(10100)]
		private void present_get_list(Call c)
		{
			c.Push(10102, new { present_info = c.Account.Presents.Select(p => p.Info).ToArray() });
			c.Result(0);
		}

		/// <summary>Grants and removes each present in turn; an item the box has no room for (33) or whose stack would pass its cap (34) stops there, the rest stay.</summary>
		[Rpc(10010)]
		private void present_receive(Call c)
		{
			Account a = c.Account;
			foreach (string uniqid in c.Param["present_uniqid"].AsArray().Select(n => n.ToString())) {
				Present present = a.Presents.FirstOrDefault(p => p.Uniqid.ToString() == uniqid);
				if (present == null) {
					continue;
				}
				if (present.Kind == 2) {
					string[] row = Master.Row("cl_item", (uint)present.Id);
					Item stack = row != null && row[4] == "MAX" ? a.Items.FirstOrDefault(i => i.ItemId == present.Id) : null;
					if (stack == null && a.Items.Count >= a.Player.MaxItem) {
						c.Result(ERROR_ITEM_IS_MAX);
						return;
					}
					if (stack != null && stack.Amount + present.Amount > MAX_ITEM_STACK) {
						c.Result(ERROR_ITEM_STACK_IS_MAX);
						return;
					}
				}
				EventGrant(c, sPresentKinds[present.Kind], (uint)present.Id, present.Amount);
				a.Presents.Remove(present);
			}
			c.Result(0);
		}

		[Rpc(10020)]
		private void present_delete(Call c)
		{
			var ids = c.Param["present_uniqid"].AsArray().Select(n => n.ToString()).ToList();
			c.Account.Presents.RemoveAll(p => ids.Contains(p.Uniqid.ToString()));
			c.Result(0);
		}
	}
}
