/*
 * Converts game protocol objects from CGameClientProtocol into matching Json structures, one
 * static push_ method per protocol type, copying each field in turn. Scalar helpers return their
 * value unchanged, except 64-bit integers, which become decimal strings. A nested object is
 * converted by calling its own push_ method, and an array goes through push_array with a converter
 * for each element, so deep types such as QuestResultInfo are built by recursion through their
 * child converters. The class has no fields, so no state carries from one call to the next and the
 * methods can be called in any order.
 */
using System;

namespace LordaNia
{
	/// <summary>
	/// 引数をそのままJSONオブジェクトに変換する
	/// 構造体ごとにあるもの
	/// </summary>
	public class GameSerializer
	{

		/// <summary>
		/// Returns the enum value as the same int, so a device_type of 2 is stored as 2. No name
		/// lookup or range check is done.
		/// </summary>
		public static int push_enum (int param){
			return param;
		}
		/// <summary>
		/// Identity conversion. The value keeps its sbyte range of -128 to 127.
		/// </summary>
		public static sbyte push_int8 (sbyte param){
			return param;
		}
		/// <summary>
		/// Identity conversion for 16-bit signed values.
		/// </summary>
		public static short push_int16 (short param){
			return param;
		}
		/// <summary>
		/// Identity conversion for 32-bit signed values.
		/// </summary>
		public static int push_int32 (int param) {
			return param;
		}
		/// <summary>
		/// Turns the 64-bit value into its decimal text, so 9007199254740993 becomes
		/// "9007199254740993". As text every digit survives, whereas a double holds integers
		/// exactly only up to 2^53.
		/// </summary>
		public static string push_int64 (long param)
		{
			return param.ToString ();
		}
		/// <summary>
		/// Identity conversion. Byte flags such as is_locked and is_new keep their raw 0 to 255
		/// value and are not turned into bool.
		/// </summary>
		public static byte push_uint8 (byte param)
		{
			return param;
		}
		/// <summary>
		/// Identity conversion for 16-bit unsigned values.
		/// </summary>
		public static ushort push_uint16 (ushort param)
		{
			return param;
		}
		/// <summary>
		/// Identity conversion. Many ids, counts and times below pass through here unchanged, so a
		/// level of 40 stays 40.
		/// </summary>
		public static uint push_uint32 (uint param)
		{
			return param;
		}
		/// <summary>
		/// Gives unsigned 64-bit values the same text conversion as push_int64. The largest value,
		/// 18446744073709551615, becomes that 20-digit string. Unique ids such as unit_uniqid and
		/// item_uniqid take this path.
		/// </summary>
		public static string push_uint64 (ulong param)
		{
			return param.ToString ();
		}
		/// <summary>
		/// Identity conversion. Fields such as exp stay doubles, unlike 64-bit ids, which become
		/// text.
		/// </summary>
		public static double push_double (double param)
		{
			return param;
		}
		/// <summary>
		/// Returns the same string reference, so a null string stays null.
		/// </summary>
		public static string push_string (string param, int len) {
			return param;
		}

		/// <summary>
		/// 配列を作る
		/// </summary>
		public static T2[] push_array<T1, T2> (T1[] param, Func<T1, T2> func)
		{
			// The result has the same length as the input. A null array throws
			// NullReferenceException here. An empty array gives an empty result without func ever
			// being called.
			T2[] ret = new T2[param.Length];
			// Walks by index, so output element i always comes from input element i and order is
			// kept. For example, {3, 7} with push_uint32 gives {3, 7}.
			for (var i = 0; i < param.Length; ++i) {
				// func runs once for each element. If it throws, the exception propagates and the
				// partly filled array is discarded.
				ret [i] = func (param [i]);
			}
			return ret;
		}

