/*
 * Declares the message records and mock message hooks of the game client protocol. Each nested
 * record holds public fields, a default constructor that sets zeros, empty strings, empty arrays
 * or a default enum value, and a copy constructor that deep-copies nested arrays through the
 * element type's own copy constructor. Each ToString writes brace-wrapped "name":value pairs by
 * ending every pair with ", " and trimming the last separator. Enum-valued fields are stored as
 * int or byte, with typed get/set methods that cast. The mock_send_* methods serialize a parameter
 * object to JSON, Base64-encode it and frame it as "code;payload#" for mock_send, while the
 * virtual mock_recv_* hooks accept every message by returning true.
 */
using System;
using System.Collections.Generic;
using SydeRel;
using UnityEngine;

namespace LordaNia
{
public partial class CGameClientProtocol : CBaseWWWProtocol
{
	/// <summary>
	/// Login credentials record. device_type is kept as a raw int, and setDeviceType/getDeviceType
	/// convert between it and DEVICE_TYPE.
	/// </summary>
	public class Authentication
	{
		public string uuid;
		public int device_type;
		public string invite_code;

		/// <summary>
		/// A fresh object has no null fields: both strings start empty and the device type starts
		/// at DUMMY.
		/// </summary>
		public Authentication()
		{
			uuid = string.Empty;
			device_type = (int) DEVICE_TYPE.DUMMY;
			invite_code = string.Empty;
		}

		/// <summary>
		/// .NET strings are immutable, so sharing the references gives the same result as copying
		/// them. n must not be null, or reading n.uuid throws NullReferenceException.
		/// </summary>
		public Authentication(Authentication n)
		{
			uuid = n.uuid;
			device_type = n.device_type;
			invite_code = n.invite_code;
		}

		/// <summary>
		/// String values are written without quotes. With uuid "u1", device_type 2 and an empty
		/// invite_code the result is {"uuid":u1, "device_type":2, "invite_code":}.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"uuid\":{0}, ", uuid );
			builder.AppendFormat( "\"device_type\":{0}, ", device_type );
			builder.AppendFormat( "\"invite_code\":{0}, ", invite_code );
			// Every pair ends in ", ". Removing the last two characters drops the final separator
			// before the closing brace. At least one pair is always appended first, so the removal
			// never cuts into the opening brace.
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}

		public void setDeviceType(DEVICE_TYPE _device_type)
		{
			device_type = (int)_device_type;
		}

		/// <summary>
		/// The cast does no range check. An int with no matching DEVICE_TYPE member comes back as
		/// an unnamed enum value rather than failing.
		/// </summary>
		public DEVICE_TYPE getDeviceType()
		{
			return (DEVICE_TYPE) device_type;
		}
	}

	/// <summary>
	/// Same shape as Authentication without the invite code. It uses the same int storage and typed
	/// accessors for the device type.
	/// </summary>
	public class LoginInfo
	{
		public string uuid;
		public int device_type;

		public LoginInfo()
		{
			uuid = string.Empty;
			device_type = (int) DEVICE_TYPE.DUMMY;
		}

		public LoginInfo(LoginInfo n)
		{
			uuid = n.uuid;
			device_type = n.device_type;
		}

		/// <summary>
		/// For uuid "abc" and device_type 1 this yields {"uuid":abc, "device_type":1}.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"uuid\":{0}, ", uuid );
			builder.AppendFormat( "\"device_type\":{0}, ", device_type );
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}

		public void setDeviceType(DEVICE_TYPE _device_type)
		{
			device_type = (int)_device_type;
		}

