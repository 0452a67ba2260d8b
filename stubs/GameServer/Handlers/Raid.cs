// Stands in for the game's server: raid bosses, their joiners and rewards, and the players' raid points.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	/// <summary>A raid boss one player found; every player of its event may fight it until it falls or its time ends.</summary>
	public partial class RaidBoss
	{
		/// <summary>RAID_BOSS_APPEAR_TYPE 1 FIELD (found by its finder), 2 DISCOVERY.</summary>
		public ulong Uniqid;
		public uint EventId;
		public Account Finder;
		public uint RaidBossId;
		public uint EnemyId;
		public uint Level = 1;
		public uint Hp;
		public uint EndTime;
		public int AppearType = 1;
		/// <summary>Each joiner's total damage and attack count.</summary>
		public Dictionary<Account, (uint damage, uint count)> Joins = new Dictionary<Account, (uint, uint)>();
		public HashSet<Account> Rewarded = new HashSet<Account>();

		public object Info(Account viewer) => new {
			raid_boss_uniqid = Uniqid.ToString(),
			event_id = EventId,
			player_name = Finder.Player.Name,
			raid_boss_id = RaidBossId,
			enemy_id = EnemyId,
			level = Level,
			current_hp = Hp,
			end_time = EndTime,
			is_defeat = (byte)(Hp == 0 ? 1 : 0),
			appear_type = AppearType,
			can_reward_receive = (byte)(Hp == 0 && Joins.ContainsKey(viewer) && !Rewarded.Contains(viewer) ? 1 : 0),
		};
	}

	public partial class Game
	{
		/// <summary>RESULT_CODE values of the raid functions.</summary>
		public const int ERROR_SHORTAGE_RAID_POINT = 15, ERROR_PLAYER_RAID_POINT_IS_MAX = 29, ERROR_RAID_BOSS_ALREADY_DEFEAT = 66;
		/// <summary>Raid points: at most 6, one back every hour (as PlayerData counts them).</summary>
		public const uint RAID_POINT_MAX = 6, RAID_POINT_SECONDS = 3600;
		/// <summary>How long a found boss stays.</summary>
		public const uint RAID_BOSS_SECONDS = 3 * 3600;

		public readonly List<RaidBoss> RaidBosses = new List<RaidBoss>();

		/// <summary>The boss of a cl_raid_boss_info row appears to the player in a running raid event; its HP from cl_enemy and cl_enemy_growth.</summary>
		public RaidBoss AppearRaidBoss(Account finder, uint eventId, uint raidBossId, uint level = 1)
		{
			string[] info = Master.Row("cl_raid_boss_info", raidBossId);
			var boss = new RaidBoss {
				Uniqid = NewId(), EventId = eventId, Finder = finder, RaidBossId = raidBossId, EnemyId = Master.U(info, 1),
				Level = level, EndTime = Now + RAID_BOSS_SECONDS,
			};
			boss.Hp = EnemyHp(boss.EnemyId, level);
			RaidBosses.Add(boss);
			return boss;
		}

		/// <summary>In each running RAID_BOSS event a roll over cl_raid_boss_info's appearance rates (percent, its column 5) may make a boss
		/// appear to the player, pushed as RAID_BOSS_APPEAR_R.</summary>
		public void RollRaidBoss(Call c)
		{
			foreach (GameEvent e in Events.Where(e => RunningEvent(e.EventId) != null && Master.Row("cl_game_event", e.EventId)?[1] == "RAID_BOSS")) {
				int roll = QuestRandom.Next(100);
				string[] info = Master.Rows("cl_raid_boss_info").FirstOrDefault(r => (roll -= (int)Master.U(r, 5)) < 0);
				if (info != null) {
					c.Push(16000, new { raid_boss_info = new[] { AppearRaidBoss(c.Account, e.EventId, Master.U(info, 0)).Info(c.Account) } });
				}
			}
		}

		/// <summary>An enemy's HP at a level: cl_enemy's HP times its growth table's HP rate (1/10000) at that level, when there is one.</summary>
		public uint EnemyHp(uint enemyId, uint level)
		{
			string[] enemy = Master.Row("cl_enemy", enemyId);
			double hp = enemy != null && double.TryParse(enemy[4], out double v) ? v : 1;
			string[] growth = Master.Rows("cl_enemy_growth").FirstOrDefault(r => enemy != null && r[0] == enemy[17] && Master.U(r, 1) == level);
			if (growth != null && double.TryParse(growth[2], out double rate)) {
				hp = hp * rate / 10000;
			}
			return (uint)hp;
		}

		/// <summary>The raid points now, the hourly recovery counted in.</summary>
		public static uint RaidPointNow(Player p)
		{
			return Math.Min(RAID_POINT_MAX, p.RaidPoint + (Now - p.RaidPointUpdateTime) / RAID_POINT_SECONDS);
		}

		/// <summary>Sets the raid points (the recovery clock restarts when they were full) and pushes them.</summary>
		public void SetRaidPoint(Call c, uint point)
		{
			Player p = c.Account.Player;
			uint now = RaidPointNow(p);
			p.RaidPointUpdateTime = now >= RAID_POINT_MAX ? Now : p.RaidPointUpdateTime + (now - p.RaidPoint) * RAID_POINT_SECONDS;
			p.RaidPoint = Math.Min(point, 99);
			c.Push(5113, new { raid_point = p.RaidPoint });
			c.Push(5114, new { update_time = p.RaidPointUpdateTime });
		}

		private RaidBoss FindRaidBoss(Call c)
		{
			return RaidBosses.FirstOrDefault(b => b.Uniqid.ToString() == (c.Str("raid_boss_uniqid") ?? c.Num("raid_boss_uniqid").ToString()));
		}

		/// <summary>The bosses of the event that the player found or joined.</summary>
		[Rpc(16010)]
		private void raid_boss_get_list(Call c)
		{
			uint eventId = (uint)c.Num("event_id");
			c.Push(16012, new {
				raid_boss_info = RaidBosses.Where(b => b.EventId == eventId && (b.Finder == c.Account || b.Joins.ContainsKey(c.Account)))
					.Select(b => b.Info(c.Account)).ToArray(),
			});
			c.Result(0);
		}

		[Rpc(16020)]
		private void raid_boss_get_info(Call c)
		{
			RaidBoss boss = FindRaidBoss(c);
			if (boss == null) {
				c.Result(ERROR_GENERIC);
				return;
			}
			c.Push(16022, new { raid_boss_info = boss.Info(c.Account) });
			c.Result(0);
		}

		[Rpc(16500)]
		private void raid_join_get_list(Call c)
		{
			RaidBoss boss = FindRaidBoss(c);
			c.Push(16502, new {
				raid_join_info = (boss?.Joins ?? new Dictionary<Account, (uint, uint)>()).OrderByDescending(j => j.Value.damage)
					.Select(j => new { player_summary_info = EventSummary(j.Key), total_damage = j.Value.damage, attack_count = j.Value.count }).ToArray(),
			});
			c.Result(0);
		}

		/// <summary>One raid point for the fight; the battle's record goes to the client.</summary>
		[Rpc(16100)]
		private void raid_boss_battle_begin(Call c)
		{
			RaidBoss boss = FindRaidBoss(c);
			if (boss == null || RunningEvent(boss.EventId) == null || boss.EndTime < Now) {
				c.Result(ERROR_GENERIC);
				return;
			}
			if (boss.Hp == 0) {
				c.Result(ERROR_RAID_BOSS_ALREADY_DEFEAT);
				return;
			}
			uint point = RaidPointNow(c.Account.Player);
			if (point == 0) {
				c.Result(ERROR_SHORTAGE_RAID_POINT);
				return;
			}
			SetRaidPoint(c, point - 1);
			c.Account.IsBattle = true;
			c.Push(6100, new {
				raid_boss_battle_info = new {
					battle_id = boss.RaidBossId, raid_boss_uniqid = boss.Uniqid.ToString(), raid_boss_id = boss.RaidBossId,
					enemy_id = boss.EnemyId, level = boss.Level, current_hp = boss.Hp,
				},
			});
			c.Result(0);
		}

		/// <summary>The damage comes off the boss's HP and counts as the player's raid event points.</summary>
		[Rpc(16110)]
		private void raid_boss_battle_end(Call c)
		{
			RaidBoss boss = FindRaidBoss(c);
			c.Account.IsBattle = false;
			if (boss == null) {
				c.Result(ERROR_GENERIC);
				return;
			}
			uint damage = Math.Min(boss.Hp, (uint)c.Num("damage"));
			boss.Hp -= damage;
			boss.Joins.TryGetValue(c.Account, out (uint damage, uint count) join);
			boss.Joins[c.Account] = (join.damage + damage, join.count + 1);
			AddEventPoints(c.Account, boss.EventId, damage);
			c.Result(0);
		}

		/// <summary>A fallen boss's reward, once per joiner: the item set its cl_raid_boss_info row names (its last column).</summary>
		[Rpc(16200)]
		private void raid_boss_reward_receive(Call c)
		{
			RaidBoss boss = FindRaidBoss(c);
			if (boss == null || boss.Hp != 0 || !boss.Joins.ContainsKey(c.Account) || !boss.Rewarded.Add(c.Account)) {
				c.Result(ERROR_GENERIC);
				return;
			}
			uint itemSetId = Master.U(Master.Row("cl_raid_boss_info", boss.RaidBossId), 6);
			EventGrantItemSet(c, itemSetId);
			c.Push(16202, new {
				reward_info = RewardInfo(ItemSet(itemSetId)),
			});
			c.Result(0);
		}

		/// <summary>Refills the raid points for the stones of cl_billing_use's RAID_POINT_RECOVERY row.</summary>
		[Rpc(16600)]
		private void raid_point_recovery(Call c)
		{
			Player p = c.Account.Player;
			uint cost = Master.U(Master.Rows("cl_billing_use").FirstOrDefault(r => r[0] == "RAID_POINT_RECOVERY"), 2);
			if (RaidPointNow(p) >= RAID_POINT_MAX) {
				c.Result(ERROR_PLAYER_RAID_POINT_IS_MAX);
				return;
			}
			if (!SpendStones(c, cost)) {
				c.Result(ERROR_SHORTAGE_RAID_POINT);
				return;
			}
			SetRaidPoint(c, RAID_POINT_MAX);
			c.Result(0);
		}
	}
}