		/// <summary>
		/// Authentication クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonAuthentication push_authentication (CGameClientProtocol.Authentication param)
		{
			// uuid and invite_code pass through push_string and device_type through push_enum.
			// Initializers run in the order written, and an exception in any of them means no
			// object is returned.
			return new JsonAuthentication () {
				uuid = push_string (param.uuid, 256),
				device_type = push_enum (param.device_type),
				invite_code = push_string (param.invite_code, 256),
			};
		}
		/// <summary>
		/// LoginInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonLoginInfo push_login_info (CGameClientProtocol.LoginInfo param)
		{
			// Same shape as push_authentication but without invite_code. Both fields copy across
			// unchanged.
			return new JsonLoginInfo () {
				uuid = push_string (param.uuid, 256),
				device_type = push_enum (param.device_type),
			};
		}
		/// <summary>
		/// SkillSlotInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonSkillSlotInfo push_skill_slot_info (CGameClientProtocol.SkillSlotInfo param)
		{
			// slot_idx and skill_id are both copied unchanged as uint.
			return new JsonSkillSlotInfo () {
				slot_idx = push_uint32 (param.slot_idx),
				skill_id = push_uint32 (param.skill_id),
			};
		}
		/// <summary>
		/// SpecialSlotInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonSpecialSlotInfo push_special_slot_info (CGameClientProtocol.SpecialSlotInfo param)
		{
			// All three uint fields are copied unchanged and kept separate, so slot 0 at level 5
			// gives slot_idx 0 and level 5.
			return new JsonSpecialSlotInfo () {
				slot_idx = push_uint32 (param.slot_idx),
				special_id = push_uint32 (param.special_id),
				level = push_uint32 (param.level),
			};
		}
		/// <summary>
		/// EquipSlotInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonEquipSlotInfo push_equip_slot_info (CGameClientProtocol.EquipSlotInfo param)
		{
			// item_uniqid becomes a decimal string through push_uint64, while slot_idx and item_id
			// stay numeric. The result therefore mixes text and number fields.
			return new JsonEquipSlotInfo () {
				slot_idx = push_uint32 (param.slot_idx),
				item_uniqid = push_uint64 (param.item_uniqid),
				item_id = push_uint32 (param.item_id),
			};
		}
		/// <summary>
		/// EnemyDropInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonEnemyDropInfo push_enemy_drop_info (CGameClientProtocol.EnemyDropInfo param)
		{
			// drop_type goes through push_enum as an int. drop_id and drop_amount copy unchanged.
			return new JsonEnemyDropInfo () {
				drop_type = push_enum (param.drop_type),
				drop_id = push_uint32 (param.drop_id),
				drop_amount = push_uint32 (param.drop_amount),
			};
		}
		/// <summary>
		/// EnemyInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonEnemyInfo push_enemy_info (CGameClientProtocol.EnemyInfo param)
		{
			// drop is converted element by element through push_enemy_drop_info via push_array. An
			// enemy with two drops gives a two-element JsonEnemyDropInfo array in the same order,
			// and a null drop array throws.
			return new JsonEnemyInfo () {
				enemy_id = push_uint32 (param.enemy_id),
				level = push_uint32 (param.level),
				drop = push_array<CGameClientProtocol.EnemyDropInfo, JsonEnemyDropInfo> (param.drop, (obj) => {return push_enemy_drop_info(obj);})
			};
		}
		/// <summary>
		/// RewardInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonRewardInfo push_reward_info (CGameClientProtocol.RewardInfo param)
		{
			// Same three-field shape as the quest and mission reward converters below, but each of
			// them has its own method and target type.
			return new JsonRewardInfo () {
				reward_type = push_enum (param.reward_type),
				reward_id = push_uint32 (param.reward_id),
				reward_amount = push_uint32 (param.reward_amount),
			};
		}
		/// <summary>
		/// QuestInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonQuestInfo push_quest_info (CGameClientProtocol.QuestInfo param)
		{
			// is_cleared is carried as a byte through push_uint8, not as a bool. status goes
			// through push_enum.
			return new JsonQuestInfo () {
				quest_id = push_uint32 (param.quest_id),
				status = push_enum (param.status),
				score = push_uint32 (param.score),
				clear_rank = push_uint32 (param.clear_rank),
				is_cleared = push_uint8 (param.is_cleared),
			};
		}
		/// <summary>
		/// QuestRewardInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonQuestRewardInfo push_quest_reward_info (CGameClientProtocol.QuestRewardInfo param)
		{
			// push_quest_result_info uses this method for each item of its reward_info and
			// star_reward_info arrays.
			return new JsonQuestRewardInfo () {
				reward_type = push_enum (param.reward_type),
				reward_id = push_uint32 (param.reward_id),
				reward_amount = push_uint32 (param.reward_amount),
			};
		}
		/// <summary>
		/// MissionRewardData クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonMissionRewardData push_mission_reward_data (CGameClientProtocol.MissionRewardData param)
		{
			// push_mission_reward_info calls this once for each element of
			// MissionRewardInfo.reward_data.
			return new JsonMissionRewardData () {
				reward_type = push_enum (param.reward_type),
				reward_id = push_uint32 (param.reward_id),
				reward_amount = push_uint32 (param.reward_amount),
			};
		}
		/// <summary>
		/// MissionRewardInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonMissionRewardInfo push_mission_reward_info (CGameClientProtocol.MissionRewardInfo param)
		{
			// reward_data becomes a JsonMissionRewardData array of equal length, each element
			// built by push_mission_reward_data.
			return new JsonMissionRewardInfo () {
				mission_id = push_uint32 (param.mission_id),
				reward_data = push_array<CGameClientProtocol.MissionRewardData, JsonMissionRewardData> (param.reward_data, (obj) => {return push_mission_reward_data(obj);})
			};
		}
		/// <summary>
		/// QuestResultInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonQuestResultInfo push_quest_result_info (CGameClientProtocol.QuestResultInfo param)
		{
			// The deepest converter here maps four arrays. reward_info and star_reward_info both
			// go through push_quest_reward_info, drop_info through push_enemy_drop_info, and
			// mission_reward_info through push_mission_reward_info, which in turn maps
			// reward_data. A null array at any level throws before the result is built.
			return new JsonQuestResultInfo () {
				exp = push_uint32 (param.exp),
				money = push_uint32 (param.money),
				reward_info = push_array<CGameClientProtocol.QuestRewardInfo, JsonQuestRewardInfo> (param.reward_info, (obj) => {return push_quest_reward_info(obj);}),
				drop_info = push_array<CGameClientProtocol.EnemyDropInfo, JsonEnemyDropInfo> (param.drop_info, (obj) => {return push_enemy_drop_info(obj);}),
				star_reward_info = push_array<CGameClientProtocol.QuestRewardInfo, JsonQuestRewardInfo> (param.star_reward_info, (obj) => {return push_quest_reward_info(obj);}),
				mission_reward_info = push_array<CGameClientProtocol.MissionRewardInfo, JsonMissionRewardInfo> (param.mission_reward_info, (obj) => {return push_mission_reward_info(obj);}),
				player_exp = push_uint32 (param.player_exp),
			};
		}

