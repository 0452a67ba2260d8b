/*
 * Builds a battle log, BattleLogData, whose nested records hold the team, the rental helper, each
 * round's enemies and turns, combo and chain peaks, unison raids and per-unit special counts.
 * Records keep plain arrays and keep unique ids as strings. SetRoundData must run before
 * AddRoundTurnData, since the latter indexes the round array it creates. SetTeamLog must run
 * before AddSpecialLog, which only counts entries that already exist.
 */
using SydeRel;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class BattleLog_Rental
{
	public string player_uniqid;
	public string unit_uniqid;
	public uint unit_id;
	public uint level;

	public BattleLog_Rental()
	{
	}

	/// <summary>
	/// Both unique ids are stored as strings via ToString; the helper's player id comes from the
	/// caller, not from the unit.
	/// </summary>
	public void SetData(ulong helper_uniqId, LordaNia.CGameClientProtocol.UnitInfo data)
	{
		player_uniqid = helper_uniqId.ToString();
		unit_uniqid = data.unit_uniqid.ToString();
		unit_id = data.unit_id;
		level = data.level;
	}
}

public class BattleLog_Unison
{
	public string[] unit_uniqid;

	public BattleLog_Unison()
	{
	}

	public void SetData(string[] uniqId)
	{
		unit_uniqid = uniqId;
	}
}

public class BattleLog_Special
{
	public string unit_uniqid;
	public int count;

	public BattleLog_Special()
	{
	}

	public void SetData(string id, int num)
	{
		unit_uniqid = id;
		count = num;
	}
}

public class BattleLog_Enemy
{
	public int enemy_idx;
	public uint enemy_id;
	public uint enemy_lv;

	public BattleLog_Enemy()
	{
	}

	public void SetData(int index, uint id, uint lv)
	{
		enemy_idx = index;
		enemy_id = id;
		enemy_lv = lv;
	}
}

public class BattleLog_Lacryma
{
	public int lacryma_type;
	public int amount;

	public BattleLog_Lacryma()
	{
	}

	public void SetData(int type, int num)
	{
		lacryma_type = type;
		amount = num;
	}
}

public class BattleLog_DoDamage
{
	public string unit_uniqid;
	public int enemy_idx;
	public uint damage;

	public BattleLog_DoDamage()
	{
	}

	public void SetData(string uniqId, int index, uint num)
	{
		unit_uniqid = uniqId;
		enemy_idx = index;
		damage = num;
	}
}

public class BattleLog_DoSpDamage
{
	public string unit_uniqid;
	public int enemy_idx;
	public uint damage;

	public BattleLog_DoSpDamage()
	{
	}

	public void SetData(string uniqId, int index, uint num)
	{
		unit_uniqid = uniqId;
		enemy_idx = index;
		damage = num;
	}
}

public class BattleLog_Turn
{
	public BattleLog_Lacryma[] lacryma_erase;
	public BattleLog_DoDamage[] do_damage;
	public BattleLog_DoSpDamage[] do_sp_damage;
	public uint take_damage;

	public BattleLog_Turn()
	{
	}

	public void SetData(BattleLog_Lacryma[] lacryma, BattleLog_DoDamage[] d_damage, BattleLog_DoSpDamage[] d_sp_damage, uint t_damage)
	{
		lacryma_erase = lacryma;
		do_damage = d_damage;
		do_sp_damage = d_sp_damage;
		take_damage = t_damage;
	}
}

public class BattleLog_Round
{
	public int round_num;
	public BattleLog_Enemy[] enemy;
	public BattleLog_Turn[] turn;

	public BattleLog_Round()
	{
	}

	/// <summary>
	/// Must run before AddEnemyData or AddTurnData, because it creates the empty arrays they
	/// extend; building a List from a null array throws ArgumentNullException.
	/// </summary>
	public void SetData(int round)
	{
		round_num = round;
		enemy = new BattleLog_Enemy[0];
		turn = new BattleLog_Turn[0];
	}

	public void AddEnemyData(int index, uint id, uint lv)
	{
		// Copies the array into a list, appends one record and converts back, so each call
		// allocates a new array one longer than before. For example, three calls on a fresh round
		// leave enemy.Length at 3.
		List<BattleLog_Enemy> list = new List<BattleLog_Enemy>(enemy);
		BattleLog_Enemy battleLog_Enemy = new BattleLog_Enemy();
		battleLog_Enemy.SetData(index, id, lv);
		list.Add(battleLog_Enemy);
		enemy = list.ToArray();
	}

	public void AddTurnData(BattleLog_Lacryma[] lacryma, BattleLog_DoDamage[] d_damage, BattleLog_DoSpDamage[] d_sp_damage, uint t_damage)
	{
		List<BattleLog_Turn> list = new List<BattleLog_Turn>(turn);
		BattleLog_Turn battleLog_Turn = new BattleLog_Turn();
		battleLog_Turn.SetData(lacryma, d_damage, d_sp_damage, t_damage);
		list.Add(battleLog_Turn);
		turn = list.ToArray();
	}
}

public class BattleLogData
{
	public BattleLog_Team[] team;
	public BattleLog_Rental rental;
	public BattleLog_Round[] round;
	public int max_combo;
	public int max_chain;
	public int turn;
	public int heat_max;
	public BattleLog_Unison[] unison_raid;
	public BattleLog_Special[] special;