		public DEVICE_TYPE getDeviceType()
		{
			return (DEVICE_TYPE) device_type;
		}
	}

	/// <summary>
	/// Maps a slot index to a skill id. Both are unsigned and default to zero.
	/// </summary>
	public class SkillSlotInfo
	{
		public uint slot_idx;
		public uint skill_id;

		public SkillSlotInfo()
		{
			slot_idx = 0;
			skill_id = 0;
		}

		public SkillSlotInfo(SkillSlotInfo n)
		{
			slot_idx = n.slot_idx;
			skill_id = n.skill_id;
		}

		/// <summary>
		/// For slot_idx 1 and skill_id 5: "{" then "\"slot_idx\":1, \"skill_id\":5, ". Trimming two
		/// characters and closing gives {"slot_idx":1, "skill_id":5}.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"slot_idx\":{0}, ", slot_idx );
			builder.AppendFormat( "\"skill_id\":{0}, ", skill_id );
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}
	}

	/// <summary>
	/// Slot record carrying a special id and its level, all unsigned and zero by default.
	/// </summary>
	public class SpecialSlotInfo
	{
		public uint slot_idx;
		public uint special_id;
		public uint level;

		public SpecialSlotInfo()
		{
			slot_idx = 0;
			special_id = 0;
			level = 0;
		}

		public SpecialSlotInfo(SpecialSlotInfo n)
		{
			slot_idx = n.slot_idx;
			special_id = n.special_id;
			level = n.level;
		}

		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"slot_idx\":{0}, ", slot_idx );
			builder.AppendFormat( "\"special_id\":{0}, ", special_id );
			builder.AppendFormat( "\"level\":{0}, ", level );
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}
	}

	/// <summary>
	/// item_uniqid is 64-bit while item_id is 32-bit. The copy constructor and ToString keep that
	/// width.
	/// </summary>
	public class EquipSlotInfo
	{
		public uint slot_idx;
		public ulong item_uniqid;
		public uint item_id;

		public EquipSlotInfo()
		{
			slot_idx = 0;
			item_uniqid = 0;
			item_id = 0;
		}

		public EquipSlotInfo(EquipSlotInfo n)
		{
			slot_idx = n.slot_idx;
			item_uniqid = n.item_uniqid;
			item_id = n.item_id;
		}

		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"slot_idx\":{0}, ", slot_idx );
			builder.AppendFormat( "\"item_uniqid\":{0}, ", item_uniqid );
			builder.AppendFormat( "\"item_id\":{0}, ", item_id );
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}
	}

	/// <summary>
	/// A single drop. drop_type holds an ENEMY_DROP_TYPE as int, starting at ITEM, and the typed
	/// accessors cast it both ways.
	/// </summary>
	public class EnemyDropInfo
	{
		public int drop_type;
		public uint drop_id;
		public uint drop_amount;

		public EnemyDropInfo()
		{
			drop_type = (int) ENEMY_DROP_TYPE.ITEM;
			drop_id = 0;
			drop_amount = 0;
		}

		public EnemyDropInfo(EnemyDropInfo n)
		{
			drop_type = n.drop_type;
			drop_id = n.drop_id;
			drop_amount = n.drop_amount;
		}

		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"drop_type\":{0}, ", drop_type );
			builder.AppendFormat( "\"drop_id\":{0}, ", drop_id );
			builder.AppendFormat( "\"drop_amount\":{0}, ", drop_amount );
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}

		public void setDropType(ENEMY_DROP_TYPE _drop_type)
		{
			drop_type = (int)_drop_type;
		}

		public ENEMY_DROP_TYPE getDropType()
		{
			return (ENEMY_DROP_TYPE) drop_type;
		}
	}

	/// <summary>
	/// Enemy record that owns an array of drop records. The array is copied element by element,
	/// never shared, when the enemy is copied.
	/// </summary>
	public class EnemyInfo
	{
		public uint enemy_id;
		public uint level;
		public EnemyDropInfo[] drop;

		public EnemyInfo()
		{
			enemy_id = 0;
			level = 0;
			// The array starts empty rather than null, because both the copy constructor and
			// ToString read drop.Length.
			drop = new EnemyDropInfo[0];
		}

		/// <summary>
		/// Deep copy: a new array is allocated and each element is rebuilt through EnemyDropInfo's
		/// copy constructor, so later edits to the copy's drops leave n unchanged. A null array or
		/// null element in n throws NullReferenceException.
		/// </summary>
		public EnemyInfo(EnemyInfo n)
		{
			enemy_id = n.enemy_id;
			level = n.level;
			drop = new EnemyDropInfo[n.drop.Length];
			for( int i=0; i<drop.Length; ++i )
			{
				drop[i] = new EnemyDropInfo( n.drop[i] );
			}
		}

		/// <summary>
		/// Array elements go inside braces, each rendered by its own ToString. With no drops this
		/// gives {"enemy_id":3, "level":2, "drop":{}}. With two drops it gives "drop":{{...},
		/// {...}}.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"enemy_id\":{0}, ", enemy_id );
			builder.AppendFormat( "\"level\":{0}, ", level );
			builder.Append( "\"drop\":" );
			builder.Append( "{" );
			// Trimming only when something was appended matters. On an empty array the two removed
			// characters would otherwise be the ":{" just written, leaving "drop" with no value.
			if( 0 < drop.Length )
			{
				Array.ForEach( drop, c =>
				{
					builder.AppendFormat( "{0}, ", c );
				});
				builder.Remove( builder.Length - 2, 2 );
			}
			// The array pair also ends in ", " so that the closing trim below works the same as
			// for scalar pairs. Here it removes this separator because drop is the last field.
			builder.Append( "}, " );
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}
	}

	/// <summary>
	/// Reward record with a REWARD_TYPE stored as int (default ITEM), plus an unsigned id and
	/// amount.
	/// </summary>
	public class RewardInfo
	{
		public int reward_type;
		public uint reward_id;
		public uint reward_amount;

		public RewardInfo()
		{
			reward_type = (int) REWARD_TYPE.ITEM;
			reward_id = 0;
			reward_amount = 0;
		}

		public RewardInfo(RewardInfo n)
		{
			reward_type = n.reward_type;
			reward_id = n.reward_id;
			reward_amount = n.reward_amount;
		}

		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"reward_type\":{0}, ", reward_type );
			builder.AppendFormat( "\"reward_id\":{0}, ", reward_id );
			builder.AppendFormat( "\"reward_amount\":{0}, ", reward_amount );
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}

		public void setRewardType(REWARD_TYPE _reward_type)
		{
			reward_type = (int)_reward_type;
		}

		public REWARD_TYPE getRewardType()
		{
			return (REWARD_TYPE) reward_type;
		}
	}

	/// <summary>
	/// Quest progress record. status holds a QUEST_STATUS as int, and is_cleared is a byte taken
	/// from NETWORK_BOOL.
	/// </summary>
	public class QuestInfo
	{
		public uint quest_id;
		public int status;
		public uint score;
		public uint clear_rank;
		public byte is_cleared;

		public QuestInfo()
		{
			quest_id = 0;
			status = (int) QUEST_STATUS.NONE;
			score = 0;
			clear_rank = 0;
			// A new quest is NONE and not cleared. Status and is_cleared are separate fields
			// and are not kept in step by this class.
			is_cleared = (byte) NETWORK_BOOL.FALSE;
		}

		public QuestInfo(QuestInfo n)
		{
			quest_id = n.quest_id;
			status = n.status;
			score = n.score;
			clear_rank = n.clear_rank;
			is_cleared = n.is_cleared;
		}

		/// <summary>
		/// is_cleared is a byte, so it prints as its numeric value rather than true/false.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"quest_id\":{0}, ", quest_id );
			builder.AppendFormat( "\"status\":{0}, ", status );
			builder.AppendFormat( "\"score\":{0}, ", score );
			builder.AppendFormat( "\"clear_rank\":{0}, ", clear_rank );
			builder.AppendFormat( "\"is_cleared\":{0}, ", is_cleared );
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}

		public void setStatus(QUEST_STATUS _status)
		{
			status = (int)_status;
		}

		public QUEST_STATUS getStatus()
		{
			return (QUEST_STATUS) status;
		}
	}

	/// <summary>
	/// Has the same fields and defaults as RewardInfo but is a separate C# type. The two cannot be
	/// assigned to each other without copying field by field.
	/// </summary>
	public class QuestRewardInfo
	{
		public int reward_type;
		public uint reward_id;
		public uint reward_amount;

		public QuestRewardInfo()
		{
			reward_type = (int) REWARD_TYPE.ITEM;
			reward_id = 0;
			reward_amount = 0;
		}

		public QuestRewardInfo(QuestRewardInfo n)
		{
			reward_type = n.reward_type;
			reward_id = n.reward_id;
			reward_amount = n.reward_amount;
		}

		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"reward_type\":{0}, ", reward_type );
			builder.AppendFormat( "\"reward_id\":{0}, ", reward_id );
			builder.AppendFormat( "\"reward_amount\":{0}, ", reward_amount );
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}

		public void setRewardType(REWARD_TYPE _reward_type)
		{
			reward_type = (int)_reward_type;
		}

		public REWARD_TYPE getRewardType()
		{
			return (REWARD_TYPE) reward_type;
		}
	}

	/// <summary>
	/// Another reward record with the same three fields, used as the element type of
	/// MissionRewardInfo.reward_data.
	/// </summary>
	public class MissionRewardData
	{
		public int reward_type;
		public uint reward_id;
		public uint reward_amount;

		public MissionRewardData()
		{
			reward_type = (int) REWARD_TYPE.ITEM;
			reward_id = 0;
			reward_amount = 0;
		}

		public MissionRewardData(MissionRewardData n)
		{
			reward_type = n.reward_type;
			reward_id = n.reward_id;
			reward_amount = n.reward_amount;
		}

		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"reward_type\":{0}, ", reward_type );
			builder.AppendFormat( "\"reward_id\":{0}, ", reward_id );
			builder.AppendFormat( "\"reward_amount\":{0}, ", reward_amount );
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}

		public void setRewardType(REWARD_TYPE _reward_type)
		{
			reward_type = (int)_reward_type;
		}

		public REWARD_TYPE getRewardType()
		{
			return (REWARD_TYPE) reward_type;
		}
	}

	/// <summary>
	/// Groups the rewards of one mission id. reward_data starts empty and is deep-copied like the
	/// other nested arrays.
	/// </summary>
	public class MissionRewardInfo
	{
		public uint mission_id;
		public MissionRewardData[] reward_data;

		public MissionRewardInfo()
		{
			mission_id = 0;
			reward_data = new MissionRewardData[0];
		}

		public MissionRewardInfo(MissionRewardInfo n)
		{
			mission_id = n.mission_id;
			reward_data = new MissionRewardData[n.reward_data.Length];
			for( int i=0; i<reward_data.Length; ++i )
			{
				reward_data[i] = new MissionRewardData( n.reward_data[i] );
			}
		}

		/// <summary>
		/// Same nested-array pattern. For mission_id 4 with no rewards the result is
		/// {"mission_id":4, "reward_data":{}}.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"mission_id\":{0}, ", mission_id );
			builder.Append( "\"reward_data\":" );
			builder.Append( "{" );
			if( 0 < reward_data.Length )
			{
				Array.ForEach( reward_data, c =>
				{
					builder.AppendFormat( "{0}, ", c );
				});
				builder.Remove( builder.Length - 2, 2 );
			}
			builder.Append( "}, " );
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}
	}

	/// <summary>
	/// Result of a quest: scalar exp, money and player_exp plus four arrays, and
	/// mission_reward_info nests a further array per element.
	/// </summary>
	public class QuestResultInfo
	{
		public uint exp;
		public uint money;
		public QuestRewardInfo[] reward_info;
		public EnemyDropInfo[] drop_info;
		public QuestRewardInfo[] star_reward_info;
		public MissionRewardInfo[] mission_reward_info;
		public uint player_exp;

		/// <summary>
		/// All four arrays start empty, so a default result can be copied and printed without null
		/// checks.
		/// </summary>
		public QuestResultInfo()
		{
			exp = 0;
			money = 0;
			reward_info = new QuestRewardInfo[0];
			drop_info = new EnemyDropInfo[0];
			star_reward_info = new QuestRewardInfo[0];
			mission_reward_info = new MissionRewardInfo[0];
			player_exp = 0;
		}

		/// <summary>
		/// Each array is copied on its own through its element type's copy constructor.
		/// mission_reward_info is copied two levels deep through MissionRewardInfo. All four arrays
		/// in n must be non-null.
		/// </summary>
		public QuestResultInfo(QuestResultInfo n)
		{
			exp = n.exp;
			money = n.money;
			reward_info = new QuestRewardInfo[n.reward_info.Length];
			for( int i=0; i<reward_info.Length; ++i )
			{
				reward_info[i] = new QuestRewardInfo( n.reward_info[i] );
			}
			drop_info = new EnemyDropInfo[n.drop_info.Length];
			for( int i=0; i<drop_info.Length; ++i )
			{
				drop_info[i] = new EnemyDropInfo( n.drop_info[i] );
			}
			star_reward_info = new QuestRewardInfo[n.star_reward_info.Length];
			for( int i=0; i<star_reward_info.Length; ++i )
			{
				star_reward_info[i] = new QuestRewardInfo( n.star_reward_info[i] );
			}
			mission_reward_info = new MissionRewardInfo[n.mission_reward_info.Length];
			for( int i=0; i<mission_reward_info.Length; ++i )
			{
				mission_reward_info[i] = new MissionRewardInfo( n.mission_reward_info[i] );
			}
			player_exp = n.player_exp;
		}

		/// <summary>
		/// With exp 10, money 5, player_exp 3 and all arrays empty this yields {"exp":10,
		/// "money":5, "reward_info":{}, "drop_info":{}, "star_reward_info":{},
		/// "mission_reward_info":{}, "player_exp":3}.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"exp\":{0}, ", exp );
			builder.AppendFormat( "\"money\":{0}, ", money );
			builder.Append( "\"reward_info\":" );
			builder.Append( "{" );
			// Each of the four blocks trims only its own trailing element separator. The "}, "
			// after it keeps the next pair separated.
			if( 0 < reward_info.Length )
			{
				Array.ForEach( reward_info, c =>
				{
					builder.AppendFormat( "{0}, ", c );
				});
				builder.Remove( builder.Length - 2, 2 );
			}
			builder.Append( "}, " );
			builder.Append( "\"drop_info\":" );
			builder.Append( "{" );
			if( 0 < drop_info.Length )
			{
				Array.ForEach( drop_info, c =>
				{
					builder.AppendFormat( "{0}, ", c );
				});
				builder.Remove( builder.Length - 2, 2 );
			}
			builder.Append( "}, " );
			builder.Append( "\"star_reward_info\":" );
			builder.Append( "{" );
			if( 0 < star_reward_info.Length )
			{
				Array.ForEach( star_reward_info, c =>
				{
					builder.AppendFormat( "{0}, ", c );
				});
				builder.Remove( builder.Length - 2, 2 );
			}
			builder.Append( "}, " );
			builder.Append( "\"mission_reward_info\":" );
			builder.Append( "{" );
			if( 0 < mission_reward_info.Length )
			{
				Array.ForEach( mission_reward_info, c =>
				{
					builder.AppendFormat( "{0}, ", c );
				});
				builder.Remove( builder.Length - 2, 2 );
			}
			builder.Append( "}, " );
			// player_exp is the last pair, so the trim below removes its ", " and not one of the
			// array separators.
			builder.AppendFormat( "\"player_exp\":{0}, ", player_exp );
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}
	}

	/// <summary>
	/// Owned unit record. exp is a double while the other counters are unsigned, and is_locked and
	/// is_new are bytes holding NETWORK_BOOL values.
	/// </summary>
	public class UnitInfo
	{
		public ulong unit_uniqid;
		public uint unit_id;
		public double exp;
		public uint level;
		public uint special_level;
		public uint evolve_count;
		public byte is_locked;
		public byte is_new;
		public EquipSlotInfo[] equip;

		public UnitInfo()
		{
			unit_uniqid = 0;
			unit_id = 0;
			exp = 0;
			level = 0;
			special_level = 0;
			evolve_count = 0;
			is_locked = (byte)NETWORK_BOOL.FALSE;
			is_new = (byte)NETWORK_BOOL.FALSE;
			equip = new EquipSlotInfo[0];
		}

		public UnitInfo(UnitInfo n)
		{
			unit_uniqid = n.unit_uniqid;
			unit_id = n.unit_id;
			exp = n.exp;
			level = n.level;
			special_level = n.special_level;
			evolve_count = n.evolve_count;
			is_locked = n.is_locked;
			is_new = n.is_new;
			// Equipment slots are rebuilt one by one, so the copy and the source never share
			// EquipSlotInfo objects.
			equip = new EquipSlotInfo[n.equip.Length];
			for( int i=0; i<equip.Length; ++i )
			{
				equip[i] = new EquipSlotInfo( n.equip[i] );
			}
		}

		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"unit_uniqid\":{0}, ", unit_uniqid );
			builder.AppendFormat( "\"unit_id\":{0}, ", unit_id );
			// AppendFormat with no format provider uses the current culture, so a fractional exp
			// may print with a comma as the decimal separator.
			builder.AppendFormat( "\"exp\":{0}, ", exp );
			builder.AppendFormat( "\"level\":{0}, ", level );
			builder.AppendFormat( "\"special_level\":{0}, ", special_level );
			builder.AppendFormat( "\"evolve_count\":{0}, ", evolve_count );
			builder.AppendFormat( "\"is_locked\":{0}, ", is_locked );
			builder.AppendFormat( "\"is_new\":{0}, ", is_new );
			builder.Append( "\"equip\":" );
			builder.Append( "{" );
			if( 0 < equip.Length )
			{
				Array.ForEach( equip, c =>
				{
					builder.AppendFormat( "{0}, ", c );
				});
				builder.Remove( builder.Length - 2, 2 );
			}
			builder.Append( "}, " );
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}
	}

	/// <summary>
	/// Unit record with a PLAYER_RELATION_TYPE stored as int (default NONE). equip_item holds plain
	/// uint values instead of slot records.
	/// </summary>
	public class RentalUnitInfo
	{
		public int player_relation_type;
		public ulong unit_uniqid;
		public uint unit_id;
		public uint level;
		public uint special_level;
		public uint[] equip_item;

		public RentalUnitInfo()
		{
			player_relation_type = (int) PLAYER_RELATION_TYPE.NONE;
			unit_uniqid = 0;
			unit_id = 0;
			level = 0;
			special_level = 0;
			equip_item = new uint[0];
		}

		public RentalUnitInfo(RentalUnitInfo n)
		{
			player_relation_type = n.player_relation_type;
			unit_uniqid = n.unit_uniqid;
			unit_id = n.unit_id;
			level = n.level;
			special_level = n.special_level;
			// uint is a value type, so assigning each element into a new array already gives an
			// independent copy without any element constructor.
			equip_item = new uint[n.equip_item.Length];
			for( int i=0; i<equip_item.Length; ++i )
			{
				equip_item[i] = n.equip_item[i];
			}
		}

		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"player_relation_type\":{0}, ", player_relation_type );
			builder.AppendFormat( "\"unit_uniqid\":{0}, ", unit_uniqid );
			builder.AppendFormat( "\"unit_id\":{0}, ", unit_id );
			builder.AppendFormat( "\"level\":{0}, ", level );
			builder.AppendFormat( "\"special_level\":{0}, ", special_level );
			builder.Append( "\"equip_item\":" );
			builder.Append( "{" );
			if( 0 < equip_item.Length )
			{
				// Elements print as bare numbers. Items 7 and 9 give "equip_item":{7, 9}.
				Array.ForEach( equip_item, c =>
				{
					builder.AppendFormat( "{0}, ", c );
				});
				builder.Remove( builder.Length - 2, 2 );
			}
			builder.Append( "}, " );
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}

		public void setPlayerRelationType(PLAYER_RELATION_TYPE _player_relation_type)
		{
			player_relation_type = (int)_player_relation_type;
		}

		public PLAYER_RELATION_TYPE getPlayerRelationType()
		{
			return (PLAYER_RELATION_TYPE) player_relation_type;
		}
	}

	/// <summary>
	/// Pairs a unit's unique id with its lock flag, defaulting to NETWORK_BOOL.FALSE.
	/// </summary>
	public class UnitLocked
	{
		public ulong unit_uniqid;
		public byte is_locked;

		public UnitLocked()
		{
			unit_uniqid = 0;
			is_locked = (byte)NETWORK_BOOL.FALSE;
		}

		public UnitLocked(UnitLocked n)
		{
			unit_uniqid = n.unit_uniqid;
			is_locked = n.is_locked;
		}

		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"unit_uniqid\":{0}, ", unit_uniqid );
			builder.AppendFormat( "\"is_locked\":{0}, ", is_locked );
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}
	}

	/// <summary>
	/// Battle record three levels deep: BattleInfo holds EnemyInfo elements, which hold
	/// EnemyDropInfo elements.
	/// </summary>
	public class BattleInfo
	{
		public uint battle_count;
		public uint battle_id;
		public EnemyInfo[] enemy_info;

		public BattleInfo()
		{
			battle_count = 0;
			battle_id = 0;
			enemy_info = new EnemyInfo[0];
		}

		/// <summary>
		/// Copying recurses through EnemyInfo's copy constructor, which in turn copies each drop,
		/// so the whole tree is duplicated.
		/// </summary>
		public BattleInfo(BattleInfo n)
		{
			battle_count = n.battle_count;
			battle_id = n.battle_id;
			enemy_info = new EnemyInfo[n.enemy_info.Length];
			for( int i=0; i<enemy_info.Length; ++i )
			{
				enemy_info[i] = new EnemyInfo( n.enemy_info[i] );
			}
		}

		/// <summary>
		/// Nested ToString calls produce nested braces, for example "enemy_info":{{"enemy_id":1,
		/// "level":2, "drop":{}}}.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append( "{" );
			builder.AppendFormat( "\"battle_count\":{0}, ", battle_count );
			builder.AppendFormat( "\"battle_id\":{0}, ", battle_id );
			builder.Append( "\"enemy_info\":" );
			builder.Append( "{" );
			if( 0 < enemy_info.Length )
			{
				Array.ForEach( enemy_info, c =>
				{
					builder.AppendFormat( "{0}, ", c );
				});
				builder.Remove( builder.Length - 2, 2 );
			}
			builder.Append( "}, " );
			builder.Remove( builder.Length - 2, 2 );
			builder.Append( "}" );
			return builder.ToString();
		}
	}

	public partial class RaidBossBattleInfo
	{
		public uint battle_id;
		public ulong raid_boss_uniqid;
		public uint raid_boss_id;
		public uint enemy_id;
		public uint level;
		public uint current_hp;

		/// <summary>
		/// All six fields start at zero. current_hp is unsigned, so it cannot hold a negative
		/// value.
		/// </summary>
		public RaidBossBattleInfo()
		{
			battle_id = 0;
			raid_boss_uniqid = 0;
			raid_boss_id = 0;
			enemy_id = 0;
			level = 0;
			current_hp = 0;
		}
	}

