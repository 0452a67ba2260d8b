// Stands in for the game's server: quest departure (the helper list, quest_receive and its battle plan).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	public partial class Account
	{
		/// <summary>The quest under way since quest_receive, null when none.</summary>
		public QuestPlay Play;
	}

	/// <summary>A received quest: its team, its helper and the battle plan with the drops the server rolled.</summary>
	public class QuestPlay
	{
		public uint QuestId;
		public uint TeamIdx;
		public ulong HelperUniqid;
		public uint Continues;
		public List<PlannedBattle> Battles = new List<PlannedBattle>();

		public object[] Info => Battles.Select(b => b.Info).ToArray();
	}

	public class PlannedBattle
	{
		public uint BattleId;
		public List<PlannedEnemy> Enemies = new List<PlannedEnemy>();

		public object Info => new { battle_count = (uint)Enemies.Count, battle_id = BattleId, enemy_info = Enemies.Select(e => e.Info).ToArray() };
	}

	public class PlannedEnemy
	{
		public uint EnemyId;
		public uint Level;
		/// <summary>ENEMY_DROP_TYPE 1 UNIT, 2 ITEM; none when the roll missed.</summary>
		public List<(int Type, uint Id, uint Amount)> Drops = new List<(int, uint, uint)>();

		public object Info => new { enemy_id = EnemyId, level = Level, drop = Drops.Select(d => new { drop_type = d.Type, drop_id = d.Id, drop_amount = d.Amount }).ToArray() };
	}

	public partial class Game
	{
		/// <summary>RESULT_CODE.ERROR_SHORTAGE_STAMINA and ERROR_SHORTAGE_MONEY.</summary>
		public const int ERROR_SHORTAGE_STAMINA = 10, ERROR_SHORTAGE_MONEY = 11;
		/// <summary>One stamina point comes back every this many seconds (as the client counts it).</summary>
		public const uint STAMINA_RECOVERY_SECONDS = 300;
		/// <summary>PLAYER_RELATION_TYPE 1 OTHERS, 2 FRIEND; the friend points a clear with a helper of each earns (the client's own figures).</summary>
		public const int RELATION_OTHERS = 1, RELATION_FRIEND = 2;
		public const uint FRIEND_POINT_OTHERS = 5, FRIEND_POINT_FRIEND = 15;
		public const int DROP_UNIT = 1, DROP_ITEM = 2;

		/// <summary>The drop rolls; a test may seed it.</summary>
		public Random QuestRandom = new Random();

		public uint MaxStamina(Player p)
		{
			return Master.U(Master.Row("cl_player_exp", p.Level), 3);
		}

		/// <summary>The stamina with the points recovered since its update time, at most the level's maximum.</summary>
		public uint NowStamina(Player p)
		{
			uint max = MaxStamina(p);
			uint now = p.Stamina + (Now - Math.Min(Now, p.StaminaUpdateTime)) / STAMINA_RECOVERY_SECONDS;
			return Math.Max(p.Stamina, Math.Min(now, max));
		}

		private static bool IsFriend(Account me, Account other)
		{
			return me.Friends.TryGetValue(other, out int status) && status == FRIEND_FRIEND;
		}

		/// <summary>The friend points a clear with the helper earns; the server's guide gives none.</summary>
		private uint HelperPoints(Account me, Account helper)
		{
			return helper == mTutorialGuide ? 0 : IsFriend(me, helper) ? FRIEND_POINT_FRIEND : FRIEND_POINT_OTHERS;
		}

		/// <summary>Other players with a leader to lend, most recently played first, or the server's guide when there are none.</summary>
		[Rpc(5200)]
		private void player_get_rental(Call c)
		{
			Account me = c.Account;
			List<Account> lenders = Accounts.Where(a => a != me && LeaderOf(a) != null).OrderByDescending(a => a.LastPlay).Take(10).ToList();
			var helpers = (lenders.Count > 0 ? lenders : new List<Account> { TutorialGuide() }).Select(a => new {
				player_relation_type = IsFriend(me, a) ? RELATION_FRIEND : RELATION_OTHERS, player_summary_info = Summary(a),
				friend_point = HelperPoints(me, a), is_favorite = (byte)(me.FavoriteFriends.Contains(a) ? 1 : 0),
			});
			c.Push(5202, new { rental_player_info = helpers.ToArray() });
			c.Result(0);
		}

		public static Unit LeaderOf(Account a)
		{
			ulong leader = a.Teams[a.Player.MainTeamIdx].Units[0];
			return a.Units.FirstOrDefault(u => u.Uniqid == leader);
		}

		public static object Summary(Account a)
		{
			Unit leader = LeaderOf(a);
			return new {
				player_uniqid = a.Player.Uniqid.ToString(),
				player_name = a.Player.Name,
				player_level = a.Player.Level,
				leader_unit_uniqid = leader.Uniqid.ToString(),
				leader_unit_id = leader.UnitId,
				leader_unit_level = leader.Level,
				leader_unit_special_level = leader.SpecialLevel,
				leader_unit_equip_item = leader.Equip == null ? new uint[0] : new[] { leader.Equip.ItemId },
				last_play_time = a.LastPlay,
			};
		}

		/// <summary>Spends the quest's stamina and answers the battle plan of its cl_quest battles: each battle's
		/// cl_monster enemies and levels, and the drops rolled from cl_enemy_drop (its chance in percent).</summary>
		[Rpc(4020)]
		private void quest_receive(Call c)
		{
			Account a = c.Account;
			uint questId = (uint)c.Num("quest_id");
			string[] quest = Master.Row("cl_quest", questId);
			uint teamIdx = (uint)c.Num("team_idx");
			if (quest == null || teamIdx >= a.Teams.Length || !a.Quests.Any(q => q.QuestId == questId && q.Status != 0)) {
				c.Result(ERROR_GENERIC);
				return;
			}
			Player p = a.Player;
			uint cost = Master.U(quest, 4), stamina = NowStamina(p);
			if (stamina < cost) {
				c.Result(ERROR_SHORTAGE_STAMINA);
				return;
			}
			if (stamina >= MaxStamina(p)) {
				p.StaminaUpdateTime = Now;
			} else {
				p.StaminaUpdateTime += (stamina - p.Stamina) * STAMINA_RECOVERY_SECONDS;
			}
			p.Stamina = stamina - cost;
			var play = new QuestPlay { QuestId = questId, TeamIdx = teamIdx };
			ulong.TryParse(c.Param["rental_player_uniqid"]?.AsArray().FirstOrDefault()?.GetValue<string>(), out play.HelperUniqid);
			foreach (string battleId in Ids(quest[5])) {
				string[] battle = Master.Row("cl_battle", uint.Parse(battleId));
				var planned = new PlannedBattle { BattleId = uint.Parse(battleId) };
				foreach (string monsterId in battle == null ? new string[0] : Ids(battle[2])) {
					string[] monster = Master.Rows("cl_monster").FirstOrDefault(r => r[0] == monsterId);
					if (monster == null) {
						continue;
					}
					var enemy = new PlannedEnemy { EnemyId = Master.U(monster, 1), Level = Math.Max(1, Master.U(monster, 2)) };
					string[] drop = Master.Row("cl_enemy_drop", enemy.EnemyId);
					if (drop != null && QuestRandom.Next(100) < Master.U(drop, 10)) {
						for (int i = 1; i + 2 < 10; i += 3) {
							int type = drop[i] == "UNIT" ? DROP_UNIT : drop[i] == "ITEM" ? DROP_ITEM : 0;
							if (type != 0) {
								enemy.Drops.Add((type, Master.U(drop, i + 1), Master.U(drop, i + 2)));
							}
						}
					}
					planned.Enemies.Add(enemy);
				}
				play.Battles.Add(planned);
			}
			a.Play = play;
			a.IsBattle = true;
			c.Push(5102, new { stamina = p.Stamina });
			c.Push(5103, new { update_time = p.StaminaUpdateTime });
			c.Push(6000, new { battle_info = play.Info });
			c.Result(0);
		}

		/// <summary>The ids of a "[a-b-c]" cell.</summary>
		public static string[] Ids(string cell)
		{
			return cell.Trim('[', ']').Split('-', StringSplitOptions.RemoveEmptyEntries);
		}
	}
}