		/// <summary>
		/// UnitInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonUnitInfo push_unit_info (CGameClientProtocol.UnitInfo param)
		{
			// unit_uniqid becomes text, exp stays a double and the two flags stay bytes. equip is
			// mapped slot by slot through push_equip_slot_info, so each nested item_uniqid becomes
			// text too.
			return new JsonUnitInfo () {
				unit_uniqid = push_uint64 (param.unit_uniqid),
				unit_id = push_uint32 (param.unit_id),
				exp = push_double (param.exp),
				level = push_uint32 (param.level),
				special_level = push_uint32 (param.special_level),
				evolve_count = push_uint32 (param.evolve_count),
				is_locked = push_uint8 (param.is_locked),
				is_new = push_uint8 (param.is_new),
				equip = push_array<CGameClientProtocol.EquipSlotInfo, JsonEquipSlotInfo> (param.equip, (obj) => {return push_equip_slot_info(obj);}),
			};
		}
		/// <summary>
		/// RentalUnitInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonRentalUnitInfo push_rental_unit_info (CGameClientProtocol.RentalUnitInfo param)
		{
			// equip_item is a uint array mapped through push_uint32 into a new array with the same
			// values, so {10, 0, 25} stays {10, 0, 25}.
			return new JsonRentalUnitInfo () {
				player_relation_type = push_enum (param.player_relation_type),
				unit_uniqid = push_uint64 (param.unit_uniqid),
				unit_id = push_uint32 (param.unit_id),
				level = push_uint32 (param.level),
				special_level = push_uint32 (param.special_level),
				equip_item = push_array<uint, uint>(param.equip_item, (obj) => {return push_uint32(obj);})
			};
		}
		/// <summary>
		/// UnitLocked クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonUnitLocked push_unit_locked (CGameClientProtocol.UnitLocked param)
		{
			// Only the id and the lock flag are carried. The id becomes text via push_uint64.
			return new JsonUnitLocked () {
				unit_uniqid = push_uint64 (param.unit_uniqid),
				is_locked = push_uint8 (param.is_locked),
			};
		}
		/// <summary>
		/// BattleInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonBattleInfo push_battle_info (CGameClientProtocol.BattleInfo param)
		{
			// enemy_info is mapped through push_enemy_info, which maps each enemy's drop array in
			// turn. The result is nested two levels deep.
			return new JsonBattleInfo () {
				battle_count = push_uint32 (param.battle_count),
				battle_id = push_uint32 (param.battle_id),
				enemy_info = push_array<CGameClientProtocol.EnemyInfo, JsonEnemyInfo> (param.enemy_info, (obj) => {return push_enemy_info(obj);}),
			};
		}
		/// <summary>
		/// RaidBossBattleInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonRaidBossBattleInfo push_raid_boss_battle_info (CGameClientProtocol.RaidBossBattleInfo param)
		{
			// raid_boss_uniqid becomes text. The other five fields are uint values copied
			// unchanged.
			return new JsonRaidBossBattleInfo () {
				battle_id = push_uint32 (param.battle_id),
				raid_boss_uniqid = push_uint64 (param.raid_boss_uniqid),
				raid_boss_id = push_uint32 (param.raid_boss_id),
				enemy_id = push_uint32 (param.enemy_id),
				level = push_uint32 (param.level),
				current_hp = push_uint32 (param.current_hp),
			};
		}
		/// <summary>
		/// MoneyInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonMoneyInfo push_money_info (CGameClientProtocol.MoneyInfo param)
		{
			// money_type goes through push_enum and amount copies unchanged.
			return new JsonMoneyInfo () {
				money_type = push_enum (param.money_type),
				amount = push_uint32 (param.amount),
			};
		}