/// <summary>
/// Serializes param to JSON and Base64-encodes it. It then passes "25002;" + payload + "#" to
/// mock_send, where ';' separates the numeric code from the payload and '#' ends the frame. The
/// result is whatever mock_send returns.
/// </summary>
public bool mock_send_mpf_info_r(CJsonMockSendParamMpfInfoR param)
{
	string stringify = CJSONDataManager.toJSONData< CJsonMockSendParamMpfInfoR >(param);
	// 25002 + ";" is int-plus-string concatenation, giving the text "25002;" before the payload is
	// appended.
	return mock_send( (25002 + ";") + Base64Encoder.Encode(stringify) + "#" );
}

/// <summary>
/// The base hook ignores param and reports success. A derived class can override it to inspect the
/// mock request.
/// </summary>
public virtual bool mock_recv_mpf_get_week_info(CJsonMockRecvParamMpfGetWeekInfo param)
{
	return true;
}

/// <summary>
/// Uses the same framing as the other send methods. Only the numeric code and the serialized
/// parameter type differ.
/// </summary>
public bool mock_send_mpf_get_week_info_r(CJsonMockSendParamMpfGetWeekInfoR param)
{
	string stringify = CJSONDataManager.toJSONData< CJsonMockSendParamMpfGetWeekInfoR >(param);
	return mock_send( (25011 + ";") + Base64Encoder.Encode(stringify) + "#" );
}

