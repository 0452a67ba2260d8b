// Stands in for the game's server: the functions of the sub menu (point details, name change, serial codes, invites).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	public partial class Account
	{
		/// <summary>The serial codes this player has used.</summary>
		public HashSet<string> SerialCodesUsed = new HashSet<string>();
	}

	public partial class Player
	{
		/// <summary>The stones of Money[MONEY_BILLING] that were bought (a deposit adds to it); the rest were given.</summary>
		public uint PaidStones;
	}

	public partial class Game
	{
		public const int ERROR_SERIAL_CODE_ALREADY_USED = 69, ERROR_SERIAL_CODE_WRONG = 70;

		/// <summary>The serial codes this server accepts, each with the cl_item_set it gives; none unless one is issued.</summary>
		public readonly Dictionary<string, uint> SerialCodes = new Dictionary<string, uint>();

		/// <summary>Issues a serial code as the start option --serial gives it: "CODE=ITEMSET" (a cl_item_set id).</summary>
		public void IssueSerialCode(string codeAndItemSet)
		{
			int eq = codeAndItemSet.IndexOf('=');
			SerialCodes[codeAndItemSet.Substring(0, eq)] = uint.Parse(codeAndItemSet.Substring(eq + 1));
		}

		/// <summary>The stones split into bought and given; the bought ones are spent last.</summary>
		[Rpc(12015)]
		private void billing_get_point_details(Call c)
		{
			Player p = c.Account.Player;
			uint coins = p.Money[Player.MONEY_BILLING], paid = Math.Min(p.PaidStones, coins);
			c.Push(12017, new { point_details_info = new { has_coins = coins, has_paid_coins = paid, has_free_coins = coins - paid } });
			c.Result(0);
		}

		/// <summary>Renames the player unless the name has an NG word (73) or is empty.</summary>
		[Rpc(5003)]
		private void player_name_update(Call c)
		{
			string name = c.Str("name");
			if (IsNgName(name)) {
				c.Result(ERROR_NGWORD_USE);
				return;
			}
			if (string.IsNullOrWhiteSpace(name)) {
				c.Result(ERROR_GENERIC);
				return;
			}
			c.Account.Player.Name = name;
			c.Result(0);
		}

		[Rpc(22004)]
		private void invite_get_invite_code(Call c)
		{
			c.Push(22006, new { invite_code = c.Account.InviteCode });
			c.Result(0);
		}

		/// <summary>The players who started with this player's invite code.</summary>
		[Rpc(22001)]
		private void invite_get_invite_count(Call c)
		{
			c.Push(22003, new { invite_count = (uint)Accounts.Count(a => a.InvitedBy == c.Account) });
			c.Result(0);
		}

		/// <summary>A known code not yet used by this player puts its item set into the present box.</summary>
		[Rpc(20000)]
		private void serial_code_get_reward(Call c)
		{
			string code = c.Str("serial_code") ?? string.Empty;
			if (!SerialCodes.TryGetValue(code, out uint itemSetId)) {
				c.Result(ERROR_SERIAL_CODE_WRONG);
				return;
			}
			if (!c.Account.SerialCodesUsed.Add(code)) {
				c.Result(ERROR_SERIAL_CODE_ALREADY_USED);
				return;
			}
			GivePresents(c.Account, itemSetId, "Serial code");
			c.Push(20002, new { item_set_id = itemSetId });
			c.Result(0);
		}
	}
}
