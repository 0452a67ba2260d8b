// Stands in for the game's server: the state it keeps per player, and the wire records built from it.
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	public partial class Account
	{
		public string Uuid;
		public ulong NativeUserId;
		public string InviteCode;
		public Account InvitedBy;
		public string BirthYearMonth = string.Empty;
		public uint CesaLimitAge;
		public string Device = string.Empty;
		public bool IsBattle;
		/// <summary>When the player's last request came (UNIX seconds): the last play other players see.</summary>
		public uint LastPlay;
		/// <summary>Billing answers unpaid; only a test's own call sets this.</summary>
		public bool BillingPaid;
		public Player Player = new Player();
		public List<Unit> Units = new List<Unit>();
		public SortedSet<uint> UnitBook = new SortedSet<uint>();
		public List<Item> Items = new List<Item>();
		public Team[] Teams = Enumerable.Range(0, 5).Select(i => new Team { Idx = (uint)i }).ToArray();
		public List<Quest> Quests = new List<Quest>();
		public List<Mission> Missions = new List<Mission>();

		public object UserInfo => new {
			native_user_id = NativeUserId.ToString(),
			birth_year_month = BirthYearMonth,
			cesa_limit_age = CesaLimitAge,
			invite_code = InviteCode,
		};
	}

	public partial class Player
	{
		/// <summary>MONEY_TYPE 1 FREE, 2 EVENT, 3 BILLING; POINT_TYPE 1 FRIEND.</summary>
		public const int MONEY_FREE = 1, MONEY_EVENT = 2, MONEY_BILLING = 3, POINT_FRIEND = 1;

		public ulong Uniqid;
		public string PlayerId;
		public string Name = string.Empty;
		public double Exp;
		public uint Level = 1;
		public uint Stamina;
		public uint StaminaUpdateTime;
		public uint RaidPoint;
		public uint RaidPointUpdateTime;
		public uint MaxUnit;
		public uint MaxItem;
		public uint MaxFriend;
		public uint MainTeamIdx;
		public uint[] Money = new uint[4];
		public uint FriendPoint;
		public SortedSet<uint> Flags = new SortedSet<uint>();

		public object Info => new {
			player_uniqid = Uniqid.ToString(),
			player_id = PlayerId,
			name = Name,
			exp = Exp,
			level = Level,
			stamina = Stamina,
			stamina_update_time = StaminaUpdateTime,
			raid_point = RaidPoint,
			raid_point_update_time = RaidPointUpdateTime,
			max_unit = MaxUnit,
			max_item = MaxItem,
			max_friend = MaxFriend,
			main_team_idx = MainTeamIdx,
			money = new[] { MONEY_FREE, MONEY_EVENT, MONEY_BILLING }.Select(t => new { money_type = t, amount = Money[t] }).ToArray(),
			point = new[] { new { point_type = POINT_FRIEND, amount = FriendPoint } },
			flag = Flags.ToArray(),
		};
	}

	public partial class Unit
	{
		public ulong Uniqid;
		public uint UnitId;
		public double Exp;
		public uint Level = 1;
		public uint SpecialLevel = 1;
		public uint EvolveCount;
		public byte IsLocked;
		public byte IsNew = 1;
		/// <summary>The equipped item in the one slot (index 0), null for none.</summary>
		public Item Equip;

		public object Info => new {
			unit_uniqid = Uniqid.ToString(),
			unit_id = UnitId,
			exp = Exp,
			level = Level,
			special_level = SpecialLevel,
			evolve_count = EvolveCount,
			is_locked = IsLocked,
			is_new = IsNew,
			equip = Equip == null ? new object[0] : new object[] { new { slot_idx = 0, item_uniqid = Equip.Uniqid.ToString(), item_id = Equip.ItemId } },
		};
	}

	public partial class Item
	{
		public ulong Uniqid;
		public uint ItemId;
		public uint Amount;
		public ulong EquipUnit;
		public byte IsNew = 1;

		public object Info => new {
			item_uniqid = Uniqid.ToString(),
			item_id = ItemId,
			amount = Amount,
			equip_unit_uniqid = EquipUnit.ToString(),
			is_new = IsNew,
		};
	}

	public partial class Team
	{
		public uint Idx;
		/// <summary>Four slots; 0 is an empty slot.</summary>
		public ulong[] Units = new ulong[4];

		public object Info => new { team_idx = Idx, unit_uniqid = Units.Select(u => u.ToString()).ToArray() };
	}

	public partial class Quest
	{
		/// <summary>QUEST_STATUS 0 NONE, 1 OCCUR, 2 RECEIVE, 3 CLEAR, 4 STANDBY.</summary>
		public const int OCCUR = 1;

		public uint QuestId;
		public int Status = OCCUR;
		public uint Score;
		public uint ClearRank;
		public byte IsCleared;

		public object Info => new { quest_id = QuestId, status = Status, score = Score, clear_rank = ClearRank, is_cleared = IsCleared };
	}

	public partial class Mission
	{
		public uint MissionId;
		public int Status = 1;
		public uint ProgressCount;
		public string OccurDate = string.Empty;

		public object Info => new { mission_id = MissionId, status = Status, progress_count = ProgressCount, occur_date = OccurDate };
	}

	/// <summary>A game event the server runs: its id from cl_game_event, its time window in UNIX seconds.</summary>
	public partial class GameEvent
	{
		public uint EventId;
		public uint BeginTime;
		public uint EndTime;

		public object Info => new { event_id = EventId, begin_time = BeginTime, end_time = EndTime };
	}
}