public bool mock_send_mpf_week_info_r(CJsonMockSendParamMpfWeekInfoR param)
{
	string stringify = CJSONDataManager.toJSONData< CJsonMockSendParamMpfWeekInfoR >(param);
	return mock_send( (25012 + ";") + Base64Encoder.Encode(stringify) + "#" );
}

/// <summary>
/// The default accept-everything receive hook, matching the other virtual mock_recv_* methods.
/// </summary>
public virtual bool mock_recv_mpf_reward_info_get_list(CJsonMockRecvParamMpfRewardInfoGetList param)
{
	return true;
}

public bool mock_send_mpf_reward_info_get_list_r(CJsonMockSendParamMpfRewardInfoGetListR param)
{
	string stringify = CJSONDataManager.toJSONData< CJsonMockSendParamMpfRewardInfoGetListR >(param);
	return mock_send( (25021 + ";") + Base64Encoder.Encode(stringify) + "#" );
}

public bool mock_send_mpf_reward_info_list_r(CJsonMockSendParamMpfRewardInfoListR param)
{
	string stringify = CJSONDataManager.toJSONData< CJsonMockSendParamMpfRewardInfoListR >(param);
	return mock_send( (25022 + ";") + Base64Encoder.Encode(stringify) + "#" );
}

public virtual bool mock_recv_mpf_battle_begin(CJsonMockRecvParamMpfBattleBegin param)
{
	return true;
}

