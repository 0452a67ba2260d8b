/*
 * Serializes each outgoing mock message to JSON and passes it to mock_send as one text frame of
 * the form "<code>;<Base64 of the JSON>#", where the integer code is fixed per message type. Most
 * senders have a virtual mock_recv_* hook beside them that takes the matching request parameter
 * and returns true unless a subclass overrides it. Some senders, such as the load_*_r and unit
 * *_update_r family, have no hook of their own here. The hooks and senders never call each other
 * in this code, so linking a received request to its reply is left to overrides or callers. Each
 * sender returns whatever mock_send reports, and no state is kept here.
 */
using System;
using SydeRel;

namespace LordaNia
{
	public partial class CGameClientProtocol : CBaseWWWProtocol
	{
		/// <summary>
		/// Unlike most senders here, this one has no "_r" suffix and no hook beside it, and it uses
		/// code 1, the lowest code in this set.
		/// </summary>
		public bool mock_send_error_notify(CJsonMockSendParamErrorNotify param)
		{
			// The whole parameter object becomes one JSON string. A null param or a serialization
			// failure behaves however CJSONDataManager handles it, because nothing here checks for
			// it.
			String send_json = CJSONDataManager.toJSONData(param);
			// The int on the left turns "+" into string concatenation, so code 1 becomes "1;", and
			// the frame is "1;" + Base64 + "#". Only a lone literal may stand before ";", because
			// "1 + 2 + \";\"" would add first and give "3;". Base64 text in the standard alphabet
			// contains neither ';' nor '#', which keeps both separators unambiguous.
			return mock_send(1 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// Default hook: accepts every request by returning true without reading param. Subclasses
		/// override it to react to the request.
		/// </summary>
		public virtual bool mock_recv_get_error_message(CJsonMockRecvParamGetErrorMessage param)
		{
			return true;
		}
		/// <summary>
		/// Same framing as every sender in this file, with only the code (12 here) and the
		/// parameter type changing.
		/// </summary>
		public bool mock_send_get_error_message_r(CJsonMockSendParamGetErrorMessageR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(12 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// Ping hook; like the other hooks it ignores its argument unless overridden.
		/// </summary>
		public virtual bool mock_recv_ping(CJsonMockRecvParamPing param)
		{
			return true;
		}
		/// <summary>
		/// Reply frames for ping carry code 22, for example "22;&lt;Base64&gt;#".
		/// </summary>
		public bool mock_send_ping_r(CJsonMockSendParamPingR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(22 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public virtual bool mock_recv_server_utc(CJsonMockRecvParamServerUtc param)
		{
			return true;
		}
		/// <summary>
		/// Replies with code 24. The UTC value travels inside the JSON, so this method neither
		/// reads nor formats it.
		/// </summary>
		public bool mock_send_server_utc_r(CJsonMockSendParamServerUtcR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(24 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// Client log requests are accepted by default. An override returning false signals
		/// rejection to whatever calls the hook.
		/// </summary>
		public virtual bool mock_recv_client_log(CJsonMockRecvParamClientLog param)
		{
			return true;
		}
		public bool mock_send_client_log_r(CJsonMockSendParamClientLogR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(51 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// Hook and sender pairs follow the same shape from here on: a virtual accept-all hook,
		/// then a non-virtual sender with its own code.
		/// </summary>
		public virtual bool mock_recv_request_temporary_credential(CJsonMockRecvParamRequestTemporaryCredential param)
		{
			return true;
		}
		public bool mock_send_request_temporary_credential_r(CJsonMockSendParamRequestTemporaryCredentialR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			// Code 102 must match what the receiving side expects for this reply type. Changing a
			// code here without changing the reader breaks that message.
			return mock_send(102 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public virtual bool mock_recv_request_token_credential(CJsonMockRecvParamRequestTokenCredential param)
		{
			return true;
		}
		public bool mock_send_request_token_credential_r(CJsonMockSendParamRequestTokenCredentialR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(112 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public virtual bool mock_recv_session_create(CJsonMockRecvParamSessionCreate param)
		{
			return true;
		}
		/// <summary>
		/// Session create replies use code 121. The session data is whatever the caller put into
		/// param.
		/// </summary>
		public bool mock_send_session_create_r(CJsonMockSendParamSessionCreateR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(121 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// The Android, iOS and sound version checks each have their own hook and reply code (151,
		/// 153, 161).
		/// </summary>
		public virtual bool mock_recv_get_android_version(CJsonMockRecvParamGetAndroidVersion param)
		{
			return true;
		}
		public bool mock_send_get_android_version_r(CJsonMockSendParamGetAndroidVersionR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(151 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public virtual bool mock_recv_get_ios_version(CJsonMockRecvParamGetIosVersion param)
		{
			return true;
		}
		public bool mock_send_get_ios_version_r(CJsonMockSendParamGetIosVersionR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(153 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public virtual bool mock_recv_get_sound_version(CJsonMockRecvParamGetSoundVersion param)
		{
			return true;
		}
		public bool mock_send_get_sound_version_r(CJsonMockSendParamGetSoundVersionR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(161 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// User creation hook, with its reply sent under code 202.
		/// </summary>
		public virtual bool mock_recv_user_create(CJsonMockRecvParamUserCreate param)
		{
			return true;
		}
		public bool mock_send_user_create_r(CJsonMockSendParamUserCreateR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(202 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public virtual bool mock_recv_login(CJsonMockRecvParamLogin param)
		{
			return true;
		}
		/// <summary>
		/// A login can be answered with up to three frames (204, 205, 206) from three separate
		/// senders. This file fixes neither their order nor whether all are sent, so the caller
		/// decides.
		/// </summary>
		public bool mock_send_login_r(CJsonMockSendParamLoginR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(204 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// No hook matches this sender; it only frames and sends login info under code 205.
		/// </summary>
		public bool mock_send_login_info_r(CJsonMockSendParamLoginInfoR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(205 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// Sends user info under code 206. Like login_info_r, it depends on the caller for when it
		/// is used.
		/// </summary>
		public bool mock_send_user_info_r(CJsonMockSendParamUserInfoR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(206 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public virtual bool mock_recv_login_check(CJsonMockRecvParamLoginCheck param)
		{
			return true;
		}
		public bool mock_send_login_check_r(CJsonMockSendParamLoginCheckR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(208 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// The "once" variant has its own hook and its own reply code (210), separate from the
		/// login check under 208.
		/// </summary>
		public virtual bool mock_recv_login_check_once(CJsonMockRecvParamLoginCheckOnce param)
		{
			return true;
		}
		public bool mock_send_login_check_once_r(CJsonMockSendParamLoginCheckOnceR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(210 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// Cheat commands are accepted by default like any other request. An override decides what
		/// a command does before the 301 reply is sent.
		/// </summary>
		public virtual bool mock_recv_cheat_command(CJsonMockRecvParamCheatCommand param)
		{
			return true;
		}
		public bool mock_send_cheat_command_r(CJsonMockSendParamCheatCommandR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(301 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public virtual bool mock_recv_device_info(CJsonMockRecvParamDeviceInfo param)
		{
			return true;
		}
		public bool mock_send_device_info_r(CJsonMockSendParamDeviceInfoR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(401 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// A load request has one hook, while the replies below it (1001 through 1120) are separate
		/// senders. A caller can send any subset of them, in any order, after this hook.
		/// </summary>
		public virtual bool mock_recv_load(CJsonMockRecvParamLoad param)
		{
			return true;
		}
		/// <summary>
		/// The general load reply uses code 1001. The per-category replies that follow each carry
		/// their own code.
		/// </summary>
		public bool mock_send_load_r(CJsonMockSendParamLoadR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(1001 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_load_unit_r(CJsonMockSendParamLoadUnitR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(1010 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_load_unit_book_r(CJsonMockSendParamLoadUnitBookR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(1015 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_load_item_r(CJsonMockSendParamLoadItemR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(1020 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_load_quest_r(CJsonMockSendParamLoadQuestR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(1030 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_load_quest_star_r(CJsonMockSendParamLoadQuestStarR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(1035 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_load_battle_r(CJsonMockSendParamLoadBattleR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(1040 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_load_present_r(CJsonMockSendParamLoadPresentR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(1050 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_load_player_r(CJsonMockSendParamLoadPlayerR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(1060 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_load_team_r(CJsonMockSendParamLoadTeamR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(1070 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_load_friend_r(CJsonMockSendParamLoadFriendR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(1080 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// Code 1100 for user data is placed after the friend reply (1080) and before mission
		/// (1110) in this file. The numbers, not the method order, identify each message.
		/// </summary>
		public bool mock_send_load_user_r(CJsonMockSendParamLoadUserR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(1100 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_load_mission_r(CJsonMockSendParamLoadMissionR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(1110 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_load_game_event_r(CJsonMockSendParamLoadGameEventR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(1120 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// Unit changes from here (2000 to 2500) are sent without a hook of their own, except where
		/// a virtual hook appears beside them.
		/// </summary>
		public bool mock_send_unit_insert_r(CJsonMockSendParamUnitInsertR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(2000 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_unit_remove_r(CJsonMockSendParamUnitRemoveR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(2010 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// The id, level, exp and evolve count updates use the consecutive codes 2100 to 2103. Each
		/// one serializes only its own parameter type.
		/// </summary>
		public bool mock_send_unit_id_update_r(CJsonMockSendParamUnitIdUpdateR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(2100 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_unit_level_update_r(CJsonMockSendParamUnitLevelUpdateR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(2101 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_unit_exp_update_r(CJsonMockSendParamUnitExpUpdateR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(2102 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_unit_evolve_count_update_r(CJsonMockSendParamUnitEvolveCountUpdateR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(2103 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_unit_special_level_update_r(CJsonMockSendParamUnitSpecialLevelUpdateR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(2110 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// Lock toggling has a hook; its reply is code 2151.
		/// </summary>
		public virtual bool mock_recv_unit_locked_update(CJsonMockRecvParamUnitLockedUpdate param)
		{
			return true;
		}
		public bool mock_send_unit_locked_update_r(CJsonMockSendParamUnitLockedUpdateR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(2151 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public virtual bool mock_recv_unit_equip_update(CJsonMockRecvParamUnitEquipUpdate param)
		{
			return true;
		}
		/// <summary>
		/// Equip update replies use 2153. The slot update below uses 2154 and has no hook.
		/// </summary>
		public bool mock_send_unit_equip_update_r(CJsonMockSendParamUnitEquipUpdateR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(2153 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_unit_equip_slot_update_r(CJsonMockSendParamUnitEquipSlotUpdateR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(2154 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public virtual bool mock_recv_unit_view_detail(CJsonMockRecvParamUnitViewDetail param)
		{
			return true;
		}
		public bool mock_send_unit_view_detail_r(CJsonMockSendParamUnitViewDetailR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(2161 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// The combine strength request can be answered with both the 2301 reply and the 2302
		/// success type frame, each from its own sender.
		/// </summary>
		public virtual bool mock_recv_unit_combine_strength(CJsonMockRecvParamUnitCombineStrength param)
		{
			return true;
		}
		public bool mock_send_unit_combine_strength_r(CJsonMockSendParamUnitCombineStrengthR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(2301 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_unit_combine_strength_success_type_r(CJsonMockSendParamUnitCombineStrengthSuccessTypeR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(2302 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public virtual bool mock_recv_unit_combine_evolve(CJsonMockRecvParamUnitCombineEvolve param)
		{
			return true;
		}
		public bool mock_send_unit_combine_evolve_r(CJsonMockSendParamUnitCombineEvolveR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(2311 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// Unit sell hook with reply code 2401. Any removal of sold units would go through separate
		/// frames, such as unit_remove_r (2010).
		/// </summary>
		public virtual bool mock_recv_unit_sell(CJsonMockRecvParamUnitSell param)
		{
			return true;
		}
		public bool mock_send_unit_sell_r(CJsonMockSendParamUnitSellR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(2401 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_unit_book_insert_r(CJsonMockSendParamUnitBookInsertR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(2500 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// Quest requests follow the same pattern, with codes in the 4000s. Several replies such as
		/// obtain ratio (4002) and occur (4010) have no hook.
		/// </summary>
		public virtual bool mock_recv_quest_check(CJsonMockRecvParamQuestCheck param)
		{
			return true;
		}
		public bool mock_send_quest_check_r(CJsonMockSendParamQuestCheckR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4001 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_quest_obtain_ratio_r(CJsonMockSendParamQuestObtainRatioR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4002 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_quest_occur_r(CJsonMockSendParamQuestOccurR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4010 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public virtual bool mock_recv_quest_receive(CJsonMockRecvParamQuestReceive param)
		{
			return true;
		}
		public bool mock_send_quest_receive_r(CJsonMockSendParamQuestReceiveR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4021 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public virtual bool mock_recv_quest_retire(CJsonMockRecvParamQuestRetire param)
		{
			return true;
		}
		public bool mock_send_quest_retire_r(CJsonMockSendParamQuestRetireR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4031 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// Quest clear hook. The clear reply (4041) and any result info (4200) are separate sends
		/// chosen by the caller.
		/// </summary>
		public virtual bool mock_recv_quest_clear(CJsonMockRecvParamQuestClear param)
		{
			return true;
		}
		public bool mock_send_quest_clear_r(CJsonMockSendParamQuestClearR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4041 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public virtual bool mock_recv_quest_continue(CJsonMockRecvParamQuestContinue param)
		{
			return true;
		}
		public bool mock_send_quest_continue_r(CJsonMockSendParamQuestContinueR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4051 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// The quest status, remove, info and star amount updates use the consecutive codes 4100 to
		/// 4103 and have no hooks.
		/// </summary>
		public bool mock_send_quest_status_update_r(CJsonMockSendParamQuestStatusUpdateR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4100 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_quest_remove_r(CJsonMockSendParamQuestRemoveR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4101 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_quest_info_update_r(CJsonMockSendParamQuestInfoUpdateR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4102 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_quest_star_amount_update_r(CJsonMockSendParamQuestStarAmountUpdateR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4103 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_quest_result_info_r(CJsonMockSendParamQuestResultInfoR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4200 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_quest_rental_unit_info_r(CJsonMockSendParamQuestRentalUnitInfoR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4300 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// Ranking requests can be answered with a main frame and an info frame (4501/4502). The
		/// friend ranking version below uses 4511/4512.
		/// </summary>
		public virtual bool mock_recv_quest_ranking_get(CJsonMockRecvParamQuestRankingGet param)
		{
			return true;
		}
		public bool mock_send_quest_ranking_get_r(CJsonMockSendParamQuestRankingGetR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4501 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_quest_ranking_get_info_r(CJsonMockSendParamQuestRankingGetInfoR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4502 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public virtual bool mock_recv_quest_friend_ranking_get(CJsonMockRecvParamQuestFriendRankingGet param)
		{
			return true;
		}
		public bool mock_send_quest_friend_ranking_get_r(CJsonMockSendParamQuestFriendRankingGetR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4511 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_quest_friend_ranking_get_info_r(CJsonMockSendParamQuestFriendRankingGetInfoR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(4512 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// Player insert hook; 5001 is the reply and 5002 carries player info.
		/// </summary>
		public virtual bool mock_recv_player_insert(CJsonMockRecvParamPlayerInsert param)
		{
			return true;
		}
		public bool mock_send_player_insert_r(CJsonMockSendParamPlayerInsertR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(5001 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		public bool mock_send_player_info_r(CJsonMockSendParamPlayerInfoR param)
		{
			String send_json = CJSONDataManager.toJSONData(param);
			return mock_send(5002 + ";" + Base64Encoder.Encode(send_json) + "#");
		}
		/// <summary>
		/// Player name update hook; like the others it returns true unless overridden.
		/// </summary>
		public virtual bool mock_recv_player_name_update(CJsonMockRecvParamPlayerNameUpdate param)
		{
			return true;
		}
	}
}
