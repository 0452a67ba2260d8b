/*
 * Declares the message records for unit, quest, player and friend traffic as nested classes of
 * CGameClientProtocol. Request bodies (CJsonSendParam*) name units and players by string ids, and
 * their constructors leave every field unset. Most replies come in two shapes. A RecvParam*R class
 * sets nothing in its constructor, so its references start null and its numbers start at zero. A
 * CJsonRecvParam*R twin uses ulong unique ids and CGameClientProtocol element types, and its
 * constructor fills fields with zero, an empty array or a new object. Enum values such as result
 * codes, quest status, money type and point type are stored as int behind set/get pairs that cast
 * both ways.
 */
using UnityEngine;
using SydeRel;

namespace LordaNia
{
	//-------------------------------------------------------------------
	// class CGameClientProtocol.
	//-------------------------------------------------------------------
	public partial class CGameClientProtocol : SydeRel.CBaseWWWProtocol
	{
		/// <summary>
		/// Reply shape for units being added: the units arrive together as one array of
		/// CGameClientProtocol.UnitInfo, so a single message can add zero, one or many units.
		/// </summary>
		public class CJsonRecvParamUnitInsertR
		{
			public CGameClientProtocol.UnitInfo[] unit_info;
			public CJsonRecvParamUnitInsertR()
			{
				// Starting with an empty array instead of null lets a reader loop over unit_info
				// or take its Length on a fresh instance; a zero-length array means no units to
				// add.
				this.unit_info = new CGameClientProtocol.UnitInfo[0];
			}
		}
		/// <summary>
		/// String-keyed twin of CJsonRecvParamUnitRemoveR. Its constructor sets nothing, so
		/// unit_uniqid is null until something assigns it, and code must test for null before
		/// reading Length.
		/// </summary>
		public class RecvParamUnitRemoveR
		{
			public string[] unit_uniqid;
			public RecvParamUnitRemoveR()
			{
			}
		}
		public class CJsonRecvParamUnitRemoveR
		{
			/// <summary>
			/// Unique ids here are ulong, with a range of 0 to 18446744073709551615; a negative
			/// value, or one longer than twenty digits, in the string twin has no ulong
			/// counterpart.
			/// </summary>
			public ulong[] unit_uniqid;
			public CJsonRecvParamUnitRemoveR()
			{
				this.unit_uniqid = new ulong[0];
			}
		}
		/// <summary>
		/// Carries a unit's unique id together with its new unit_id; unit_id alone does not say
		/// which owned unit changed, so the two are read as a pair.
		/// </summary>
		public class RecvParamUnitIdUpdateR
		{
			public string unit_uniqid;
			public uint unit_id;
			public RecvParamUnitIdUpdateR()
			{
			}
		}
		public class CJsonRecvParamUnitIdUpdateR
		{
			/// <summary>
			/// Zeroed by the constructor, so a fresh instance and one holding id 0 look the same;
			/// zero cannot be used to tell whether a value was filled in.
			/// </summary>
			public ulong unit_uniqid;
			public uint unit_id;
			public CJsonRecvParamUnitIdUpdateR()
			{
				this.unit_uniqid = 0uL;
				this.unit_id = 0u;
			}
		}
		/// <summary>
		/// Level updates come as one unit per message, a single unique id and a single uint level,
		/// not an array.
		/// </summary>
		public class RecvParamUnitLevelUpdateR
		{
			public string unit_uniqid;
			public uint level;
			public RecvParamUnitLevelUpdateR()
			{
			}
		}
		public class CJsonRecvParamUnitLevelUpdateR
		{
			public ulong unit_uniqid;
			public uint level;
			public CJsonRecvParamUnitLevelUpdateR()
			{
				this.unit_uniqid = 0uL;
				this.level = 0u;
			}
		}
		/// <summary>
		/// Experience is a double in both shapes, while levels and counts in the neighbouring
		/// classes are uint.
		/// </summary>
		public class RecvParamUnitExpUpdateR
		{
			public string unit_uniqid;
			public double exp;
			public RecvParamUnitExpUpdateR()
			{
			}
		}
		public class CJsonRecvParamUnitExpUpdateR
		{
			public ulong unit_uniqid;
			/// <summary>
			/// A double stores whole numbers exactly only up to 9007199254740992, which is 2 to the
			/// 53rd; past that, neighbouring integers collapse, so 9007199254740993 is held as
			/// 9007199254740992.
			/// </summary>
			public double exp;
			public CJsonRecvParamUnitExpUpdateR()
			{
				this.unit_uniqid = 0uL;
				this.exp = 0.0;
			}
		}
		/// <summary>
		/// Same single-unit shape as the level update, with evolve_count in place of level.
		/// </summary>
		public class RecvParamUnitEvolveCountUpdateR
		{
			public string unit_uniqid;
			public uint evolve_count;
			public RecvParamUnitEvolveCountUpdateR()
			{
			}
		}
		public class CJsonRecvParamUnitEvolveCountUpdateR
		{
			public ulong unit_uniqid;
			public uint evolve_count;
			public CJsonRecvParamUnitEvolveCountUpdateR()
			{
				this.unit_uniqid = 0uL;
				this.evolve_count = 0u;
			}
		}
		/// <summary>
		/// Matches RecvParamUnitLevelUpdateR field for field; only the class name tells a special
		/// level update from a plain one.
		/// </summary>
		public class RecvParamUnitSpecialLevelUpdateR
		{
			public string unit_uniqid;
			public uint level;
			public RecvParamUnitSpecialLevelUpdateR()
			{
			}
		}
		public class CJsonRecvParamUnitSpecialLevelUpdateR
		{
			public ulong unit_uniqid;
			public uint level;
			public CJsonRecvParamUnitSpecialLevelUpdateR()
			{
				this.unit_uniqid = 0uL;
				this.level = 0u;
			}
		}
		/// <summary>
		/// Request body listing lock states for several units at once. The constructor does not
		/// create unit_list, so the caller must assign an array before the object is sent or read.
		/// </summary>
		public class CJsonSendParamUnitLockedUpdate
		{
			public JsonUnitLocked[] unit_list;
			public CJsonSendParamUnitLockedUpdate()
			{
			}
		}
		public class RecvParamUnitLockedUpdateR
		{
			public int result;
			public RecvParamUnitLockedUpdateR()
			{
			}
		}
		/// <summary>
		/// Result-only reply. The code is kept as a raw int and crosses to RESULT_CODE only through
		/// setResult and getResult; every later CJsonRecv result class in this declaration repeats
		/// these three members.
		/// </summary>
		public class CJsonRecvParamUnitLockedUpdateR
		{
			public int result;
			public CJsonRecvParamUnitLockedUpdateR()
			{
				// Zero is the starting code; whether 0 is a named RESULT_CODE member depends on
				// that enum's own definition.
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				// The cast stores the enum's underlying number, so a value passed here comes back
				// from getResult as the same member.
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				// The cast does not check membership: an int such as 999 that no RESULT_CODE
				// member uses comes back as (RESULT_CODE)999 without any exception, so a switch on
				// the result needs a default branch.
				return (RESULT_CODE)this.result;
			}
		}
		/// <summary>
		/// Request that sets a unit's equipment: one unit id plus the ids of the items to equip,
		/// all as strings; neither field is set by the constructor.
		/// </summary>
		public class CJsonSendParamUnitEquipUpdate
		{
			public string unit_uniqid;
			public string[] item_uniqid_list;
			public CJsonSendParamUnitEquipUpdate()
			{
			}
		}
		/// <summary>
		/// The RecvParam result classes keep result as a bare int with no enum helpers and no
		/// initializer, so it starts at the language default of 0.
		/// </summary>
		public class RecvParamUnitEquipUpdateR
		{
			public int result;
			public RecvParamUnitEquipUpdateR()
			{
			}
		}
		public class CJsonRecvParamUnitEquipUpdateR
		{
			public int result;
			public CJsonRecvParamUnitEquipUpdateR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		/// <summary>
		/// Equipment slots arrive here as JsonEquipSlotInfo elements keyed by a string unit id,
		/// whereas CJsonRecvParamUnitEquipSlotUpdateR uses EquipSlotInfo and a ulong id.
		/// </summary>
		public class RecvParamUnitEquipSlotUpdateR
		{
			public string unit_uniqid;
			public JsonEquipSlotInfo[] equip;
			public RecvParamUnitEquipSlotUpdateR()
			{
			}
		}
		public class CJsonRecvParamUnitEquipSlotUpdateR
		{
			public ulong unit_uniqid;
			public CGameClientProtocol.EquipSlotInfo[] equip;
			public CJsonRecvParamUnitEquipSlotUpdateR()
			{
				this.unit_uniqid = 0uL;
				// The slot array is empty, not null, after construction; zero length means the
				// message listed no slots.
				this.equip = new CGameClientProtocol.EquipSlotInfo[0];
			}
		}
		/// <summary>
		/// Asks for one unit's detail by its string unique id; both reply shapes defined after it
		/// hold only a result code.
		/// </summary>
		public class CJsonSendParamUnitViewDetail
		{
			public string unit_uniqid;
			public CJsonSendParamUnitViewDetail()
			{
			}
		}
		public class RecvParamUnitViewDetailR
		{
			public int result;
			public RecvParamUnitViewDetailR()
			{
			}
		}
		public class CJsonRecvParamUnitViewDetailR
		{
			public int result;
			public CJsonRecvParamUnitViewDetailR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		/// <summary>
		/// Combine request: base_unit_uniqid names one unit and material_unit_uniqid lists any
		/// number of others, all as strings. Neither field is initialized, so an unassigned
		/// material list is null rather than empty.
		/// </summary>
		public class CJsonSendParamUnitCombineStrength
		{
			public string base_unit_uniqid;
			public string[] material_unit_uniqid;
			public CJsonSendParamUnitCombineStrength()
			{
			}
		}
		public class RecvParamUnitCombineStrengthR
		{
			public int result;
			public RecvParamUnitCombineStrengthR()
			{
			}
		}
		public class CJsonRecvParamUnitCombineStrengthR
		{
			public int result;
			public CJsonRecvParamUnitCombineStrengthR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		/// <summary>
		/// Second reply shape for the combine, holding a success type as an int rather than a
		/// result code.
		/// </summary>
		public class RecvParamUnitCombineStrengthSuccessTypeR
		{
			public int success_type;
			public RecvParamUnitCombineStrengthSuccessTypeR()
			{
			}
		}
		public class CJsonRecvParamUnitCombineStrengthSuccessTypeR
		{
			public int success_type;
			public CJsonRecvParamUnitCombineStrengthSuccessTypeR()
			{
				this.success_type = 0;
			}
			/// <summary>
			/// Same int-and-cast storage as the result helpers, with COMBINE_SUCCESS_TYPE as the
			/// enum; getSuccessType likewise returns any stored int without checking that it is a
			/// defined member.
			/// </summary>
			public void setSuccessType(COMBINE_SUCCESS_TYPE _success_type)
			{
				this.success_type = (int)_success_type;
			}
			public COMBINE_SUCCESS_TYPE getSuccessType()
			{
				return (COMBINE_SUCCESS_TYPE)this.success_type;
			}
		}
		/// <summary>
		/// Evolve request naming a single unit by string id; unlike the strengthening request, it
		/// has no material list.
		/// </summary>
		public class CJsonSendParamUnitCombineEvolve
		{
			public string unit_uniqid;
			public CJsonSendParamUnitCombineEvolve()
			{
			}
		}
		public class RecvParamUnitCombineEvolveR
		{
			public int result;
			public RecvParamUnitCombineEvolveR()
			{
			}
		}
		public class CJsonRecvParamUnitCombineEvolveR
		{
			public int result;
			public CJsonRecvParamUnitCombineEvolveR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		/// <summary>
		/// Sell request takes an array of string unique ids, so several units go in one call; the
		/// constructor leaves the array null, which is not the same value as an empty array.
		/// </summary>
		public class CJsonSendParamUnitSell
		{
			public string[] unit_uniqid;
			public CJsonSendParamUnitSell()
			{
			}
		}
		public class RecvParamUnitSellR
		{
			public int result;
			public RecvParamUnitSellR()
			{
			}
		}
		public class CJsonRecvParamUnitSellR
		{
			public int result;
			public CJsonRecvParamUnitSellR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		/// <summary>
		/// Book entries are listed by uint unit_id, the same field type as unit_id in the id update
		/// classes, not by unique id.
		/// </summary>
		public class RecvParamUnitBookInsertR
		{
			public uint[] unit_id;
			public RecvParamUnitBookInsertR()
			{
			}
		}
		public class CJsonRecvParamUnitBookInsertR
		{
			public uint[] unit_id;
			public CJsonRecvParamUnitBookInsertR()
			{
				// Empty uint array, so a fresh instance reports no entries.
				this.unit_id = new uint[0];
			}
		}
		/// <summary>
		/// Request with no fields; the class type alone distinguishes it.
		/// </summary>
		public class CJsonSendParamQuestCheck
		{
			public CJsonSendParamQuestCheck()
			{
			}
		}
		public class RecvParamQuestCheckR
		{
			public int result;
			public RecvParamQuestCheckR()
			{
			}
		}
		public class CJsonRecvParamQuestCheckR
		{
			public int result;
			public CJsonRecvParamQuestCheckR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		/// <summary>
		/// Two ratios delivered as doubles, player_exp and money_free; nothing in these classes
		/// limits their range or sign.
		/// </summary>
		public class RecvParamQuestObtainRatioR
		{
			public double player_exp;
			public double money_free;
			public RecvParamQuestObtainRatioR()
			{
			}
		}
		public class CJsonRecvParamQuestObtainRatioR
		{
			public double player_exp;
			public double money_free;
			public CJsonRecvParamQuestObtainRatioR()
			{
				this.player_exp = 0.0;
				this.money_free = 0.0;
			}
		}
		public class RecvParamQuestOccurR
		{
			public JsonQuestInfo quest_info;
			public RecvParamQuestOccurR()
			{
			}
		}
		public class CJsonRecvParamQuestOccurR
		{
			public CGameClientProtocol.QuestInfo quest_info;
			public CJsonRecvParamQuestOccurR()
			{
				// A new QuestInfo is created up front, so quest_info is not null right after
				// construction, unlike quest_info in RecvParamQuestOccurR, which starts null.
				this.quest_info = new CGameClientProtocol.QuestInfo();
			}
		}
		/// <summary>
		/// Quest receive request: quest_id and team_idx are uint, and rental_player_uniqid is a
		/// string array that the constructor leaves null, so a caller wanting an empty list must
		/// assign one.
		/// </summary>
		public class CJsonSendParamQuestReceive
		{
			public uint quest_id;
			public uint team_idx;
			public string[] rental_player_uniqid;
			public CJsonSendParamQuestReceive()
			{
			}
		}
		public class RecvParamQuestReceiveR
		{
			public int result;
			public RecvParamQuestReceiveR()
			{
			}
		}
		public class CJsonRecvParamQuestReceiveR
		{
			public int result;
			public CJsonRecvParamQuestReceiveR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		public class CJsonSendParamQuestRetire
		{
			public uint quest_id;
			public CJsonSendParamQuestRetire()
			{
			}
		}
		public class RecvParamQuestRetireR
		{
			public int result;
			public RecvParamQuestRetireR()
			{
			}
		}
		public class CJsonRecvParamQuestRetireR
		{
			public int result;
			public CJsonRecvParamQuestRetireR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		/// <summary>
		/// Quest clear request bundles the quest id, a uint score and a battle_log string; because
		/// score is unsigned, it cannot hold a negative value.
		/// </summary>
		public class CJsonSendParamQuestClear
		{
			public uint quest_id;
			public uint score;
			public string battle_log;
			public CJsonSendParamQuestClear()
			{
			}
		}
		public class RecvParamQuestClearR
		{
			public int result;
			public RecvParamQuestClearR()
			{
			}
		}
		public class CJsonRecvParamQuestClearR
		{
			public int result;
			public CJsonRecvParamQuestClearR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		public class CJsonSendParamQuestContinue
		{
			public uint quest_id;
			public CJsonSendParamQuestContinue()
			{
			}
		}
		public class RecvParamQuestContinueR
		{
			public int result;
			public RecvParamQuestContinueR()
			{
			}
		}
		public class CJsonRecvParamQuestContinueR
		{
			public int result;
			public CJsonRecvParamQuestContinueR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		/// <summary>
		/// The quest is named by uint quest_id, and status stays a plain int in this shape with no
		/// enum helpers.
		/// </summary>
		public class RecvParamQuestStatusUpdateR
		{
			public uint quest_id;
			public int status;
			public RecvParamQuestStatusUpdateR()
			{
			}
		}
		public class CJsonRecvParamQuestStatusUpdateR
		{
			public uint quest_id;
			public int status;
			public CJsonRecvParamQuestStatusUpdateR()
			{
				this.quest_id = 0u;
				this.status = 0;
			}
			/// <summary>
			/// Stores the QUEST_STATUS member as its underlying int; getStatus reverses the cast
			/// without checking that the value is defined.
			/// </summary>
			public void setStatus(QUEST_STATUS _status)
			{
				this.status = (int)_status;
			}
			public QUEST_STATUS getStatus()
			{
				return (QUEST_STATUS)this.status;
			}
		}
		/// <summary>
		/// Removal names a single quest by uint id, unlike unit and friend removal, which carry
		/// arrays of ids.
		/// </summary>
		public class RecvParamQuestRemoveR
		{
			public uint quest_id;
			public RecvParamQuestRemoveR()
			{
			}
		}
		public class CJsonRecvParamQuestRemoveR
		{
			public uint quest_id;
			public CJsonRecvParamQuestRemoveR()
			{
				this.quest_id = 0u;
			}
		}
		public class RecvParamQuestInfoUpdateR
		{
			public JsonQuestInfo quest_info;
			public RecvParamQuestInfoUpdateR()
			{
			}
		}
		public class CJsonRecvParamQuestInfoUpdateR
		{
			public CGameClientProtocol.QuestInfo quest_info;
			public CJsonRecvParamQuestInfoUpdateR()
			{
				this.quest_info = new CGameClientProtocol.QuestInfo();
			}
		}
		/// <summary>
		/// Star amount arrives as one uint total, ranging from 0 to 4294967295.
		/// </summary>
		public class RecvParamQuestStarAmountUpdateR
		{
			public uint star_amount;
			public RecvParamQuestStarAmountUpdateR()
			{
			}
		}
		public class CJsonRecvParamQuestStarAmountUpdateR
		{
			public uint star_amount;
			public CJsonRecvParamQuestStarAmountUpdateR()
			{
				this.star_amount = 0u;
			}
		}
		public class RecvParamQuestResultInfoR
		{
			public JsonQuestResultInfo result_info;
			public RecvParamQuestResultInfoR()
			{
			}
		}
		public class CJsonRecvParamQuestResultInfoR
		{
			public CGameClientProtocol.QuestResultInfo result_info;
			public CJsonRecvParamQuestResultInfoR()
			{
				// As in the other object-holding twins, the constructor creates the
				// QuestResultInfo so that result_info is ready to read.
				this.result_info = new CGameClientProtocol.QuestResultInfo();
			}
		}
		public class RecvParamQuestRentalUnitInfoR
		{
			public JsonRentalUnitInfo unit_info;
			public RecvParamQuestRentalUnitInfoR()
			{
			}
		}
		public class CJsonRecvParamQuestRentalUnitInfoR
		{
			public CGameClientProtocol.RentalUnitInfo unit_info;
			public CJsonRecvParamQuestRentalUnitInfoR()
			{
				// The rental unit record is likewise created up front rather than left null.
				this.unit_info = new CGameClientProtocol.RentalUnitInfo();
			}
		}
		/// <summary>
		/// Ranking fetch names the quest by uint id; the classes after it split the answer into a
		/// result-only reply and a RankingGetInfo reply that holds the rows.
		/// </summary>
		public class CJsonSendParamQuestRankingGet
		{
			public uint quest_id;
			public CJsonSendParamQuestRankingGet()
			{
			}
		}
		public class RecvParamQuestRankingGetR
		{
			public int result;
			public RecvParamQuestRankingGetR()
			{
			}
		}
		public class CJsonRecvParamQuestRankingGetR
		{
			public int result;
			public CJsonRecvParamQuestRankingGetR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		public class RecvParamQuestRankingGetInfoR
		{
			public JsonQuestRankingInfo[] ranking_info;
			public RecvParamQuestRankingGetInfoR()
			{
			}
		}
		public class CJsonRecvParamQuestRankingGetInfoR
		{
			public CGameClientProtocol.QuestRankingInfo[] ranking_info;
			public CJsonRecvParamQuestRankingGetInfoR()
			{
				// No ranking rows after construction; an empty array, not null.
				this.ranking_info = new CGameClientProtocol.QuestRankingInfo[0];
			}
		}
		/// <summary>
		/// Friend ranking uses the same request, result and info shapes as the quest ranking above,
		/// down to the QuestRankingInfo element type.
		/// </summary>
		public class CJsonSendParamQuestFriendRankingGet
		{
			public uint quest_id;
			public CJsonSendParamQuestFriendRankingGet()
			{
			}
		}
		public class RecvParamQuestFriendRankingGetR
		{
			public int result;
			public RecvParamQuestFriendRankingGetR()
			{
			}
		}
		public class CJsonRecvParamQuestFriendRankingGetR
		{
			public int result;
			public CJsonRecvParamQuestFriendRankingGetR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		public class RecvParamQuestFriendRankingGetInfoR
		{
			public JsonQuestRankingInfo[] ranking_info;
			public RecvParamQuestFriendRankingGetInfoR()
			{
			}
		}
		public class CJsonRecvParamQuestFriendRankingGetInfoR
		{
			public CGameClientProtocol.QuestRankingInfo[] ranking_info;
			public CJsonRecvParamQuestFriendRankingGetInfoR()
			{
				this.ranking_info = new CGameClientProtocol.QuestRankingInfo[0];
			}
		}
		/// <summary>
		/// Player insert request: a string name and a uint initial_unit_id, neither given a value
		/// by the constructor.
		/// </summary>
		public class CJsonSendParamPlayerInsert
		{
			public string name;
			public uint initial_unit_id;
			public CJsonSendParamPlayerInsert()
			{
			}
		}
		public class RecvParamPlayerInsertR
		{
			public int result;
			public RecvParamPlayerInsertR()
			{
			}
		}
		public class CJsonRecvParamPlayerInsertR
		{
			public int result;
			public CJsonRecvParamPlayerInsertR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		public class RecvParamPlayerInfoR
		{
			public JsonPlayerInfo player_info;
			public RecvParamPlayerInfoR()
			{
			}
		}
		public class CJsonRecvParamPlayerInfoR
		{
			public CGameClientProtocol.PlayerInfo player_info;
			public CJsonRecvParamPlayerInfoR()
			{
				// A new PlayerInfo is created so that player_info is readable on a fresh instance.
				this.player_info = new CGameClientProtocol.PlayerInfo();
			}
		}
		/// <summary>
		/// Name update and the name check that follows send the same single string field, name;
		/// only the class chosen tells them apart.
		/// </summary>
		public class CJsonSendParamPlayerNameUpdate
		{
			public string name;
			public CJsonSendParamPlayerNameUpdate()
			{
			}
		}
		public class RecvParamPlayerNameUpdateR
		{
			public int result;
			public RecvParamPlayerNameUpdateR()
			{
			}
		}
		public class CJsonRecvParamPlayerNameUpdateR
		{
			public int result;
			public CJsonRecvParamPlayerNameUpdateR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		public class CJsonSendParamPlayerNameCheck
		{
			public string name;
			public CJsonSendParamPlayerNameCheck()
			{
			}
		}
		public class RecvParamPlayerNameCheckR
		{
			public int result;
			public RecvParamPlayerNameCheckR()
			{
			}
		}
		public class CJsonRecvParamPlayerNameCheckR
		{
			public int result;
			public CJsonRecvParamPlayerNameCheckR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		/// <summary>
		/// The player level, experience, stamina, cost and limit updates from here on each carry
		/// one uint or double value with no id attached.
		/// </summary>
		public class RecvParamPlayerLevelUpdateR
		{
			public uint level;
			public RecvParamPlayerLevelUpdateR()
			{
			}
		}
		public class CJsonRecvParamPlayerLevelUpdateR
		{
			public uint level;
			public CJsonRecvParamPlayerLevelUpdateR()
			{
				this.level = 0u;
			}
		}
		public class RecvParamPlayerExpUpdateR
		{
			public double exp;
			public RecvParamPlayerExpUpdateR()
			{
			}
		}
		public class CJsonRecvParamPlayerExpUpdateR
		{
			public double exp;
			public CJsonRecvParamPlayerExpUpdateR()
			{
				this.exp = 0.0;
			}
		}
		public class RecvParamPlayerStaminaUpdateR
		{
			public uint stamina;
			public RecvParamPlayerStaminaUpdateR()
			{
			}
		}
		public class CJsonRecvParamPlayerStaminaUpdateR
		{
			public uint stamina;
			public CJsonRecvParamPlayerStaminaUpdateR()
			{
				this.stamina = 0u;
			}
		}
		/// <summary>
		/// update_time is a uint ranging from 0 to 4294967295; the raid point update time further
		/// down reuses the same layout.
		/// </summary>
		public class RecvParamPlayerStaminaUpdateTimeUpdateR
		{
			public uint update_time;
			public RecvParamPlayerStaminaUpdateTimeUpdateR()
			{
			}
		}
		public class CJsonRecvParamPlayerStaminaUpdateTimeUpdateR
		{
			public uint update_time;
			public CJsonRecvParamPlayerStaminaUpdateTimeUpdateR()
			{
				this.update_time = 0u;
			}
		}
		public class RecvParamPlayerCostUpdateR
		{
			public uint cost;
			public RecvParamPlayerCostUpdateR()
			{
			}
		}
		public class CJsonRecvParamPlayerCostUpdateR
		{
			public uint cost;
			public CJsonRecvParamPlayerCostUpdateR()
			{
				this.cost = 0u;
			}
		}
		public class RecvParamPlayerMaxFriendUpdateR
		{
			public uint max_friend;
			public RecvParamPlayerMaxFriendUpdateR()
			{
			}
		}
		public class CJsonRecvParamPlayerMaxFriendUpdateR
		{
			public uint max_friend;
			public CJsonRecvParamPlayerMaxFriendUpdateR()
			{
				this.max_friend = 0u;
			}
		}
		/// <summary>
		/// Money updates pair a money type with a uint amount, so one class covers every kind that
		/// MONEY_TYPE defines.
		/// </summary>
		public class RecvParamPlayerMoneyUpdateR
		{
			public int money_type;
			public uint amount;
			public RecvParamPlayerMoneyUpdateR()
			{
			}
		}
		public class CJsonRecvParamPlayerMoneyUpdateR
		{
			public int money_type;
			public uint amount;
			public CJsonRecvParamPlayerMoneyUpdateR()
			{
				this.money_type = 0;
				this.amount = 0u;
			}
			/// <summary>
			/// Stores the MONEY_TYPE member as its underlying int.
			/// </summary>
			public void setMoneyType(MONEY_TYPE _money_type)
			{
				this.money_type = (int)_money_type;
			}
			/// <summary>
			/// The cast back does not check that the stored int is a defined MONEY_TYPE member.
			/// </summary>
			public MONEY_TYPE getMoneyType()
			{
				return (MONEY_TYPE)this.money_type;
			}
		}
		/// <summary>
		/// Point updates mirror money updates, with POINT_TYPE in place of MONEY_TYPE.
		/// </summary>
		public class RecvParamPlayerPointUpdateR
		{
			public int point_type;
			public uint amount;
			public RecvParamPlayerPointUpdateR()
			{
			}
		}
		public class CJsonRecvParamPlayerPointUpdateR
		{
			public int point_type;
			public uint amount;
			public CJsonRecvParamPlayerPointUpdateR()
			{
				this.point_type = 0;
				this.amount = 0u;
			}
			public void setPointType(POINT_TYPE _point_type)
			{
				this.point_type = (int)_point_type;
			}
			public POINT_TYPE getPointType()
			{
				return (POINT_TYPE)this.point_type;
			}
		}
		public class RecvParamPlayerMaxUnitUpdateR
		{
			public uint max_unit;
			public RecvParamPlayerMaxUnitUpdateR()
			{
			}
		}
		public class CJsonRecvParamPlayerMaxUnitUpdateR
		{
			public uint max_unit;
			public CJsonRecvParamPlayerMaxUnitUpdateR()
			{
				this.max_unit = 0u;
			}
		}
		public class RecvParamPlayerMaxItemUpdateR
		{
			public uint max_item;
			public RecvParamPlayerMaxItemUpdateR()
			{
			}
		}
		public class CJsonRecvParamPlayerMaxItemUpdateR
		{
			public uint max_item;
			public CJsonRecvParamPlayerMaxItemUpdateR()
			{
				this.max_item = 0u;
			}
		}
		public class RecvParamPlayerGuildUnionUpdateR
		{
			public uint guild_union;
			public RecvParamPlayerGuildUnionUpdateR()
			{
			}
		}
		public class CJsonRecvParamPlayerGuildUnionUpdateR
		{
			public uint guild_union;
			public CJsonRecvParamPlayerGuildUnionUpdateR()
			{
				this.guild_union = 0u;
			}
		}
		/// <summary>
		/// Flag updates carry a uint flag_id and a byte value, so each value ranges from 0 to 255.
		/// </summary>
		public class RecvParamPlayerFlagUpdateR
		{
			public uint flag_id;
			public byte value;
			public RecvParamPlayerFlagUpdateR()
			{
			}
		}
		public class CJsonRecvParamPlayerFlagUpdateR
		{
			public uint flag_id;
			public byte value;
			public CJsonRecvParamPlayerFlagUpdateR()
			{
				this.flag_id = 0u;
				this.value = 0;
			}
		}
		public class RecvParamPlayerMainTeamIdxUpdateR
		{
			public uint team_idx;
			public RecvParamPlayerMainTeamIdxUpdateR()
			{
			}
		}
		/// <summary>
		/// Main team index as a uint, the same type as team_idx in the quest receive request.
		/// </summary>
		public class CJsonRecvParamPlayerMainTeamIdxUpdateR
		{
			public uint team_idx;
			public CJsonRecvParamPlayerMainTeamIdxUpdateR()
			{
				this.team_idx = 0u;
			}
		}
		public class RecvParamPlayerRaidPointUpdateR
		{
			public uint raid_point;
			public RecvParamPlayerRaidPointUpdateR()
			{
			}
		}
		public class CJsonRecvParamPlayerRaidPointUpdateR
		{
			public uint raid_point;
			public CJsonRecvParamPlayerRaidPointUpdateR()
			{
				this.raid_point = 0u;
			}
		}
		public class RecvParamPlayerRaidPointUpdateTimeUpdateR
		{
			public uint update_time;
			public RecvParamPlayerRaidPointUpdateTimeUpdateR()
			{
			}
		}
		public class CJsonRecvParamPlayerRaidPointUpdateTimeUpdateR
		{
			public uint update_time;
			public CJsonRecvParamPlayerRaidPointUpdateTimeUpdateR()
			{
				this.update_time = 0u;
			}
		}
		/// <summary>
		/// Rental request with no fields; the info classes below hold the rental player array.
		/// </summary>
		public class CJsonSendParamPlayerGetRental
		{
			public CJsonSendParamPlayerGetRental()
			{
			}
		}
		public class RecvParamPlayerGetRentalR
		{
			public int result;
			public RecvParamPlayerGetRentalR()
			{
			}
		}
		public class CJsonRecvParamPlayerGetRentalR
		{
			public int result;
			public CJsonRecvParamPlayerGetRentalR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		public class RecvParamPlayerGetRentalInfoR
		{
			public JsonRentalPlayerInfo[] rental_player_info;
			public RecvParamPlayerGetRentalInfoR()
			{
			}
		}
		public class CJsonRecvParamPlayerGetRentalInfoR
		{
			public CGameClientProtocol.RentalPlayerInfo[] rental_player_info;
			public CJsonRecvParamPlayerGetRentalInfoR()
			{
				// Empty rental player array after construction, so a reader can iterate it without
				// a null check.
				this.rental_player_info = new CGameClientProtocol.RentalPlayerInfo[0];
			}
		}
		/// <summary>
		/// Friend insert delivers an array of friend records, so several friends can be added by
		/// one message.
		/// </summary>
		public class RecvParamFriendInsertR
		{
			public JsonFriendInfo[] friend_info;
			public RecvParamFriendInsertR()
			{
			}
		}
		public class CJsonRecvParamFriendInsertR
		{
			public CGameClientProtocol.FriendInfo[] friend_info;
			public CJsonRecvParamFriendInsertR()
			{
				this.friend_info = new CGameClientProtocol.FriendInfo[0];
			}
		}
		public class RecvParamFriendRemoveR
		{
			public string[] player_uniqid;
			public RecvParamFriendRemoveR()
			{
			}
		}
		/// <summary>
		/// Friend removal lists players by ulong unique id, the same shape as unit removal.
		/// </summary>
		public class CJsonRecvParamFriendRemoveR
		{
			public ulong[] player_uniqid;
			public CJsonRecvParamFriendRemoveR()
			{
				this.player_uniqid = new ulong[0];
			}
		}
		/// <summary>
		/// Friend list uses the same field name and element type as the friend insert; only the
		/// class differs.
		/// </summary>
		public class RecvParamFriendListR
		{
			public JsonFriendInfo[] friend_info;
			public RecvParamFriendListR()
			{
			}
		}
		public class CJsonRecvParamFriendListR
		{
			public CGameClientProtocol.FriendInfo[] friend_info;
			public CJsonRecvParamFriendListR()
			{
				this.friend_info = new CGameClientProtocol.FriendInfo[0];
			}
		}
		public class CJsonSendParamFriendGetList
		{
			public CJsonSendParamFriendGetList()
			{
			}
		}
		public class RecvParamFriendGetListR
		{
			public int result;
			public RecvParamFriendGetListR()
			{
			}
		}
		public class CJsonRecvParamFriendGetListR
		{
			public int result;
			public CJsonRecvParamFriendGetListR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		/// <summary>
		/// Request with no fields; its reply holds a result code, and RecvParamFriendReceiveCountR
		/// and its twin carry the uint count itself.
		/// </summary>
		public class CJsonSendParamFriendGetReceiveCount
		{
			public CJsonSendParamFriendGetReceiveCount()
			{
			}
		}
		public class RecvParamFriendGetReceiveCountR
		{
			public int result;
			public RecvParamFriendGetReceiveCountR()
			{
			}
		}
		public class CJsonRecvParamFriendGetReceiveCountR
		{
			public int result;
			public CJsonRecvParamFriendGetReceiveCountR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		public class RecvParamFriendReceiveCountR
		{
			public uint receive_count;
			public RecvParamFriendReceiveCountR()
			{
			}
		}
		public class CJsonRecvParamFriendReceiveCountR
		{
			public uint receive_count;
			public CJsonRecvParamFriendReceiveCountR()
			{
				this.receive_count = 0u;
			}
		}
		public class CJsonSendParamFriendSearchRecommend
		{
			public CJsonSendParamFriendSearchRecommend()
			{
			}
		}
		public class RecvParamFriendSearchRecommendR
		{
			public int result;
			public RecvParamFriendSearchRecommendR()
			{
			}
		}
		public class CJsonRecvParamFriendSearchRecommendR
		{
			public int result;
			public CJsonRecvParamFriendSearchRecommendR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		/// <summary>
		/// Search uses player_id, a string field distinct from the player_uniqid sent by the
		/// request, apply, reject and delete messages.
		/// </summary>
		public class CJsonSendParamFriendSearchId
		{
			public string player_id;
			public CJsonSendParamFriendSearchId()
			{
			}
		}
		public class RecvParamFriendSearchIdR
		{
			public int result;
			public RecvParamFriendSearchIdR()
			{
			}
		}
		public class CJsonRecvParamFriendSearchIdR
		{
			public int result;
			public CJsonRecvParamFriendSearchIdR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		/// <summary>
		/// Name search sends player_name, a separate field from the name used by the player name
		/// update.
		/// </summary>
		public class CJsonSendParamFriendSearchName
		{
			public string player_name;
			public CJsonSendParamFriendSearchName()
			{
			}
		}
		public class RecvParamFriendSearchNameR
		{
			public int result;
			public RecvParamFriendSearchNameR()
			{
			}
		}
		public class CJsonRecvParamFriendSearchNameR
		{
			public int result;
			public CJsonRecvParamFriendSearchNameR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		/// <summary>
		/// Request, apply, reject and delete each send one string player_uniqid and are paired with
		/// result-only reply shapes of the same form.
		/// </summary>
		public class CJsonSendParamFriendRequest
		{
			public string player_uniqid;
			public CJsonSendParamFriendRequest()
			{
			}
		}
		public class RecvParamFriendRequestR
		{
			public int result;
			public RecvParamFriendRequestR()
			{
			}
		}
		public class CJsonRecvParamFriendRequestR
		{
			public int result;
			public CJsonRecvParamFriendRequestR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		public class CJsonSendParamFriendRequestApply
		{
			public string player_uniqid;
			public CJsonSendParamFriendRequestApply()
			{
			}
		}
		public class RecvParamFriendRequestApplyR
		{
			public int result;
			public RecvParamFriendRequestApplyR()
			{
			}
		}
		public class CJsonRecvParamFriendRequestApplyR
		{
			public int result;
			public CJsonRecvParamFriendRequestApplyR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		public class CJsonSendParamFriendRequestReject
		{
			public string player_uniqid;
			public CJsonSendParamFriendRequestReject()
			{
			}
		}
		public class RecvParamFriendRequestRejectR
		{
			public int result;
			public RecvParamFriendRequestRejectR()
			{
			}
		}
		public class CJsonRecvParamFriendRequestRejectR
		{
			public int result;
			public CJsonRecvParamFriendRequestRejectR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		public class CJsonSendParamFriendDelete
		{
			public string player_uniqid;
			public CJsonSendParamFriendDelete()
			{
			}
		}
		public class RecvParamFriendDeleteR
		{
			public int result;
			public RecvParamFriendDeleteR()
			{
			}
		}
		public class CJsonRecvParamFriendDeleteR
		{
			public int result;
			public CJsonRecvParamFriendDeleteR()
			{
				this.result = 0;
			}
			public void setResult(RESULT_CODE _result)
			{
				this.result = (int)_result;
			}
			public RESULT_CODE getResult()
			{
				return (RESULT_CODE)this.result;
			}
		}
		/// <summary>
		/// is_favorite is a byte, not a bool, so it can hold 0 to 255; nothing here restricts it to
		/// 0 and 1.
		/// </summary>
		public class CJsonSendParamFriendFavorite
		{
			public string player_uniqid;
			public byte is_favorite;
			public CJsonSendParamFriendFavorite()
			{
			}
		}
		public class RecvParamFriendFavoriteR
		{
			public int result;
			public RecvParamFriendFavoriteR()
			{
			}
		}
		public partial class CJsonRecvParamFriendFavoriteR
		{
			/// <summary>
			/// Raw int result code; read it by casting to RESULT_CODE, as getResult does in the
			/// other CJsonRecv result classes.
			/// </summary>
			public int result;
		}
	}
}
