/*
 * Turns the Json-prefixed objects received by the game client into the protocol's own typed
 * structures, one builder method per structure. Scalar fields go through small pop_ helpers: most
 * return their argument unchanged, while 64-bit integers arrive as strings and are parsed. Array
 * fields go through the generic pop_array, which applies an element converter, and nested
 * structures are built by calling the matching builder, so one call can descend several levels
 * (quest result, battle or player summary data). Nothing is cached or shared between calls, so
 * builders can be called in any order and each call yields a fresh object graph.
 */
using System;
using static LordaNia.CGameClientProtocol;

namespace LordaNia
{
/// <summary>
/// All members are public static and the class declares no fields, so a conversion depends only on
/// its argument; an exception thrown anywhere inside a builder abandons the whole object being
/// built, with no partial result returned.
/// </summary>
public class GameDeserializer
{

	// process for "param" type arguments
	public static int pop_enum(int param){
		// Enum-like fields are carried as int and pass through with no range check, so a value the
		// client does not define, such as 99, comes out as 99.
		return param;
	}
	/// <summary>
	/// These pass-through helpers still matter at compile time: the Json field must convert
	/// implicitly to the parameter type, so if a Json field were widened (for example to long for a
	/// pop_int32 call) the build fails here instead of the value being silently narrowed.
	/// </summary>
	public static sbyte pop_int8(sbyte param){
		return param;
	}
	public static short pop_int16(short param){
		return param;
	}
	public static int pop_int32(int param){
		return param;
	}
	/// <summary>
	/// Signed 64-bit values come in as text and are parsed with Int64.Parse, for example "-42"
	/// gives -42; null throws ArgumentNullException, non-numeric text throws FormatException and
	/// anything beyond the Int64 range throws OverflowException, and none of these is caught in
	/// this class.
	/// </summary>
	public static Int64 pop_int64(string param){
		return Int64.Parse(param);
	}
	public static byte pop_uint8(byte param){
		return param;
	}
	public static UInt16 pop_uint16(UInt16 param){
		return param;
	}
	public static UInt32 pop_uint32(UInt32 param){
		return param;
	}
	/// <summary>
	/// Every uniqid and other 64-bit id in this file is read here; "18446744073709551615" gives
	/// UInt64.MaxValue, while "-1" or "1.5" throw from UInt64.Parse, which aborts the builder that
	/// asked for the field.
	/// </summary>
	public static UInt64 pop_uint64(string param){
		return UInt64.Parse(param);
	}
	/// <summary>
	/// Used for the fractional fields: the exp values of units and players and the point of
	/// RankingInfo.
	/// </summary>
	public static double pop_double(double param){
		return param;
	}
	/// <summary>
	/// Returns the same string reference it was given, so a null field stays null in the result.
	/// </summary>
	public static string pop_string(string param, int len){
		return param;
	}

	/// <summary>
	/// Maps each element through func and keeps order and length, so a Json array of 3 entries
	/// yields a result of 3 entries with result[i] built from param[i]; an empty array yields an
	/// empty array, and a null array throws NullReferenceException when Length is read. T1 is
	/// inferred from the Json array and T2 from what func returns.
	/// </summary>
	public static T2[] pop_array<T1, T2>(T1[] param, Func<T1, T2> func){
		// Sized to the input up front so the indexes line up one to one and no resizing is needed.
		T2[] array = new T2[param.Length];
		for(int i = 0; i < param.Length; i++){
			array[i] = func(param[i]);
		}
		return array;
	}

