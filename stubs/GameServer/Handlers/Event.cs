// Stands in for the game's server: the game events it runs, and the event quests' points, rankings, achievement rewards and collection exchange.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	public partial class Account
	{
		/// <summary>Event points per event id (quest event, raid).</summary>
		public Dictionary<uint, double> EventPoints = new Dictionary<uint, double>();
		/// <summary>Achievement points whose reward was received, per event id.</summary>
		public Dictionary<uint, SortedSet<double>> EventAchievementsReceived = new Dictionary<uint, SortedSet<double>>();
		/// <summary>Exchanges made per collection shop prize id.</summary>
		public Dictionary<uint, uint> CollectionExchanges = new Dictionary<uint, uint>();
	}

	public partial class Game
	{
		/// <summary>RESULT_CODE values of the event functions.</summary>
		public const int ERROR_EVENT_ACHIEVEMENT_ALREADY_REWARD_RECEIVE = 68, ERROR_COLLECTION_SHOP_CLOSED = 74,
			ERROR_COLLECTION_SHOP_ITEM_SHORTAGE = 75, ERROR_COLLECTION_SHOP_EXCHANGE_LIMIT = 76;

		/// <summary>REWARD_TYPE by value, named as the masters name a product's kind.</summary>
		public static readonly string[] REWARD_TYPES = { "NONE", "UNIT", "ITEM", "MONEY", "BILLING", "RANDOM", "POINT" };

		/// <summary>RANKING_TYPE 1 ALL_TOP, 2 ALL_NEAR, 3 FRIEND_TOP, 4 FRIEND_NEAR, 5 SELF.</summary>
		public const int RANKING_ALL_NEAR = 2, RANKING_FRIEND_TOP = 3, RANKING_FRIEND_NEAR = 4, RANKING_SELF = 5;

		/// <summary>Runs an event of the cl_game_event type (e.g. "RAID_BOSS"): its first id of that type, from the given seconds around now.</summary>
		public GameEvent ScheduleEvent(string type, int fromNow = -3600, int toNow = 7 * 86400)
		{
			string[] row = Master.Rows("cl_game_event").First(r => r[1] == type);
			var e = new GameEvent { EventId = Master.U(row, 0), BeginTime = (uint)(Now + fromNow), EndTime = (uint)(Now + toNow) };
			Events.RemoveAll(old => old.EventId == e.EventId);
			Events.Add(e);
			return e;
		}

		/// <summary>The event with this id when it is running now.</summary>
		public GameEvent RunningEvent(uint eventId)
		{
			return Events.FirstOrDefault(e => e.EventId == eventId && e.BeginTime <= Now && Now <= e.EndTime);
		}

		/// <summary>The player's summary as rankings and join lists show it: the main team's leader.</summary>
		public static object EventSummary(Account a)
		{
			Unit leader = a.Units.FirstOrDefault(u => u.Uniqid == a.Teams[a.Player.MainTeamIdx].Units[0]) ?? a.Units.FirstOrDefault();
			return new {
				player_uniqid = a.Player.Uniqid.ToString(),
				player_name = a.Player.Name,
				player_level = a.Player.Level,
				leader_unit_uniqid = (leader?.Uniqid ?? 0).ToString(),
				leader_unit_id = leader?.UnitId ?? 0,
				leader_unit_level = leader?.Level ?? 0,
				leader_unit_special_level = leader?.SpecialLevel ?? 0,
				leader_unit_equip_item = leader?.Equip == null ? new uint[0] : new[] { leader.Equip.ItemId },
				last_play_time = Now,
			};
		}

		/// <summary>Gives a product (PRODUCT_KIND name and id, as the masters write them) and pushes what changed.</summary>
		public void EventGrant(Call c, string kind, uint id, uint amount)
		{
			Player p = c.Account.Player;
			switch (kind) {
			case "ITEM":
				Item stack = c.Account.Items.FirstOrDefault(i => i.ItemId == id && i.EquipUnit == 0 && Master.Row("cl_item", id)?[3] != "EQUIP");
				if (stack != null) {
					stack.Amount += amount;
					c.Push(UnitCode.ITEM_AMOUNT_UPDATE_R, new { item_uniqid = stack.Uniqid.ToString(), amount = stack.Amount });
				} else {
					var item = new Item { Uniqid = NewId(), ItemId = id, Amount = amount };
					c.Account.Items.Add(item);
					c.Push(7000, new { item_info = new[] { item.Info } });
				}
				break;
			case "UNIT":
				var units = Enumerable.Range(0, (int)amount).Select(i => new Unit { Uniqid = NewId(), UnitId = id }).ToArray();
				c.Account.Units.AddRange(units);
				c.Push(UnitCode.UNIT_INSERT_R, new { unit_info = units.Select(u => u.Info).ToArray() });
				if (c.Account.UnitBook.Add(id)) {
					c.Push(UnitCode.UNIT_BOOK_INSERT_R, new { unit_id = new[] { id } });
				}
				break;
			case "MONEY":
			case "BILLING":
				int type = kind == "BILLING" ? Player.MONEY_BILLING : (int)Math.Max(id, 1);
				p.Money[type] += amount;
				PushMoney(c, p, type);
				break;
			case "POINT":
				p.FriendPoint += amount;
				c.Push(GachaCode.PLAYER_POINT_UPDATE_R, new { point_type = Player.POINT_FRIEND, amount = p.FriendPoint });
				break;
			}
		}

		/// <summary>The rows of an item set of cl_item_set (id, kind, product id, amount).</summary>
		public IEnumerable<string[]> ItemSet(uint itemSetId)
		{
			return Master.Rows("cl_item_set").Where(r => r[0] == itemSetId.ToString());
		}

		/// <summary>Reward rows (id, kind, product id, amount: cl_item_set's, cl_mission_reward's) as the client reads a reward.</summary>
		public static object[] RewardInfo(IEnumerable<string[]> rows)
		{
			return rows.Select(r => (object)new { reward_type = Array.IndexOf(REWARD_TYPES, r[1]), reward_id = Master.U(r, 2), reward_amount = Master.U(r, 3) }).ToArray();
		}

		public void EventGrantItemSet(Call c, uint itemSetId)
		{
			foreach (string[] row in ItemSet(itemSetId)) {
				EventGrant(c, row[1], Master.U(row, 2), Master.U(row, 3));
			}
		}

		/// <summary>Takes amount of a stacked item; false when the player holds fewer.</summary>
		public bool EventTakeItem(Call c, uint itemId, uint amount)
		{
			Item stack = c.Account.Items.FirstOrDefault(i => i.ItemId == itemId && i.Amount >= amount);
			if (stack == null) {
				return false;
			}
			stack.Amount -= amount;
			if (stack.Amount == 0) {
				c.Account.Items.Remove(stack);
				c.Push(UnitCode.ITEM_REMOVE_R, new { item_uniqid = new[] { stack.Uniqid.ToString() } });
			} else {
				c.Push(UnitCode.ITEM_AMOUNT_UPDATE_R, new { item_uniqid = stack.Uniqid.ToString(), amount = stack.Amount });
			}
			return true;
		}

		/// <summary>The running events; the quests of cl_quest that belong to one (its last column) occur for the player.</summary>
		[Rpc(14500)]
		private void game_event_get_list(Call c)
		{
			foreach (string[] row in Master.Rows("cl_quest").Where(r => RunningEvent(Master.U(r, r.Length - 1)) != null && Master.U(r, r.Length - 1) != 0)) {
				uint questId = Master.U(row, 0);
				if (!c.Account.Quests.Any(q => q.QuestId == questId)) {
					var quest = new Quest { QuestId = questId };
					c.Account.Quests.Add(quest);
					c.Push(4010, new { quest_info = quest.Info });
				}
			}
			c.Push(14502, new { game_event_info = Events.Select(e => e.Info).ToArray() });
			c.Result(0);
		}

		/// <summary>Ranking rows by descending points; ties share no rank. A friend ranking holds the player and the friends, ranked among them.</summary>
		private List<(Account a, double point, uint rank)> EventRanking(Account self, int type, Func<Account, double?> points, int size = 20)
		{
			bool friends = type == RANKING_FRIEND_TOP || type == RANKING_FRIEND_NEAR;
			var ranked = Accounts.Where(a => !friends || a == self || IsFriend(self, a))
				.Select(a => (a, p: points(a))).Where(x => x.p.HasValue).OrderByDescending(x => x.p.Value).ThenBy(x => x.a.Player.Uniqid)
				.Select((x, i) => (x.a, point: x.p.Value, rank: (uint)i + 1)).ToList();
			if (type == RANKING_SELF) {
				ranked = ranked.Where(x => x.a == self).ToList();
			}
			int mine = ranked.FindIndex(x => x.a == self);
			int from = (type == RANKING_ALL_NEAR || type == RANKING_FRIEND_NEAR) && mine >= 0 ? Math.Max(0, mine - size / 2) : 0;
			return ranked.Skip(from).Take(size).ToList();
		}

		/// <summary>Adds to the player's points in the event.</summary>
		public void AddEventPoints(Account a, uint eventId, double points)
		{
			a.EventPoints.TryGetValue(eventId, out double have);
			a.EventPoints[eventId] = have + points;
		}

		/// <summary>What a quest clear earns in the running events: the points of its quest's event (the clear's score) and, in a collection
		/// event, its stamps (cl_collection_shop's item, as many as its row's last column), answered as drops; and, after the tutorial, a raid boss's roll.</summary>
		public List<(int Type, uint Id, uint Amount)> EventQuestClear(Call c, uint questId)
		{
			string[] quest = Master.Row("cl_quest", questId);
			uint eventId = Master.U(quest, quest.Length - 1);
			string[] shop = Master.Row("cl_collection_shop", eventId);
			var drops = new List<(int Type, uint Id, uint Amount)>();
			if (eventId != 0 && RunningEvent(eventId) != null) {
				AddEventPoints(c.Account, eventId, c.Num("score"));
				if (shop != null) {
					drops.Add((DROP_ITEM, Master.U(shop, 2), Master.U(shop, 4)));
				}
			}
			if (c.Account.Player.Flags.Contains(FLAG_TUTORIAL_CLEAR)) {
				RollRaidBoss(c);
			}
			return drops;
		}

		[Rpc(17000)]
		private void event_ranking_get_list(Call c)
		{
			uint eventId = (uint)c.Num("event_id");
			c.Push(17002, new {
				ranking_info = EventRanking(c.Account, (int)c.Num("ranking_type"), a => a.EventPoints.TryGetValue(eventId, out double p) ? p : (double?)null)
					.Select(x => new { x.rank, x.point, player_summary_info = EventSummary(x.a) }).ToArray(),
			});
			c.Result(0);
		}

		[Rpc(17100)]
		private void event_point_get(Call c)
		{
			c.Account.EventPoints.TryGetValue((uint)c.Num("event_id"), out double point);
			c.Push(17102, new { event_point = point });
			c.Result(0);
		}

		private SortedSet<double> EventAchievements(Account a, uint eventId)
		{
			if (!a.EventAchievementsReceived.TryGetValue(eventId, out SortedSet<double> set)) {
				a.EventAchievementsReceived[eventId] = set = new SortedSet<double>();
			}
			return set;
		}

		[Rpc(18000)]
		private void event_achievement_get_reward_receive_info(Call c)
		{
			c.Push(18002, new { receive_achievement_point = EventAchievements(c.Account, (uint)c.Num("event_id")).ToArray() });
			c.Result(0);
		}

		/// <summary>Gives the cl_achievement_reward row (id, point, item set) of the event reached by its points.</summary>
		[Rpc(18010)]
		private void event_achievement_reward_receive(Call c)
		{
			uint eventId = (uint)c.Num("event_id");
			double point = c.Param["achievement_point"]?.GetValue<double>() ?? 0;
			string[] row = Master.Rows("cl_achievement_reward").FirstOrDefault(r => Master.U(r, 0) == eventId && Master.U(r, 1) == point);
			c.Account.EventPoints.TryGetValue(eventId, out double have);
			SortedSet<double> received = EventAchievements(c.Account, eventId);
			if (row == null || have < point) {
				c.Result(ERROR_GENERIC);
				return;
			}
			if (!received.Add(point)) {
				c.Result(ERROR_EVENT_ACHIEVEMENT_ALREADY_REWARD_RECEIVE);
				return;
			}
			EventGrantItemSet(c, Master.U(row, 2));
			c.Result(0);
		}

		[Rpc(23000)]
		private void collection_shop_get_exchange_info(Call c)
		{
			string[] shop = Master.Row("cl_collection_shop", (uint)c.Num("event_id"));
			var prizes = Master.Rows("cl_collection_shop_lineup").Where(r => shop != null && r[1] == shop[1]).Select(r => Master.U(r, 0));
			c.Push(23002, new {
				collection_shop_exchange_info = prizes.Where(c.Account.CollectionExchanges.ContainsKey)
					.Select(id => new { shop_prize_id = id, exchange_count = c.Account.CollectionExchanges[id] }).ToArray(),
			});
			c.Result(0);
		}

		/// <summary>Pays the prize's stamps (cl_collection_shop's item) and gives the prize of cl_collection_shop_lineup.</summary>
		[Rpc(23010)]
		private void collection_shop_exchange_item(Call c)
		{
			uint eventId = (uint)c.Num("event_id");
			uint prizeId = (uint)c.Num("shop_prize_id");
			string[] shop = Master.Row("cl_collection_shop", eventId);
			string[] prize = Master.Row("cl_collection_shop_lineup", prizeId);
			if (shop == null || prize == null || prize[1] != shop[1] || RunningEvent(eventId) == null) {
				c.Result(ERROR_COLLECTION_SHOP_CLOSED);
				return;
			}
			c.Account.CollectionExchanges.TryGetValue(prizeId, out uint done);
			uint limit = Master.U(prize, 6);
			if (limit != 0 && done >= limit) {
				c.Result(ERROR_COLLECTION_SHOP_EXCHANGE_LIMIT);
				return;
			}
			if (!EventTakeItem(c, Master.U(shop, 2), Master.U(prize, 5))) {
				c.Result(ERROR_COLLECTION_SHOP_ITEM_SHORTAGE);
				return;
			}
			c.Account.CollectionExchanges[prizeId] = done + 1;
			EventGrant(c, prize[2], Master.U(prize, 3), Master.U(prize, 4));
			c.Result(0);
		}
	}
}