		/// <summary>
		/// Converts a PointInfo the same way push_money_info converts a MoneyInfo: point_type goes
		/// through push_enum and amount is copied unchanged.
		/// </summary>
		public static JsonPointInfo push_point_info (CGameClientProtocol.PointInfo param)
		{
			return new JsonPointInfo () {
				point_type = push_enum (param.point_type),
				amount = push_uint32 (param.amount),
			};
		}
		
		/// <summary>
		/// PlayerInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonPlayerInfo push_player_info (CGameClientProtocol.PlayerInfo param)
		{
			// Three arrays are mapped: money through push_money_info, point through
			// push_point_info, and flag as a plain uint copy. player_uniqid becomes text while exp
			// stays a double.
			return new JsonPlayerInfo () {
				player_uniqid = push_uint64 (param.player_uniqid),
				player_id = push_string (param.player_id, 256),
				name = push_string (param.name, 256),
				exp = push_double (param.exp),
				level = push_uint32 (param.level),
				stamina = push_uint32 (param.stamina),
				stamina_update_time = push_uint32 (param.stamina_update_time),
				raid_point = push_uint32 (param.raid_point),
				raid_point_update_time = push_uint32 (param.raid_point_update_time),
				max_unit = push_uint32 (param.max_unit),
				max_item = push_uint32 (param.max_item),
				max_friend = push_uint32 (param.max_friend),
				main_team_idx = push_uint32 (param.main_team_idx),
				money = push_array<CGameClientProtocol.MoneyInfo, JsonMoneyInfo> (param.money, (obj) => {return push_money_info(obj);}),
				point = push_array<CGameClientProtocol.PointInfo, JsonPointInfo> (param.point, (obj) => {return push_point_info(obj);}),
				flag = push_array<uint, uint>(param.flag, (obj)=>{return push_uint32(obj);})
			};
		}