/// <summary>
/// Framed with code 25041. Every send method here uses a distinct code, so the prefix alone tells
/// the messages apart.
/// </summary>
public bool mock_send_mpf_battle_begin_r(CJsonMockSendParamMpfBattleBeginR param)
{
	string stringify = CJSONDataManager.toJSONData< CJsonMockSendParamMpfBattleBeginR >(param);
	return mock_send( (25041 + ";") + Base64Encoder.Encode(stringify) + "#" );
}

public bool mock_send_mpf_battle_info_r(CJsonMockSendParamMpfBattleInfoR param)
{
	string stringify = CJSONDataManager.toJSONData< CJsonMockSendParamMpfBattleInfoR >(param);
	return mock_send( (25042 + ";") + Base64Encoder.Encode(stringify) + "#" );
}

public virtual bool mock_recv_mpf_battle_end(CJsonMockRecvParamMpfBattleEnd param)
{
	return true;
}

/// <summary>
/// Code 25051. The encoding step is the same as above: JSON, then Base64, then the code prefix and
/// '#' terminator.
/// </summary>
public bool mock_send_mpf_battle_end_r(CJsonMockSendParamMpfBattleEndR param)
{
	string stringify = CJSONDataManager.toJSONData< CJsonMockSendParamMpfBattleEndR >(param);
	return mock_send( (25051 + ";") + Base64Encoder.Encode(stringify) + "#" );
}