	////////////////////////////
	// Authentication
	////////////////////////////
	public static Authentication pop_authentication(JsonAuthentication param){
		// Every builder follows this pattern: an object initializer that fills each target field
		// from the same-named Json field through the helper for its type, evaluated top to bottom,
		// so the first field that throws stops the conversion.
		return new Authentication(){
			uuid = pop_string(param.uuid, 256),
			device_type = pop_enum(param.device_type),
			invite_code = pop_string(param.invite_code, 256),
		};
	}
	////////////////////////////
	// LoginInfo
	////////////////////////////
	public static LoginInfo pop_login_info(JsonLoginInfo param){
		return new LoginInfo(){
			uuid = pop_string(param.uuid, 256),
			device_type = pop_enum(param.device_type),
		};
	}
	////////////////////////////
	// SkillSlotInfo
	////////////////////////////
	public static SkillSlotInfo pop_skill_slot_info(JsonSkillSlotInfo param){
		return new SkillSlotInfo(){
			slot_idx = pop_uint32(param.slot_idx),
			skill_id = pop_uint32(param.skill_id),
		};
	}
	////////////////////////////
	// SpecialSlotInfo
	////////////////////////////
	public static SpecialSlotInfo pop_special_slot_info(JsonSpecialSlotInfo param){
		return new SpecialSlotInfo(){
			slot_idx = pop_uint32(param.slot_idx),
			special_id = pop_uint32(param.special_id),
			level = pop_uint32(param.level),
		};
	}
	////////////////////////////
	// EquipSlotInfo
	////////////////////////////
	public static EquipSlotInfo pop_equip_slot_info(JsonEquipSlotInfo param){
		// item_uniqid is parsed from a string while slot_idx and item_id pass through, so a
		// malformed id string is the only way this builder can fail on a non-null argument.
		return new EquipSlotInfo(){
			slot_idx = pop_uint32(param.slot_idx),
			item_uniqid = pop_uint64(param.item_uniqid),
			item_id = pop_uint32(param.item_id),
		};
	}
	////////////////////////////
	// EnemyDropInfo
	////////////////////////////
	public static EnemyDropInfo pop_enemy_drop_info(JsonEnemyDropInfo param){
		return new EnemyDropInfo(){
			drop_type = pop_enum(param.drop_type),
			drop_id = pop_uint32(param.drop_id),
			drop_amount = pop_uint32(param.drop_amount),
		};
	}
	////////////////////////////
	// EnemyInfo
	////////////////////////////
	public static EnemyInfo pop_enemy_info(JsonEnemyInfo param){
		// The drop list is converted element by element through pop_enemy_drop_info; if the Json
		// drop array is null, pop_array throws and no EnemyInfo is produced.
		return new EnemyInfo(){
			enemy_id = pop_uint32(param.enemy_id),
			level = pop_uint32(param.level),
			drop = pop_array(param.drop, obj => pop_enemy_drop_info(obj)),
		};
	}
	////////////////////////////
	// RewardInfo
	////////////////////////////
	public static RewardInfo pop_reward_info(JsonRewardInfo param){
		return new RewardInfo(){
			reward_type = pop_enum(param.reward_type),
			reward_id = pop_uint32(param.reward_id),
			reward_amount = pop_uint32(param.reward_amount),
		};
	}
	////////////////////////////
	// QuestInfo
	////////////////////////////
	public static QuestInfo pop_quest_info(JsonQuestInfo param){
		// is_cleared travels as a single byte rather than an enum, unlike status in the line above
		// it.
		return new QuestInfo(){
			quest_id = pop_uint32(param.quest_id),
			status = pop_enum(param.status),
			score = pop_uint32(param.score),
			clear_rank = pop_uint32(param.clear_rank),
			is_cleared = pop_uint8(param.is_cleared),
		};
	}
	////////////////////////////
	// QuestRewardInfo
	////////////////////////////
	public static QuestRewardInfo pop_quest_reward_info(JsonQuestRewardInfo param){
		return new QuestRewardInfo(){
			reward_type = pop_enum(param.reward_type),
			reward_id = pop_uint32(param.reward_id),
			reward_amount = pop_uint32(param.reward_amount),
		};
	}
	////////////////////////////
	// MissionRewardData
	////////////////////////////
	public static MissionRewardData pop_mission_reward_data(JsonMissionRewardData param){
		return new MissionRewardData(){
			reward_type = pop_enum(param.reward_type),
			reward_id = pop_uint32(param.reward_id),
			reward_amount = pop_uint32(param.reward_amount),
		};
	}
	////////////////////////////
	// MissionRewardInfo
	////////////////////////////
	public static MissionRewardInfo pop_mission_reward_info(JsonMissionRewardInfo param){
		return new MissionRewardInfo(){
			mission_id = pop_uint32(param.mission_id),
			reward_data = pop_array(param.reward_data, obj => pop_mission_reward_data(obj)),
		};
	}
	////////////////////////////
	// QuestResultInfo
	////////////////////////////
	public static QuestResultInfo pop_quest_result_info(JsonQuestResultInfo param){
		// The most nested builder here: reward_info and star_reward_info both reuse
		// pop_quest_reward_info, drop_info reuses the enemy drop converter, and each mission
		// reward entry carries its own reward_data array, giving two levels of pop_array. All four
		// arrays must be non-null for the result to be built.
		return new QuestResultInfo(){
			exp = pop_uint32(param.exp),
			money = pop_uint32(param.money),
			reward_info = pop_array(param.reward_info, obj => pop_quest_reward_info(obj)),
			drop_info = pop_array(param.drop_info, obj => pop_enemy_drop_info(obj)),
			star_reward_info = pop_array(param.star_reward_info, obj => pop_quest_reward_info(obj)),
			mission_reward_info = pop_array(param.mission_reward_info, obj => pop_mission_reward_info(obj)),
			player_exp = pop_uint32(param.player_exp),
		};
	}
	////////////////////////////
	// UnitInfo
	////////////////////////////
	public static UnitInfo pop_unit_info(JsonUnitInfo param){
		// Combines a parsed 64-bit unit_uniqid, a double exp and an equip array whose entries each
		// parse their own item_uniqid string, so one bad item id fails the whole unit.
		return new UnitInfo(){
			unit_uniqid = pop_uint64(param.unit_uniqid),
			unit_id = pop_uint32(param.unit_id),
			exp = pop_double(param.exp),
			level = pop_uint32(param.level),
			special_level = pop_uint32(param.special_level),
			evolve_count = pop_uint32(param.evolve_count),
			is_locked = pop_uint8(param.is_locked),
			is_new = pop_uint8(param.is_new),
			equip = pop_array(param.equip, obj => pop_equip_slot_info(obj)),
		};
	}
	////////////////////////////
	// RentalUnitInfo
	////////////////////////////
	public static RentalUnitInfo pop_rental_unit_info(JsonRentalUnitInfo param){
		// equip_item holds bare ids, so the lambda only passes each value through; the result is
		// still a newly allocated array from pop_array.
		return new RentalUnitInfo(){
			player_relation_type = pop_enum(param.player_relation_type),
			unit_uniqid = pop_uint64(param.unit_uniqid),
			unit_id = pop_uint32(param.unit_id),
			level = pop_uint32(param.level),
			special_level = pop_uint32(param.special_level),
			equip_item = pop_array(param.equip_item, obj => pop_uint32(obj)),
		};
	}
	////////////////////////////
	// UnitLocked
	////////////////////////////
	public static UnitLocked pop_unit_locked(JsonUnitLocked param){
		return new UnitLocked(){
			unit_uniqid = pop_uint64(param.unit_uniqid),
			is_locked = pop_uint8(param.is_locked),
		};
	}
	////////////////////////////
	// BattleInfo
	////////////////////////////
	public static BattleInfo pop_battle_info(JsonBattleInfo param){
		// Three levels deep: each battle holds enemies, and each enemy holds its drop list, all
		// converted in one call.
		return new BattleInfo(){
			battle_count = pop_uint32(param.battle_count),
			battle_id = pop_uint32(param.battle_id),
			enemy_info = pop_array(param.enemy_info, obj => pop_enemy_info(obj)),
		};
	}
	////////////////////////////
	// RaidBossBattleInfo
	////////////////////////////
	public static RaidBossBattleInfo pop_raid_boss_battle_info(JsonRaidBossBattleInfo param){
		// raid_boss_uniqid is the only field here that is parsed; the HP and ids pass through as
		// unsigned 32-bit values.
		return new RaidBossBattleInfo(){
			battle_id = pop_uint32(param.battle_id),
			raid_boss_uniqid = pop_uint64(param.raid_boss_uniqid),
			raid_boss_id = pop_uint32(param.raid_boss_id),
			enemy_id = pop_uint32(param.enemy_id),
			level = pop_uint32(param.level),
			current_hp = pop_uint32(param.current_hp),
		};
	}
	////////////////////////////
	// MoneyInfo
	////////////////////////////
	public static MoneyInfo pop_money_info(JsonMoneyInfo param){
		return new MoneyInfo(){
			money_type = pop_enum(param.money_type),
			amount = pop_uint32(param.amount),
		};
	}
	////////////////////////////
	// PointInfo
	////////////////////////////
	public static PointInfo pop_point_info(JsonPointInfo param){
		return new PointInfo(){
			point_type = pop_enum(param.point_type),
			amount = pop_uint32(param.amount),
		};
	}
	////////////////////////////
	// PlayerInfo
	////////////////////////////
	public static PlayerInfo pop_player_info(JsonPlayerInfo param){
		// money and point are lists of typed entries, while flag is a plain list of unsigned
		// 32-bit values copied through pop_array; player_uniqid is the one parsed field.
		return new PlayerInfo(){
			player_uniqid = pop_uint64(param.player_uniqid),
			player_id = pop_string(param.player_id, 256),
			name = pop_string(param.name, 256),
			exp = pop_double(param.exp),
			level = pop_uint32(param.level),
			stamina = pop_uint32(param.stamina),
			stamina_update_time = pop_uint32(param.stamina_update_time),
			raid_point = pop_uint32(param.raid_point),
			raid_point_update_time = pop_uint32(param.raid_point_update_time),
			max_unit = pop_uint32(param.max_unit),
			max_item = pop_uint32(param.max_item),
			max_friend = pop_uint32(param.max_friend),
			main_team_idx = pop_uint32(param.main_team_idx),
			money = pop_array(param.money, obj => pop_money_info(obj)),
			point = pop_array(param.point, obj => pop_point_info(obj)),
			flag = pop_array(param.flag, obj => pop_uint32(obj)),
		};
	}
	////////////////////////////
	// PlayerSummaryInfo
	////////////////////////////
	public static PlayerSummaryInfo pop_player_summary_info(JsonPlayerSummaryInfo param){
		// Reused by seven other builders (rental player, quest ranking, friend, raid join, both
		// ranking kinds and the battle result), so a change to this structure reaches all of them;
		// it parses two 64-bit ids, the player's and the leader unit's.
		return new PlayerSummaryInfo(){
			player_uniqid = pop_uint64(param.player_uniqid),
			player_name = pop_string(param.player_name, 256),
			player_level = pop_uint32(param.player_level),
			leader_unit_uniqid = pop_uint64(param.leader_unit_uniqid),
			leader_unit_id = pop_uint32(param.leader_unit_id),
			leader_unit_level = pop_uint32(param.leader_unit_level),
			leader_unit_special_level = pop_uint32(param.leader_unit_special_level),
			leader_unit_equip_item = pop_array(param.leader_unit_equip_item, obj => pop_uint32(obj)),
			last_play_time = pop_uint32(param.last_play_time),
		};
	}
	////////////////////////////
	// RentalPlayerInfo
	////////////////////////////
	public static RentalPlayerInfo pop_rental_player_info(JsonRentalPlayerInfo param){
		// The nested player_summary_info is read directly, so a null value there throws
		// NullReferenceException inside pop_player_summary_info.
		return new RentalPlayerInfo(){
			player_relation_type = pop_enum(param.player_relation_type),
			player_summary_info = pop_player_summary_info(param.player_summary_info),
			friend_point = pop_uint32(param.friend_point),
			is_favorite = pop_uint8(param.is_favorite),
		};
	}
	////////////////////////////
	// ItemInfo
	////////////////////////////
	public static ItemInfo pop_item_info(JsonItemInfo param){
		return new ItemInfo(){
			item_uniqid = pop_uint64(param.item_uniqid),
			item_id = pop_uint32(param.item_id),
			amount = pop_uint32(param.amount),
			equip_unit_uniqid = pop_uint64(param.equip_unit_uniqid),
			is_new = pop_uint8(param.is_new),
		};
	}
	////////////////////////////
	// ItemSellInfo
	////////////////////////////
	public static ItemSellInfo pop_item_sell_info(JsonItemSellInfo param){
		return new ItemSellInfo(){
			item_uniqid = pop_uint64(param.item_uniqid),
			amount = pop_uint32(param.amount),
		};
	}
	////////////////////////////
	// QuestRankingInfo
	////////////////////////////
	public static QuestRankingInfo pop_quest_ranking_info(JsonQuestRankingInfo param){
		return new QuestRankingInfo(){
			rank = pop_uint32(param.rank),
			score = pop_uint32(param.score),
			player_summary_info = pop_player_summary_info(param.player_summary_info),
		};
	}
	////////////////////////////
	// TeamInfo
	////////////////////////////
	public static TeamInfo pop_team_info(JsonTeamInfo param){
		// Each member of unit_uniqid is a string parsed to UInt64, so a team with one malformed id
		// fails as a whole.
		return new TeamInfo(){
			team_idx = pop_uint32(param.team_idx),
			unit_uniqid = pop_array(param.unit_uniqid, obj => pop_uint64(obj)),
		};
	}
	////////////////////////////
	// PresentUnitInfo
	////////////////////////////
	public static PresentUnitInfo pop_present_unit_info(JsonPresentUnitInfo param){
		return new PresentUnitInfo(){
			unit_id = pop_uint32(param.unit_id),
			level = pop_uint32(param.level),
			special_level = pop_uint32(param.special_level),
		};
	}
	////////////////////////////
	// PresentInfo
	////////////////////////////
	public static PresentInfo pop_present_info(JsonPresentInfo param){
		// present_id is parsed as a 64-bit value even though present_amount stays 32-bit, and
		// present_unit is converted through pop_present_unit_info.
		return new PresentInfo(){
			present_uniqid = pop_uint64(param.present_uniqid),
			present_kind = pop_enum(param.present_kind),
			present_id = pop_uint64(param.present_id),
			present_amount = pop_uint32(param.present_amount),
			message_subject = pop_string(param.message_subject, 150),
			message_body = pop_string(param.message_body, 450),
			sender_name = pop_string(param.sender_name, 100),
			send_time = pop_uint32(param.send_time),
			is_read = pop_uint8(param.is_read),
			present_unit = pop_array(param.present_unit, obj => pop_present_unit_info(obj)),
		};
	}
	////////////////////////////
	// FriendInfo
	////////////////////////////
	public static FriendInfo pop_friend_info(JsonFriendInfo param){
		return new FriendInfo(){
			player_summary_info = pop_player_summary_info(param.player_summary_info),
			status = pop_enum(param.status),
			is_favorite = pop_uint8(param.is_favorite),
			is_gift_send = pop_uint8(param.is_gift_send),
		};
	}
	////////////////////////////
	// GiftInfo
	////////////////////////////
	public static GiftInfo pop_gift_info(JsonGiftInfo param){
		return new GiftInfo(){
			gift_uniqid = pop_uint64(param.gift_uniqid),
			gift_id = pop_uint32(param.gift_id),
			sender_name = pop_string(param.sender_name, 256),
		};
	}
	////////////////////////////
	// UserInfo
	////////////////////////////
	public static UserInfo pop_user_info(JsonUserInfo param){
		// native_user_id is parsed from text; birth_year_month and invite_code stay as the strings
		// received.
		return new UserInfo(){
			native_user_id = pop_uint64(param.native_user_id),
			birth_year_month = pop_string(param.birth_year_month, 256),
			cesa_limit_age = pop_uint32(param.cesa_limit_age),
			invite_code = pop_string(param.invite_code, 256),
		};
	}
	////////////////////////////
	// ShopLineupInfo
	////////////////////////////
	public static ShopLineupInfo pop_shop_lineup_info(JsonShopLineupInfo param){
		return new ShopLineupInfo(){
			shop_lineup_id = pop_uint32(param.shop_lineup_id),
			shop_item_name = pop_string(param.shop_item_name, 256),
			amount = pop_uint32(param.amount),
		};
	}
	////////////////////////////
	// ItemShopLineupInfo
	////////////////////////////
	public static ItemShopLineupInfo pop_item_shop_lineup_info(JsonItemShopLineupInfo param){
		return new ItemShopLineupInfo(){
			item_shop_lineup_id = pop_uint32(param.item_shop_lineup_id),
			amount = pop_uint32(param.amount),
			limit_amount = pop_uint32(param.limit_amount),
			end_date = pop_string(param.end_date, 256),
			remain_amount = pop_uint32(param.remain_amount),
		};
	}
	////////////////////////////
	// EventBannerInfo
	////////////////////////////
	public static EventBannerInfo pop_event_banner_info(JsonEventBannerInfo param){
		return new EventBannerInfo(){
			image_url = pop_string(param.image_url, 400),
			link_value = pop_string(param.link_value, 100),
		};
	}
	////////////////////////////
	// MissionInfo
	////////////////////////////
	public static MissionInfo pop_mission_info(JsonMissionInfo param){
		return new MissionInfo(){
			mission_id = pop_uint32(param.mission_id),
			status = pop_enum(param.status),
			progress_count = pop_uint32(param.progress_count),
			occur_date = pop_string(param.occur_date, 100),
		};
	}
	////////////////////////////
	// ProductInfo
	////////////////////////////
	public static ProductInfo pop_product_info(JsonProductInfo param){
		return new ProductInfo(){
			device_type = pop_enum(param.device_type),
			product_id = pop_string(param.product_id, 256),
			yen = pop_uint32(param.yen),
			coin = pop_uint32(param.coin),
			coin_free = pop_uint32(param.coin_free),
			coin_name = pop_string(param.coin_name, 256),
			coin_free_name = pop_string(param.coin_free_name, 256),
		};
	}
	////////////////////////////
	// GachaInfo
	////////////////////////////
	public static GachaInfo pop_gacha_info(JsonGachaInfo param){
		return new GachaInfo(){
			gacha_id = pop_uint32(param.gacha_id),
			count = pop_uint32(param.count),
			is_free_daily = pop_uint8(param.is_free_daily),
		};
	}
	////////////////////////////
	// GameEventInfo
	////////////////////////////
	public static GameEventInfo pop_game_event_info(JsonGameEventInfo param){
		return new GameEventInfo(){
			event_id = pop_uint32(param.event_id),
			begin_time = pop_uint32(param.begin_time),
			end_time = pop_uint32(param.end_time),
		};
	}
	////////////////////////////
	// LoginBonusInfo
	////////////////////////////
	public static LoginBonusInfo pop_login_bonus_info(JsonLoginBonusInfo param){
		return new LoginBonusInfo(){
			is_exists = pop_uint8(param.is_exists),
			login_count = pop_uint32(param.login_count),
			consecutive_count = pop_uint32(param.consecutive_count),
		};
	}
	////////////////////////////
	// LoginBonusContentInfo
	////////////////////////////
	public static LoginBonusContentInfo pop_login_bonus_content_info(JsonLoginBonusContentInfo param){
		return new LoginBonusContentInfo(){
			index = pop_uint32(param.index),
			item_set_id = pop_uint32(param.item_set_id),
		};
	}
	////////////////////////////
	// ComebackBonusInfo
	////////////////////////////
	public static ComebackBonusInfo pop_comeback_bonus_info(JsonComebackBonusInfo param){
		return new ComebackBonusInfo(){
			is_exists = pop_uint8(param.is_exists),
			login_count = pop_uint32(param.login_count),
			consecutive_count = pop_uint32(param.consecutive_count),
			remain_days = pop_uint32(param.remain_days),
			bonus_days = pop_uint32(param.bonus_days),
		};
	}
	////////////////////////////
	// ComebackBonusContentInfo
	////////////////////////////
	public static ComebackBonusContentInfo pop_comeback_bonus_content_info(JsonComebackBonusContentInfo param){
		return new ComebackBonusContentInfo(){
			current_item_set_id = pop_uint32(param.current_item_set_id),
			next_item_set_id = pop_uint32(param.next_item_set_id),
		};
	}
	////////////////////////////
	// RaidBossInfo
	////////////////////////////
	public static CGameClientProtocol.RaidBossInfo pop_raid_boss_info(JsonRaidBossInfo param){
		// The target type is written with its CGameClientProtocol qualifier, which by C# lookup
		// rules selects that nested type regardless of any other type of the same name in scope.
		return new CGameClientProtocol.RaidBossInfo(){
			raid_boss_uniqid = pop_uint64(param.raid_boss_uniqid),
			event_id = pop_uint32(param.event_id),
			player_name = pop_string(param.player_name, 100),
			raid_boss_id = pop_uint32(param.raid_boss_id),
			enemy_id = pop_uint32(param.enemy_id),
			level = pop_uint32(param.level),
			current_hp = pop_uint32(param.current_hp),
			end_time = pop_uint32(param.end_time),
			is_defeat = pop_uint8(param.is_defeat),
			appear_type = pop_enum(param.appear_type),
			can_reward_receive = pop_uint8(param.can_reward_receive),
		};
	}
	////////////////////////////
	// RaidJoinInfo
	////////////////////////////
	public static RaidJoinInfo pop_raid_join_info(JsonRaidJoinInfo param){
		// Pairs a nested player summary with two pass-through counters; the summary must be
		// non-null.
		return new RaidJoinInfo(){
			player_summary_info = pop_player_summary_info(param.player_summary_info),
			total_damage = pop_uint32(param.total_damage),
			attack_count = pop_uint32(param.attack_count),
		};
	}
	////////////////////////////
	// InviteInfo
	////////////////////////////
	public static InviteInfo pop_invite_info(JsonInviteInfo param){
		return new InviteInfo(){
			is_exists = pop_uint8(param.is_exists),
			invite_count = pop_uint32(param.invite_count),
		};
	}
	////////////////////////////
	// PointDetailsInfo
	////////////////////////////
	public static PointDetailsInfo pop_point_details_info(JsonPointDetailsInfo param){
		return new PointDetailsInfo(){
			has_coins = pop_uint32(param.has_coins),
			has_paid_coins = pop_uint32(param.has_paid_coins),
			has_free_coins = pop_uint32(param.has_free_coins),
		};
	}
	////////////////////////////
	// RankingInfo
	////////////////////////////
	public static RankingInfo pop_ranking_info(JsonRankingInfo param){
		// point is a double here, whereas the MpfRankingInfo builder below reads its point as an
		// unsigned 32-bit value.
		return new RankingInfo(){
			rank = pop_uint32(param.rank),
			point = pop_double(param.point),
			player_summary_info = pop_player_summary_info(param.player_summary_info),
		};
	}
	////////////////////////////
	// MpfRankingInfo
	////////////////////////////
	public static MpfRankingInfo pop_mpf_ranking_info(JsonMpfRankingInfo param){
		return new MpfRankingInfo(){
			rank = pop_uint32(param.rank),
			point = pop_uint32(param.point),
			player_summary_info = pop_player_summary_info(param.player_summary_info),
		};
	}
	////////////////////////////
	// CollectionShopExchangeInfo
	////////////////////////////
	public static CollectionShopExchangeInfo pop_collection_shop_exchange_info(JsonCollectionShopExchangeInfo param){
		return new CollectionShopExchangeInfo(){
			shop_prize_id = pop_uint32(param.shop_prize_id),
			exchange_count = pop_uint32(param.exchange_count),
		};
	}
	////////////////////////////
	// CommissionInfo
	////////////////////////////
	public static CommissionInfo pop_commission_info(JsonCommissionInfo param){
		return new CommissionInfo(){
			commission_id = pop_uint32(param.commission_id),
			status = pop_enum(param.status),
			progress_count = pop_uint32(param.progress_count),
			is_reward_receive = pop_uint8(param.is_reward_receive),
		};
	}
	////////////////////////////
	// MpfWeekInfo
	////////////////////////////
	public static MpfWeekInfo pop_mpf_week_info(JsonMpfWeekInfo param){
		// status goes through pop_uint8 rather than pop_enum, and period, period_start and
		// period_end are kept as text without any date parsing.
		return new MpfWeekInfo(){
			event_id = pop_uint32(param.event_id),
			week_id = pop_uint32(param.week_id),
			status = pop_uint8(param.status),
			period = pop_string(param.period, 256),
			period_start = pop_string(param.period_start, 256),
			period_end = pop_string(param.period_end, 256),
			high_score = pop_uint32(param.high_score),
			rank = pop_uint32(param.rank),
			enemy_id = pop_uint32(param.enemy_id),
			battle_time = pop_uint32(param.battle_time),
			top_image_name = pop_string(param.top_image_name, 256),
		};
	}
	////////////////////////////
	// MpfRewardInfo
	////////////////////////////
	public static MpfRewardInfo pop_mpf_reward_info(JsonMpfRewardInfo param){
		return new MpfRewardInfo(){
			rank_min = pop_uint32(param.rank_min),
			rank_max = pop_uint32(param.rank_max),
			item_set_id = pop_uint32(param.item_set_id),
		};
	}
	////////////////////////////
	// MpfBattleInfo
	////////////////////////////
	public static MpfBattleInfo pop_mpf_battle_info(JsonMpfBattleInfo param){
		return new MpfBattleInfo(){
			event_id = pop_uint32(param.event_id),
			enemy_id = pop_uint32(param.enemy_id),
			battle_time = pop_uint32(param.battle_time),
		};
	}
	////////////////////////////
	// MpfBattleResultInfo
	////////////////////////////
	public static MpfBattleResultInfo pop_mpf_battle_result_info(JsonMpfBattleResultInfo param){
		// is_update_high_score is read as a byte and is_update_rank as a 32-bit value; the
		// overtaken player's summary is converted through pop_player_summary_info and must
		// therefore be present.
		return new MpfBattleResultInfo(){
			is_update_high_score = pop_uint8(param.is_update_high_score),
			is_update_rank = pop_uint32(param.is_update_rank),
			high_score = pop_uint32(param.high_score),
			rank = pop_uint32(param.rank),
			overtaken_player_high_score = pop_uint32(param.overtaken_player_high_score),
			overtaken_player_rank = pop_uint32(param.overtaken_player_rank),
			overtaken_player_summary_info = pop_player_summary_info(param.overtaken_player_summary_info),
		};
	}

}
}