		/// <summary>
		/// PlayerSummaryInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonPlayerSummaryInfo push_player_summary_info (
			CGameClientProtocol.PlayerSummaryInfo param)
		{
			// Both 64-bit ids become text, and leader_unit_equip_item is copied into a new uint
			// array. This converter is reused by the rental player, quest ranking, friend, raid
			// join, both ranking and Mpf battle result converters.
			return new JsonPlayerSummaryInfo () {
				player_uniqid = push_uint64 (param.player_uniqid),
				player_name = push_string (param.player_name, 256),
				player_level = push_uint32 (param.player_level),
				leader_unit_uniqid = push_uint64 (param.leader_unit_uniqid),
				leader_unit_id = push_uint32 (param.leader_unit_id),
				leader_unit_level = push_uint32 (param.leader_unit_level),
				leader_unit_special_level = push_uint32 (param.leader_unit_special_level),
				leader_unit_equip_item = push_array<uint, uint>(param.leader_unit_equip_item, (obj) => {return push_uint32(obj);}),
				last_play_time = push_uint32 (param.last_play_time),
			};
		}
		/// <summary>
		/// RentalPlayerInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonRentalPlayerInfo push_rental_player_info (CGameClientProtocol.RentalPlayerInfo param)
		{
			// player_summary_info is a single nested object, so push_player_summary_info is called
			// on it directly rather than through push_array.
			return new JsonRentalPlayerInfo () {
				player_relation_type = push_enum (param.player_relation_type),
				player_summary_info = push_player_summary_info (param.player_summary_info),
				friend_point = push_uint32 (param.friend_point),
				is_favorite = push_uint8 (param.is_favorite),
			};
		}
		/// <summary>
		/// ItemInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonItemInfo push_item_info (CGameClientProtocol.ItemInfo param)
		{
			// item_uniqid and equip_unit_uniqid both become text via push_uint64.
			return new JsonItemInfo () {
				item_uniqid = push_uint64 (param.item_uniqid),
				item_id = push_uint32 (param.item_id),
				amount = push_uint32 (param.amount),
				equip_unit_uniqid = push_uint64 (param.equip_unit_uniqid),
				is_new = push_uint8 (param.is_new),
			};
		}
		/// <summary>
		/// ItemSellInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonItemSellInfo push_item_sell_info (CGameClientProtocol.ItemSellInfo param)
		{
			// item_uniqid becomes text and amount copies unchanged.
			return new JsonItemSellInfo () {
				item_uniqid = push_uint64 (param.item_uniqid),
				amount = push_uint32 (param.amount),
			};
		}
		/// <summary>
		/// QuestRankingInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonQuestRankingInfo push_quest_ranking_info (CGameClientProtocol.QuestRankingInfo param)
		{
			// The nested player_summary_info goes through push_player_summary_info, so its 64-bit
			// ids and equip array are converted there.
			return new JsonQuestRankingInfo () {
				rank = push_uint32 (param.rank),
				score = push_uint32 (param.score),
				player_summary_info = push_player_summary_info (param.player_summary_info),
			};
		}
		/// <summary>
		/// TeamInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonTeamInfo push_team_info (CGameClientProtocol.TeamInfo param)
		{
			// unit_uniqid is a ulong array mapped to a string array, so {5, 12} becomes {"5",
			// "12"}. push_array's second type argument, string, matches push_uint64's return type.
			return new JsonTeamInfo () {
				team_idx = push_uint32 (param.team_idx),
				unit_uniqid = push_array<ulong, string> (param.unit_uniqid, (obj) => {return push_uint64(obj);}),
			};
		}
		/// <summary>
		/// PresentUnitInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonPresentUnitInfo push_present_unit_info (CGameClientProtocol.PresentUnitInfo param)
		{
			// All three uint fields are copied unchanged.
			return new JsonPresentUnitInfo () {
				unit_id = push_uint32 (param.unit_id),
				level = push_uint32 (param.level),
				special_level = push_uint32 (param.special_level),
			};
		}
		/// <summary>
		/// PresentInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonPresentInfo push_present_info (CGameClientProtocol.PresentInfo param)
		{
			// present_id goes through push_uint64 just like present_uniqid, so both become text.
			// The len values given for subject, body and sender are 150, 450 and 100. present_unit
			// is mapped through push_present_unit_info.
			return new JsonPresentInfo () {
				present_uniqid = push_uint64 (param.present_uniqid),
				present_kind = push_enum (param.present_kind),
				present_id = push_uint64 (param.present_id),
				present_amount = push_uint32 (param.present_amount),
				message_subject = push_string (param.message_subject, 150),
				message_body = push_string (param.message_body, 450),
				sender_name = push_string (param.sender_name, 100),
				send_time = push_uint32 (param.send_time),
				is_read = push_uint8 (param.is_read),
				present_unit = push_array<CGameClientProtocol.PresentUnitInfo, JsonPresentUnitInfo> (param.present_unit, (obj) => {return push_present_unit_info(obj);}),
			};
		}
		/// <summary>
		/// FriendInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonFriendInfo push_friend_info (CGameClientProtocol.FriendInfo param)
		{
			// status goes through push_enum, and the two byte flags are copied as they are.
			return new JsonFriendInfo () {
				player_summary_info = push_player_summary_info (param.player_summary_info),
				status = push_enum (param.status),
				is_favorite = push_uint8 (param.is_favorite),
				is_gift_send = push_uint8 (param.is_gift_send),
			};
		}
		/// <summary>
		/// GiftInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonGiftInfo push_gift_info (CGameClientProtocol.GiftInfo param)
		{
			// gift_uniqid becomes text, and sender_name passes through push_string.
			return new JsonGiftInfo () {
				gift_uniqid = push_uint64 (param.gift_uniqid),
				gift_id = push_uint32 (param.gift_id),
				sender_name = push_string (param.sender_name, 256),
			};
		}
		/// <summary>
		/// UserInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonUserInfo push_user_info (CGameClientProtocol.UserInfo param)
		{
			// native_user_id becomes text. birth_year_month and invite_code pass through
			// push_string, and cesa_limit_age copies as a uint.
			return new JsonUserInfo () {
				native_user_id = push_uint64 (param.native_user_id),
				birth_year_month = push_string (param.birth_year_month, 256),
				cesa_limit_age = push_uint32 (param.cesa_limit_age),
				invite_code = push_string (param.invite_code, 256),
			};
		}
		/// <summary>
		/// ShopLineupInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonShopLineupInfo push_shop_lineup_info (CGameClientProtocol.ShopLineupInfo param)
		{
			// shop_item_name passes through push_string, while the id and amount copy unchanged.
			return new JsonShopLineupInfo () {
				shop_lineup_id = push_uint32 (param.shop_lineup_id),
				shop_item_name = push_string (param.shop_item_name, 256),
				amount = push_uint32 (param.amount),
			};
		}
		/// <summary>
		/// ItemShopLineupInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonItemShopLineupInfo push_item_shop_lineup_info (CGameClientProtocol.ItemShopLineupInfo param)
		{
			// end_date arrives as a string and stays one; no date parsing happens here. The three
			// counts copy unchanged.
			return new JsonItemShopLineupInfo () {
				item_shop_lineup_id = push_uint32 (param.item_shop_lineup_id),
				amount = push_uint32 (param.amount),
				limit_amount = push_uint32 (param.limit_amount),
				end_date = push_string (param.end_date, 256),
				remain_amount = push_uint32 (param.remain_amount),
			};
		}
		/// <summary>
		/// EventBannerInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonEventBannerInfo push_event_banner_info (CGameClientProtocol.EventBannerInfo param)
		{
			// Both fields are strings passed through push_string.
			return new JsonEventBannerInfo () {
				image_url = push_string (param.image_url, 400),
				link_value = push_string (param.link_value, 100),
			};
		}
		/// <summary>
		/// MissionInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonMissionInfo push_mission_info (CGameClientProtocol.MissionInfo param)
		{
			// occur_date is passed on as text, and status goes through push_enum.
			return new JsonMissionInfo () {
				mission_id = push_uint32 (param.mission_id),
				status = push_enum (param.status),
				progress_count = push_uint32 (param.progress_count),
				occur_date = push_string (param.occur_date, 100),
			};
		}
		/// <summary>
		/// ProductInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonProductInfo push_product_info (CGameClientProtocol.ProductInfo param)
		{
			// device_type goes through push_enum, yen, coin and coin_free copy as uint, and the
			// three string fields pass through push_string.
			return new JsonProductInfo () {
				device_type = push_enum (param.device_type),
				product_id = push_string (param.product_id, 256),
				yen = push_uint32 (param.yen),
				coin = push_uint32 (param.coin),
				coin_free = push_uint32 (param.coin_free),
				coin_name = push_string (param.coin_name, 256),
				coin_free_name = push_string (param.coin_free_name, 256),
			};
		}
		/// <summary>
		/// GachaInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonGachaInfo push_gacha_info (CGameClientProtocol.GachaInfo param)
		{
			// is_free_daily is kept as a byte, and the id and count copy unchanged.
			return new JsonGachaInfo () {
				gacha_id = push_uint32 (param.gacha_id),
				count = push_uint32 (param.count),
				is_free_daily = push_uint8 (param.is_free_daily),
			};
		}
		/// <summary>
		/// GameEventInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonGameEventInfo push_game_event_info (CGameClientProtocol.GameEventInfo param)
		{
			// begin_time and end_time copy as uint and are not turned into a date type.
			return new JsonGameEventInfo () {
				event_id = push_uint32 (param.event_id),
				begin_time = push_uint32 (param.begin_time),
				end_time = push_uint32 (param.end_time),
			};
		}
		/// <summary>
		/// LoginBonusInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonLoginBonusInfo push_login_bonus_info (CGameClientProtocol.LoginBonusInfo param)
		{
			// is_exists is kept as a byte flag, and both counts copy unchanged.
			return new JsonLoginBonusInfo () {
				is_exists = push_uint8 (param.is_exists),
				login_count = push_uint32 (param.login_count),
				consecutive_count = push_uint32 (param.consecutive_count),
			};
		}
		/// <summary>
		/// LoginBonusContentInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonLoginBonusContentInfo push_login_bonus_content_info (CGameClientProtocol.LoginBonusContentInfo param)
		{
			// Both fields copy unchanged.
			return new JsonLoginBonusContentInfo () {
				index = push_uint32 (param.index),
				item_set_id = push_uint32 (param.item_set_id),
			};
		}
		/// <summary>
		/// ComebackBonusInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonComebackBonusInfo push_comeback_bonus_info (CGameClientProtocol.ComebackBonusInfo param)
		{
			// Extends the login bonus shape with remain_days and bonus_days. All five fields copy
			// unchanged.
			return new JsonComebackBonusInfo () {
				is_exists = push_uint8 (param.is_exists),
				login_count = push_uint32 (param.login_count),
				consecutive_count = push_uint32 (param.consecutive_count),
				remain_days = push_uint32 (param.remain_days),
				bonus_days = push_uint32 (param.bonus_days),
			};
		}
		/// <summary>
		/// ComebackBonusContentInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonComebackBonusContentInfo push_comeback_bonus_content_info (CGameClientProtocol.ComebackBonusContentInfo param)
		{
			// Both item set ids copy unchanged.
			return new JsonComebackBonusContentInfo () {
				current_item_set_id = push_uint32 (param.current_item_set_id),
				next_item_set_id = push_uint32 (param.next_item_set_id),
			};
		}
		/// <summary>
		/// RaidBossInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonRaidBossInfo push_raid_boss_info (CGameClientProtocol.RaidBossInfo param)
		{
			// raid_boss_uniqid becomes text, is_defeat and can_reward_receive stay bytes, and
			// appear_type goes through push_enum.
			return new JsonRaidBossInfo () {
				raid_boss_uniqid = push_uint64 (param.raid_boss_uniqid),
				event_id = push_uint32 (param.event_id),
				player_name = push_string (param.player_name, 100),
				raid_boss_id = push_uint32 (param.raid_boss_id),
				enemy_id = push_uint32 (param.enemy_id),
				level = push_uint32 (param.level),
				current_hp = push_uint32 (param.current_hp),
				end_time = push_uint32 (param.end_time),
				is_defeat = push_uint8 (param.is_defeat),
				appear_type = push_enum (param.appear_type),
				can_reward_receive = push_uint8 (param.can_reward_receive),
			};
		}
		/// <summary>
		/// RaidJoinInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonRaidJoinInfo push_raid_join_info (CGameClientProtocol.RaidJoinInfo param)
		{
			// The nested summary goes through push_player_summary_info. total_damage and
			// attack_count copy unchanged.
			return new JsonRaidJoinInfo () {
				player_summary_info = push_player_summary_info (param.player_summary_info),
				total_damage = push_uint32 (param.total_damage),
				attack_count = push_uint32 (param.attack_count),
			};
		}
		/// <summary>
		/// InviteInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonInviteInfo push_invite_info (CGameClientProtocol.InviteInfo param)
		{
			// The byte flag and the uint count are copied unchanged.
			return new JsonInviteInfo () {
				is_exists = push_uint8 (param.is_exists),
				invite_count = push_uint32 (param.invite_count),
			};
		}
		/// <summary>
		/// PointDetailsInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonPointDetailsInfo push_point_details_info (CGameClientProtocol.PointDetailsInfo param)
		{
			// All three coin counts copy unchanged as uint.
			return new JsonPointDetailsInfo () {
				has_coins = push_uint32 (param.has_coins),
				has_paid_coins = push_uint32 (param.has_paid_coins),
				has_free_coins = push_uint32 (param.has_free_coins),
			};
		}
		/// <summary>
		/// RankingInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonRankingInfo push_ranking_info (CGameClientProtocol.RankingInfo param)
		{
			// point stays a double here, while push_mpf_ranking_info below copies point as a uint.
			// The two ranking results differ only in that field's type.
			return new JsonRankingInfo () {
				rank = push_uint32 (param.rank),
				point = push_double (param.point),
				player_summary_info = push_player_summary_info (param.player_summary_info),
			};
		}
		/// <summary>
		/// MpfRankingInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonMpfRankingInfo push_mpf_ranking_info (CGameClientProtocol.MpfRankingInfo param)
		{
			// Same as push_ranking_info except that point goes through push_uint32.
			return new JsonMpfRankingInfo () {
				rank = push_uint32 (param.rank),
				point = push_uint32 (param.point),
				player_summary_info = push_player_summary_info (param.player_summary_info),
			};
		}
		/// <summary>
		/// CollectionShopExchangeInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonCollectionShopExchangeInfo push_collection_shop_exchange_info (CGameClientProtocol.CollectionShopExchangeInfo param)
		{
			// Both fields copy unchanged.
			return new JsonCollectionShopExchangeInfo () {
				shop_prize_id = push_uint32 (param.shop_prize_id),
				exchange_count = push_uint32 (param.exchange_count),
			};
		}
		/// <summary>
		/// CommissionInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonCommissionInfo push_commission_info (CGameClientProtocol.CommissionInfo param)
		{
			// status goes through push_enum, and is_reward_receive stays a byte.
			return new JsonCommissionInfo () {
				commission_id = push_uint32 (param.commission_id),
				status = push_enum (param.status),
				progress_count = push_uint32 (param.progress_count),
				is_reward_receive = push_uint8 (param.is_reward_receive),
			};
		}
		/// <summary>
		/// MpfWeekInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonMpfWeekInfo push_mpf_week_info (CGameClientProtocol.MpfWeekInfo param)
		{
			// Unlike the other status fields in this class, status here goes through push_uint8
			// rather than push_enum. The three period fields and top_image_name stay strings.
			return new JsonMpfWeekInfo () {
				event_id = push_uint32 (param.event_id),
				week_id = push_uint32 (param.week_id),
				status = push_uint8 (param.status),
				period = push_string (param.period, 256),
				period_start = push_string (param.period_start, 256),
				period_end = push_string (param.period_end, 256),
				high_score = push_uint32 (param.high_score),
				rank = push_uint32 (param.rank),
				enemy_id = push_uint32 (param.enemy_id),
				battle_time = push_uint32 (param.battle_time),
				top_image_name = push_string (param.top_image_name, 256),
			};
		}
		/// <summary>
		/// MpfRewardInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonMpfRewardInfo push_mpf_reward_info (CGameClientProtocol.MpfRewardInfo param)
		{
			// rank_min, rank_max and item_set_id all copy unchanged as uint.
			return new JsonMpfRewardInfo () {
				rank_min = push_uint32 (param.rank_min),
				rank_max = push_uint32 (param.rank_max),
				item_set_id = push_uint32 (param.item_set_id),
			};
		}
		/// <summary>
		/// MpfBattleInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonMpfBattleInfo push_mpf_battle_info (CGameClientProtocol.MpfBattleInfo param)
		{
			// All three uint fields copy unchanged.
			return new JsonMpfBattleInfo () {
				event_id = push_uint32 (param.event_id),
				enemy_id = push_uint32 (param.enemy_id),
				battle_time = push_uint32 (param.battle_time),
			};
		}
		/// <summary>
		/// MpfBattleResultInfo クラスを変換した結果(構造体)
		/// </summary>
		/// <param name=
		/// "param">変換したいオブジェクト</param>
		public static JsonMpfBattleResultInfo push_mpf_battle_result_info (CGameClientProtocol.MpfBattleResultInfo param)
		{
			// is_update_high_score goes through push_uint8 but is_update_rank through push_uint32.
			// overtaken_player_summary_info is converted by push_player_summary_info, so its ids
			// become text.
			return new JsonMpfBattleResultInfo () {
				is_update_high_score = push_uint8 (param.is_update_high_score),
				is_update_rank = push_uint32 (param.is_update_rank),
				high_score = push_uint32 (param.high_score),
				rank = push_uint32 (param.rank),
				overtaken_player_high_score = push_uint32 (param.overtaken_player_high_score),
				overtaken_player_rank = push_uint32 (param.overtaken_player_rank),
				overtaken_player_summary_info = push_player_summary_info (param.overtaken_player_summary_info),
			};
		}
	}
}