	public BattleLogData()
	{
		Clear();
	}

	/// <summary>
	/// Uses empty arrays rather than null and a fresh rental record, so a log with nothing recorded
	/// still has zero-length arrays to extend and serialize.
	/// </summary>
	public void Clear()
	{
		max_combo = 0;
		max_chain = 0;
		heat_max = 0;
		turn = 0;
		team = new BattleLog_Team[0];
		unison_raid = new BattleLog_Unison[0];
		special = new BattleLog_Special[0];
		round = new BattleLog_Round[0];
		rental = new BattleLog_Rental();
	}

	public void SetTeamLog(LordaNia.CGameClientProtocol.UnitInfo[] unit, LordaNia.CGameClientProtocol.UnitInfo helpUnit)
	{
		List<BattleLog_Team> teamList = new List<BattleLog_Team>();
		List<BattleLog_Special> specialList = new List<BattleLog_Special>();
		// Empty slots, whether null or with unit_id 0, are skipped for both lists; each kept unit
		// gets a team record and a special counter starting at 0.
		unit.Length.Times(delegate(int i)
		{
			if (unit[i] == null || unit[i].unit_id == 0)
			{
				return;
			}
			BattleLog_Team battleLog_Team = new BattleLog_Team();
			battleLog_Team.SetData(unit[i]);
			teamList.Add(battleLog_Team);
			BattleLog_Special battleLog_Special = new BattleLog_Special();
			battleLog_Special.SetData(unit[i].unit_uniqid.ToString(), 0);
			specialList.Add(battleLog_Special);
		});
		// The helper gets a special counter, placed last, but no team record. For example, five
		// slots with one empty plus a helper give four team entries and five special entries.
		if (helpUnit != null)
		{
			BattleLog_Special battleLog_Special2 = new BattleLog_Special();
			battleLog_Special2.SetData(helpUnit.unit_uniqid.ToString(), 0);
			specialList.Add(battleLog_Special2);
		}
		// Replaces the earlier arrays, so any special counts added before this call are lost.
		team = teamList.ToArray();
		special = specialList.ToArray();
	}

	public void AddSpecialLog(string uniqId)
	{
		// Increments every entry whose id equals uniqId, so an id listed twice is counted twice.
		// An id that SetTeamLog never added is ignored without error.
		special.ForEach(delegate(BattleLog_Special n)
		{
			if (n.unit_uniqid.Equals(uniqId))
			{
				n.count++;
			}
		});
	}

	public void SetRentalLog(ulong helper_uniqId, LordaNia.CGameClientProtocol.UnitInfo unit)
	{
		rental.SetData(helper_uniqId, unit);
	}

	public void AddUnisonRaid(string[] unit_uniqId)
	{
		List<BattleLog_Unison> list = new List<BattleLog_Unison>(unison_raid);
		BattleLog_Unison battleLog_Unison = new BattleLog_Unison();
		battleLog_Unison.SetData(unit_uniqId);
		list.Add(battleLog_Unison);
		unison_raid = list.ToArray();
	}

	/// <summary>
	/// The round array is rebuilt with one round per BattleInfo, dropping turns recorded by an
	/// earlier call.
	/// </summary>
	public void SetRoundData(LordaNia.CGameClientProtocol.BattleInfo[] battleInfo)
	{
		round = new BattleLog_Round[battleInfo.Length];
		for (int i = 0; i < battleInfo.Length; i++)
		{
			round[i] = new BattleLog_Round();
			round[i].SetData(i + 1);
			MasterBattleData battleData = SingletonTemplate<BattleDataManager>.Instance.GetBattleData(battleInfo[i].battle_id);
			// The enemy list depends on the mode. A raid boss round records one enemy at index 0
			// with the boss id and level, and an MPF round records one with the MPF enemy id and
			// level 100. Otherwise each monster id in the master battle data becomes an enemy
			// indexed by its position j.
			if (SingletonTemplate<RaidManager>.Instance.IsRaidBoss)
			{
				round[i].AddEnemyData(0, SingletonTemplate<RaidManager>.Instance.raid_boss_battle_info.enemy_id, SingletonTemplate<RaidManager>.Instance.raid_boss_battle_info.level);
			}
			else if (SingletonTemplate<MPFManager>.Instance.IsMPF)
			{
				round[i].AddEnemyData(0, SingletonTemplate<MPFManager>.Instance.mpf_battle_info.enemy_id, 100u);
			}
			else
			{
				battleData.mMonsterId.Length.Times(delegate(int j)
				{
					MasterMonsterData monsterData = SingletonTemplate<BattleDataManager>.Instance.GetMonsterData(battleData.mMonsterId[j]);
					round[i].AddEnemyData(j, monsterData.mId.ToUIntOrDefault(0u), monsterData.mLv);
				});
			}
		}
	}

	/// <summary>
	/// roundNo is a 0-based array index, one less than that round's round_num. A value outside the
	/// range created by SetRoundData throws IndexOutOfRangeException.
	/// </summary>
	public void AddRoundTurnData(int roundNo, BattleLog_Lacryma[] lacryma, BattleLog_DoDamage[] d_damage, BattleLog_DoSpDamage[] d_sp_damage, uint t_damage)
	{
		round[roundNo].AddTurnData(lacryma, d_damage, d_sp_damage, t_damage);
	}
}