public bool mock_send_mpf_battle_result_info_r(CJsonMockSendParamMpfBattleResultInfoR param)
{
	string stringify = CJSONDataManager.toJSONData< CJsonMockSendParamMpfBattleResultInfoR >(param);
	return mock_send( (25052 + ";") + Base64Encoder.Encode(stringify) + "#" );
}

public virtual bool mock_recv_magic_point_recovery(CJsonMockRecvParamMagicPointRecovery param)
{
	return true;
}

/// <summary>
/// Frames a magic point recovery reply under code 25061.
/// </summary>
public bool mock_send_magic_point_recovery_r(CJsonMockSendParamMagicPointRecoveryR param)
{
	string stringify = CJSONDataManager.toJSONData< CJsonMockSendParamMagicPointRecoveryR >(param);
	return mock_send( (25061 + ";") + Base64Encoder.Encode(stringify) + "#" );
}

public bool mock_send_player_magic_point_update_r(CJsonMockSendParamPlayerMagicPointUpdateR param)
{
	string stringify = CJSONDataManager.toJSONData< CJsonMockSendParamPlayerMagicPointUpdateR >(param);
	return mock_send( (25070 + ";") + Base64Encoder.Encode(stringify) + "#" );
}

/// <summary>
/// Code 25071. Its parameter type is serialized through the generic toJSONData with that exact type
/// argument.
/// </summary>
public bool mock_send_player_magic_point_update_time_update_r(CJsonMockSendParamPlayerMagicPointUpdateTimeUpdateR param)
{
	string stringify = CJSONDataManager.toJSONData< CJsonMockSendParamPlayerMagicPointUpdateTimeUpdateR >(param);
	return mock_send( (25071 + ";") + Base64Encoder.Encode(stringify) + "#" );
}

public virtual bool mock_recv_mpf_ranking_get_list(CJsonMockRecvParamMpfRankingGetList param)
{
	return true;
}

/// <summary>
/// Code 25081. The JSON text comes from CJSONDataManager and is never sent unencoded.
/// </summary>
public bool mock_send_mpf_ranking_get_list_r(CJsonMockSendParamMpfRankingGetListR param)
{
	string stringify = CJSONDataManager.toJSONData< CJsonMockSendParamMpfRankingGetListR >(param);
	return mock_send( (25081 + ";") + Base64Encoder.Encode(stringify) + "#" );
}

/// <summary>
/// Code 25082, built the same way as the ranking get-list reply above it.
/// </summary>
public bool mock_send_mpf_ranking_list_r(CJsonMockSendParamMpfRankingListR param)
{
	string stringify = CJSONDataManager.toJSONData< CJsonMockSendParamMpfRankingListR >(param);
	return mock_send( (25082 + ";") + Base64Encoder.Encode(stringify) + "#" );
}

/// <summary>
/// The base version accepts a message with no specific protocol by returning true and does nothing
/// with param.
/// </summary>
public virtual bool mock_recv_none_protocol(CJsonMockRecvParamNoneProtocol param)
{
	return true;
}

}
}
