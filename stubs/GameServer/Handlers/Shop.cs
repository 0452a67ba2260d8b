// Stands in for the game's server: the shop (stamina, box expansions), the item shop and the premium currency's billing (unpaid unless a test pays).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
	public partial class Account
	{
		/// <summary>How many of each cl_item_shop_lineup offer the player bought.</summary>
		public Dictionary<uint, uint> ItemShopBought = new Dictionary<uint, uint>();
		/// <summary>The billing transactions handed out, by id: the product bought, null once deposited.</summary>
		public Dictionary<uint, string> BillingTrans = new Dictionary<uint, string>();
		/// <summary>The yen paid in the month ChargeMonth ("yyyy-MM").</summary>
		public uint ChargeMoney;
		public string ChargeMonth = string.Empty;
	}

	public partial class Game
	{
		/// <summary>RESULT_CODE values of the shop and billing functions.</summary>
		public const int ERROR_SHORTAGE_BILLING_POINT = 14, ERROR_ITEM_STACK_IS_MAX = 34, ERROR_OAUTH_ERROR_DEPOSIT_ANDROID = 53,
			ERROR_OAUTH_ERROR_DEPOSIT_CESA_LIMIT = 54, ERROR_OAUTH_ERROR_UPDATE_BIRTH_YEAR_MONTH = 56, ERROR_ITEM_SHOP_LIMIT_AMOUNT = 80;

		/// <summary>The caps of the unit and item boxes (the client's CMaxValue.UNIT and ITEM_INVENTORY) and of one item stack (ITEM_STACK).</summary>
		public const uint MAX_UNIT_BOX = 1000, MAX_ITEM_BOX = 1000, MAX_ITEM_STACK = 9999;

		private uint mLastTransId;

		/// <summary>The yen a player may pay in a month at an age: 5000 under 16, 10000 under 20, no cap from 20.</summary>
		public static uint MonthlyLimit(string birthYearMonth, DateTime now)
		{
			DateTime birth = DateTime.ParseExact(birthYearMonth, "yyyy-MM", null);
			int age = now.Year - birth.Year - (now.Month < birth.Month ? 1 : 0);
			return age < 16 ? 5000u : age < 20 ? 10000u : uint.MaxValue;
		}

		private static uint ChargeThisMonth(Account a)
		{
			return a.ChargeMonth == DateTime.UtcNow.ToString("yyyy-MM") ? a.ChargeMoney : 0;
		}

		/// <summary>Spends stones; false (and nothing spent) when the player has too few.</summary>
		private static bool SpendStones(Call c, uint price)
		{
			uint stones = c.Account.Player.Money[Player.MONEY_BILLING];
			if (stones < price) {
				return false;
			}
			SetMoney(c, Player.MONEY_BILLING, stones - price);
			return true;
		}

		/// <summary>The cl_shop_lineup rows (id, name, money type, item, effect type, effects 0-2, price, start, end) on sale now; 0 times mean always.</summary>
		private IEnumerable<string[]> ShopLineup()
		{
			return Master.Rows("cl_shop_lineup").Where(r => (Master.U(r, 9) == 0 || Master.U(r, 9) <= Now) && (Master.U(r, 10) == 0 || Now < Master.U(r, 10)));
		}

		[Rpc(11000)]
		private void shop_lineup_get_list(Call c)
		{
			c.Push(11002, new { shop_lineup_info = ShopLineup().Select(r => new { shop_lineup_id = Master.U(r, 0), shop_item_name = r[1], amount = Master.U(r, 8) }).ToArray() });
			c.Result(0);
		}

		/// <summary>Buys a lineup with stones: a stamina refill (28 when full) or a box expansion by its cl_effect_append value.</summary>
		[Rpc(11003)]
		private void shop_buy(Call c)
		{
			Player p = c.Account.Player;
			string[] row = ShopLineup().FirstOrDefault(r => Master.U(r, 0) == c.Num("shop_lineup_id"));
			uint amount = Math.Max(1u, (uint)c.Num("amount"));
			if (row == null) {
				c.Result(ERROR_GENERIC);
				return;
			}
			if (row[4] == "STAMINA_RECOVERY_MAX" && NowStamina(p) >= MaxStamina(p)) {
				c.Result(ERROR_PLAYER_STAMINA_IS_MAX);
				return;
			}
			string[] append = row[4] == "APPEND" ? Master.Row("cl_effect_append", Master.U(row, 5)) : null;
			if (row[4] == "APPEND" && (append == null || (append[1] == "UNIT_INVENTORY" ? p.MaxUnit >= MAX_UNIT_BOX : p.MaxItem >= MAX_ITEM_BOX))) {
				c.Result(ERROR_GENERIC);
				return;
			}
			if (!SpendStones(c, Master.U(row, 8) * amount)) {
				c.Result(ERROR_SHORTAGE_BILLING_POINT);
				return;
			}
			if (append == null) {
				SetStamina(c, MaxStamina(p));
			} else if (append[1] == "UNIT_INVENTORY") {
				p.MaxUnit = Math.Min(MAX_UNIT_BOX, p.MaxUnit + Master.U(append, 2) * amount);
				c.Push(5108, new { max_unit = p.MaxUnit });
			} else {
				p.MaxItem = Math.Min(MAX_ITEM_BOX, p.MaxItem + Master.U(append, 2) * amount);
				c.Push(5109, new { max_item = p.MaxItem });
			}
			c.Result(0);
		}

		/// <summary>The cl_item_shop_lineup rows: id, name, description, atlas, icon (the client's columns), then the cl_item_set given, the price in stones and the limit per player (0 none).</summary>
		private object ItemShopInfo(Account a, string[] row)
		{
			uint id = Master.U(row, 0), limit = Master.U(row, 7);
			a.ItemShopBought.TryGetValue(id, out uint bought);
			return new { item_shop_lineup_id = id, amount = Master.U(row, 6), limit_amount = limit, end_date = string.Empty, remain_amount = limit == 0 ? 0 : limit - Math.Min(limit, bought) };
		}

		[Rpc(11005)]
		private void item_shop_lineup_get_list(Call c)
		{
			c.Push(11007, new { item_shop_lineup_info = Master.Rows("cl_item_shop_lineup").Select(r => ItemShopInfo(c.Account, r)).ToArray() });
			c.Result(0);
		}

		/// <summary>Buys an offer with stones: 14 too few stones, 80 over the limit, 34 the stack would pass its cap; else its item set's item.</summary>
		[Rpc(11008)]
		private void item_shop_buy(Call c)
		{
			Account a = c.Account;
			string[] row = Master.Row("cl_item_shop_lineup", (uint)c.Num("item_shop_lineup_id"));
			string[] set = row == null ? null : Master.Row("cl_item_set", Master.U(row, 5));
			uint amount = Math.Max(1u, (uint)c.Num("amount")), id = Master.U(row, 0), limit = Master.U(row, 7);
			if (set == null || set[1] != "ITEM") {
				c.Result(ERROR_GENERIC);
				return;
			}
			a.ItemShopBought.TryGetValue(id, out uint bought);
			uint held = (uint)a.Items.Where(i => i.ItemId == Master.U(set, 2)).Sum(i => i.Amount);
			if (limit != 0 && bought + amount > limit) {
				c.Result(ERROR_ITEM_SHOP_LIMIT_AMOUNT);
				return;
			}
			if (held + Master.U(set, 3) * amount > MAX_ITEM_STACK) {
				c.Result(ERROR_ITEM_STACK_IS_MAX);
				return;
			}
			if (!SpendStones(c, Master.U(row, 6) * amount)) {
				c.Result(ERROR_SHORTAGE_BILLING_POINT);
				return;
			}
			a.ItemShopBought[id] = bought + amount;
			EventGrant(c, "ITEM", Master.U(set, 2), Master.U(set, 3) * amount);
			c.Result(0);
		}

		/// <summary>Sets the birth year and month ("yyyy-MM", a month of the last 100 years) once; 56 otherwise.</summary>
		[Rpc(12000)]
		private void billing_send_birth_year_month(Call c)
		{
			string value = c.Str("birth_year_month");
			bool valid = DateTime.TryParseExact(value, "yyyy-MM", null, System.Globalization.DateTimeStyles.None, out DateTime birth)
				&& birth <= DateTime.UtcNow && birth.Year > DateTime.UtcNow.Year - 100;
			if (!valid || c.Account.BirthYearMonth.Length > 0) {
				c.Result(ERROR_OAUTH_ERROR_UPDATE_BIRTH_YEAR_MONTH);
				return;
			}
			c.Account.BirthYearMonth = value;
			c.Push(206, new { user_info = c.Account.UserInfo });
			c.Result(0);
		}

		/// <summary>The cl_billing_product_info rows (device type, product id, yen, coins, free coins, their names) of the device type.</summary>
		private IEnumerable<string[]> Products(long deviceType)
		{
			return Master.Rows("cl_billing_product_info").Where(r => Master.U(r, 0) == deviceType);
		}

		[Rpc(12002)]
		private void billing_get_product_info(Call c)
		{
			c.Push(12004, new {
				product_info = Products(c.Num("device_type")).Select(r => new {
					device_type = (int)Master.U(r, 0), product_id = r[1], yen = Master.U(r, 2), coin = Master.U(r, 3), coin_free = Master.U(r, 4), coin_name = r[5], coin_free_name = r[6],
				}).ToArray(),
			});
			c.Result(0);
		}

		[Rpc(12012)]
		private void billing_get_charge_money_this_month(Call c)
		{
			c.Push(12014, new { charge_money_this_month = ChargeThisMonth(c.Account) });
			c.Result(0);
		}

		/// <summary>A transaction for a product; 54 when its price would pass the month's limit for the player's age.</summary>
		[Rpc(12005)]
		private void billing_get_trans_id(Call c)
		{
			Account a = c.Account;
			string productId = c.Str("product_id");
			string[] product = Products(c.Num("device_type")).FirstOrDefault(r => r[1] == productId);
			if (product == null || a.BirthYearMonth.Length == 0) {
				c.Result(ERROR_GENERIC);
				return;
			}
			if (ChargeThisMonth(a) + (ulong)Master.U(product, 2) > MonthlyLimit(a.BirthYearMonth, DateTime.UtcNow)) {
				c.Result(ERROR_OAUTH_ERROR_DEPOSIT_CESA_LIMIT);
				return;
			}
			uint id = ++mLastTransId;
			a.BillingTrans[id] = productId;
			c.Push(12007, new { billing_trans_id = id });
			c.Result(0);
		}

		[Rpc(12018)]
		private void billing_step(Call c)
		{
			Console.Error.WriteLine("GameServer: billing step " + c.Num("billing_trans_id") + " " + c.Str("step"));
			c.Result(0);
		}

		/// <summary>
		/// Deposits a store purchase: the receipt must name the transaction's product, and the payment must have
		/// gone through (Account.BillingPaid, which only a test sets). Then the coins and free coins go to the
		/// stones (the coins counted as paid) and the yen to the month's spending; else 53, and nothing is credited.
		/// </summary>
		[Rpc(12010)]
		private void billing_deposit_android(Call c)
		{
			Account a = c.Account;
			uint id = (uint)c.Num("billing_trans_id");
			a.BillingTrans.TryGetValue(id, out string productId);
			string receiptProduct = null;
			try {
				receiptProduct = JsonNode.Parse(c.Str("purchase_data") ?? "null")?["productId"]?.GetValue<string>();
			} catch (System.Text.Json.JsonException) {
			}
			string[] product = Master.Rows("cl_billing_product_info").FirstOrDefault(r => r[1] == productId);
			if (!a.BillingPaid || product == null || receiptProduct != productId) {
				c.Result(ERROR_OAUTH_ERROR_DEPOSIT_ANDROID);
				return;
			}
			a.BillingTrans[id] = null;
			string month = DateTime.UtcNow.ToString("yyyy-MM");
			a.ChargeMoney = ChargeThisMonth(a) + Master.U(product, 2);
			a.ChargeMonth = month;
			a.Player.PaidStones += Master.U(product, 3);
			SetMoney(c, Player.MONEY_BILLING, a.Player.Money[Player.MONEY_BILLING] + Master.U(product, 3) + Master.U(product, 4));
			c.Result(0);
		}
	}
}
