/*
 * Splits one text response from the game server into records, decodes each one and routes it by
 * function number to the matching recv_ handler. The body is a '#'-separated list of
 * "number;payload" records; each payload is Base64-decoded, logged, offered to recvPrepare, then
 * parsed by CJSONDataManager into a RecvParam object whose fields are copied through
 * GameDeserializer into a CJsonRecvParam object for the handler. Records run strictly in the order
 * they arrive, so a handler sees whatever earlier records in the same response changed. A false
 * from recvPrepare or from any handler stops the batch and makes dispatch return false; malformed
 * or unknown records go to onError and are skipped.
 */
using System;
using UnityEngine;
using SydeRel;

namespace LordaNia
{
	public partial class CGameClientProtocol : CBaseWWWProtocol
	{
		// パケット受信
		public override bool dispatch(string data, CWWWNetworkParameter current)
		{
			// The raw body is logged before any validation, so an empty or malformed response
			// still reaches the first debug hook together with the request parameters in current.
			onDebugRecv1(data, current);

			// An empty body is the only input that fails the whole call before any record is
			// examined. Without this check, "".Split('#') would yield one empty element that the
			// loop skips, and dispatch would return true for a response that carried nothing.
			if (data.Length == 0) {
				onError(ERROR_REASON.RESPONSE_EMPTY);
				return false;
			}
			// Records are separated by '#'. For example, "12;AAAA#40;BBBB#" splits into "12;AAAA",
			// "40;BBBB" and a trailing empty string, and the empty string is dropped by the check
			// below.
			string[] recv_list = data.Split(new char[] { '#' });

			// Each record is handled on its own. A bad record is reported and the loop moves on,
			// while a false from recvPrepare or from a handler returns at once and leaves every
			// later record in recv_list untouched.
			foreach (string one_recv_data in recv_list) {
				// Skips the empty pieces left by a leading, trailing or doubled '#', so "#5;X##"
				// is treated as one record rather than as several malformed ones.
				if (one_recv_data.Length == 0) {
					continue;
				}

				// A record is the function number and the Base64 payload joined by ';'. Standard
				// Base64 text never contains ';', so a well-formed record splits into exactly two
				// parts.
				string[] recv_data = one_recv_data.Split(new char[] { ';' });
				// Any other count is rejected: "7" gives one part and "7;A;B" gives three. The
				// record is reported and skipped, and the rest of the batch is still processed, so
				// the call can still end with true.
				if (recv_data.Length != 2) {
					onError(ERROR_REASON.RESPONSE_MALFORMED);
					continue;
				}

				int func_no;
				// int.Parse with the current culture accepts surrounding whitespace and a leading
				// sign, so " 12" and "-3" both parse; letters, an empty number field or a value
				// outside the Int32 range throw and land in the catch below.
				try {
					func_no = int.Parse(recv_data[0]);
				} catch (Exception) {
					onError(ERROR_REASON.RESPONSE_MALFORMED);
					continue;
				}

				// The payload is decoded before the number is checked against the switch, so a
				// record with an unknown function number still goes through decoding, the second
				// debug hook and recvPrepare before the default case reports it.
				string recv_msg = Base64Encoder.Decode(recv_data[1]);
				
				// The second debug hook gets the parsed number and the decoded text, and only for
				// records that passed both framing checks.
				onDebugRecv2(func_no, recv_msg);

				// recvPrepare sees every framed record before its handler runs, including numbers
				// the switch does not know. Returning false drops this record and all the records
				// after it, and dispatch then returns false.
				if (recvPrepare(func_no, recv_msg) == false) {
					// 中止フラグ
					return false;
				}
				
				// Every case has the same shape: parse the JSON text into the wire-side RecvParam
				// type, copy each field through a GameDeserializer pop_ helper into the
				// CJsonRecvParam type, pass that to the recv_ method, and stop the batch with
				// false if the method says so. A break only leaves the switch, so the foreach
				// continues with the next record.
				switch(func_no) {
				// Error notification from the server. Only result is carried across, so the
				// handler must work out what went wrong from that one value; a false from it keeps
				// every later record in this response from being dispatched.
				case (int)FUNCTIONS.ERROR_NOTIFY:
				{
					// in_results is only a source of field values; the handler never receives it
					// and sees only the converted out_results built next to it.
					RecvParamErrorNotify in_results = CJSONDataManager.parseJSONData<RecvParamErrorNotify>(recv_msg);
					CJsonRecvParamErrorNotify out_results = new CJsonRecvParamErrorNotify();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					// This return leaves dispatch itself, not just the switch, so a handler that
					// refuses an error notification prevents the remaining records from being
					// examined at all.
					if (recv_error_notify(out_results) == false) {
						return false;
					}
					break;
				}
				// Error message reply: the result value plus a list of message texts, each
				// converted on its own before the handler is called.
				case (int)FUNCTIONS.GET_ERROR_MESSAGE_R:
				{
					RecvParamGetErrorMessageR in_results = CJSONDataManager.parseJSONData<RecvParamGetErrorMessageR>(recv_msg);
					CJsonRecvParamGetErrorMessageR out_results = new CJsonRecvParamGetErrorMessageR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}

					// text_list
					{
						// The lambda maps one element of text_list to its converted form. Each
						// element is a string passed to pop_string with 256, the same second
						// argument that every string field in this method uses.
						out_results.text_list = GameDeserializer.pop_array(in_results.text_list, (string obj) => {
							return GameDeserializer.pop_string(obj, 256);
						});
					}
					
					if (recv_get_error_message_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Ping reply. Its server_utc field is textual here, unlike SERVER_UTC_R where the
				// field of the same name is numeric, so the two handlers receive different types
				// under one field name.
				case (int)FUNCTIONS.PING_R:
				{
					RecvParamPingR in_results = CJSONDataManager.parseJSONData<RecvParamPingR>(recv_msg);
					CJsonRecvParamPingR out_results = new CJsonRecvParamPingR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}

					// server_utc
					{
						// server_utc goes through pop_string with 256, the same call used for the
						// other text fields in this method.
						out_results.server_utc = GameDeserializer.pop_string(in_results.server_utc, 256);
					}
					
					if (recv_ping_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Server time reply carrying the result value and a numeric server_utc.
				case (int)FUNCTIONS.SERVER_UTC_R:
				{
					RecvParamServerUtcR in_results = CJSONDataManager.parseJSONData<RecvParamServerUtcR>(recv_msg);
					CJsonRecvParamServerUtcR out_results = new CJsonRecvParamServerUtcR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}

					// server_utc
					{
						// Here server_utc is numeric and passes through pop_uint32, unlike the
						// textual server_utc in the PING_R case above.
						out_results.server_utc = GameDeserializer.pop_uint32(in_results.server_utc);
					}
					
					if (recv_server_utc_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Client log acknowledgement; result is the only value forwarded, so nothing else
				// from the payload reaches recv_client_log_r.
				case (int)FUNCTIONS.CLIENT_LOG_R:
				{
					RecvParamClientLogR in_results = CJSONDataManager.parseJSONData<RecvParamClientLogR>(recv_msg);
					CJsonRecvParamClientLogR out_results = new CJsonRecvParamClientLogR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_client_log_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Temporary credential reply: the result value plus an oauth_token string, both
				// copied before the handler runs, so the handler always receives both fields
				// together.
				case (int)FUNCTIONS.REQUEST_TEMPORARY_CREDENTIAL_R:
				{
					RecvParamRequestTemporaryCredentialR in_results = CJSONDataManager.parseJSONData<RecvParamRequestTemporaryCredentialR>(recv_msg);
					CJsonRecvParamRequestTemporaryCredentialR out_results = new CJsonRecvParamRequestTemporaryCredentialR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}

					// oauth_token
					{
						// The token string is converted with the same 256 argument as every other
						// string field in this method.
						out_results.oauth_token = GameDeserializer.pop_string(in_results.oauth_token, 256);
					}
					
					if (recv_request_temporary_credential_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Token credential reply: the result value plus a session_id string handed to the
				// handler in one object.
				case (int)FUNCTIONS.REQUEST_TOKEN_CREDENTIAL_R:
				{
					RecvParamRequestTokenCredentialR in_results = CJSONDataManager.parseJSONData<RecvParamRequestTokenCredentialR>(recv_msg);
					CJsonRecvParamRequestTokenCredentialR out_results = new CJsonRecvParamRequestTokenCredentialR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}

					// session_id
					{
						// session_id uses the same pop_string call with 256 as oauth_token in the
						// case above.
						out_results.session_id = GameDeserializer.pop_string(in_results.session_id, 256);
					}
					
					if (recv_request_token_credential_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Session creation reply; only result is forwarded, so any session data must come
				// from other records.
				case (int)FUNCTIONS.SESSION_CREATE_R:
				{
					RecvParamSessionCreateR in_results = CJSONDataManager.parseJSONData<RecvParamSessionCreateR>(recv_msg);
					CJsonRecvParamSessionCreateR out_results = new CJsonRecvParamSessionCreateR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_session_create_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Android version reply. It has no result field at all; version is the only value
				// and is textual.
				case (int)FUNCTIONS.GET_ANDROID_VERSION_R:
				{
					RecvParamGetAndroidVersionR in_results = CJSONDataManager.parseJSONData<RecvParamGetAndroidVersionR>(recv_msg);
					CJsonRecvParamGetAndroidVersionR out_results = new CJsonRecvParamGetAndroidVersionR();

					// version
					{
						// The Android version is kept as a string through pop_string, while
						// GET_SOUND_VERSION_R below treats its version as a number.
						out_results.version = GameDeserializer.pop_string(in_results.version, 256);
					}
					
					if (recv_get_android_version_r(out_results) == false) {
						return false;
					}
					break;
				}
				// iOS version reply with the same single textual version field as the Android case
				// above, parsed into its own JSON type.
				case (int)FUNCTIONS.GET_IOS_VERSION_R:
				{
					RecvParamGetIosVersionR in_results = CJSONDataManager.parseJSONData<RecvParamGetIosVersionR>(recv_msg);
					CJsonRecvParamGetIosVersionR out_results = new CJsonRecvParamGetIosVersionR();

					// version
					{
						out_results.version = GameDeserializer.pop_string(in_results.version, 256);
					}
					
					if (recv_get_ios_version_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Sound version reply. Unlike the two platform version cases, version here is
				// numeric.
				case (int)FUNCTIONS.GET_SOUND_VERSION_R:
				{
					RecvParamGetSoundVersionR in_results = CJSONDataManager.parseJSONData<RecvParamGetSoundVersionR>(recv_msg);
					CJsonRecvParamGetSoundVersionR out_results = new CJsonRecvParamGetSoundVersionR();

					// version
					{
						// The sound version goes through pop_uint32, so the handler gets a number
						// rather than the string the platform version handlers get.
						out_results.version = GameDeserializer.pop_uint32(in_results.version);
					}
					
					if (recv_get_sound_version_r(out_results) == false) {
						return false;
					}
					break;
				}
				// User creation reply carrying only the result value.
				case (int)FUNCTIONS.USER_CREATE_R:
				{
					RecvParamUserCreateR in_results = CJSONDataManager.parseJSONData<RecvParamUserCreateR>(recv_msg);
					CJsonRecvParamUserCreateR out_results = new CJsonRecvParamUserCreateR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_user_create_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Login reply carrying only result; identity data for the session arrives in
				// separate records such as LOGIN_INFO_R and USER_INFO_R, which are dispatched in
				// the order they appear.
				case (int)FUNCTIONS.LOGIN_R:
				{
					RecvParamLoginR in_results = CJSONDataManager.parseJSONData<RecvParamLoginR>(recv_msg);
					CJsonRecvParamLoginR out_results = new CJsonRecvParamLoginR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_login_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Login info record with one numeric native_user_id and no result field.
				case (int)FUNCTIONS.LOGIN_INFO_R:
				{
					RecvParamLoginInfoR in_results = CJSONDataManager.parseJSONData<RecvParamLoginInfoR>(recv_msg);
					CJsonRecvParamLoginInfoR out_results = new CJsonRecvParamLoginInfoR();

					// native_user_id
					{
						out_results.native_user_id = GameDeserializer.pop_uint32(in_results.native_user_id);
					}
					
					if (recv_login_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// User info record. The whole nested user_info object is converted by one
				// pop_user_info call, the same converter the LOAD_USER_R case uses.
				case (int)FUNCTIONS.USER_INFO_R:
				{
					RecvParamUserInfoR in_results = CJSONDataManager.parseJSONData<RecvParamUserInfoR>(recv_msg);
					CJsonRecvParamUserInfoR out_results = new CJsonRecvParamUserInfoR();

					// user_info
					{
						// A single object, not an array, so no element lambda is involved here.
						out_results.user_info = GameDeserializer.pop_user_info(in_results.user_info);
					}
					
					if (recv_user_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Login check reply carrying only the result value.
				case (int)FUNCTIONS.LOGIN_CHECK_R:
				{
					RecvParamLoginCheckR in_results = CJSONDataManager.parseJSONData<RecvParamLoginCheckR>(recv_msg);
					CJsonRecvParamLoginCheckR out_results = new CJsonRecvParamLoginCheckR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_login_check_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Reply to the one-time variant of the login check, again with result as its only
				// field.
				case (int)FUNCTIONS.LOGIN_CHECK_ONCE_R:
				{
					RecvParamLoginCheckOnceR in_results = CJSONDataManager.parseJSONData<RecvParamLoginCheckOnceR>(recv_msg);
					CJsonRecvParamLoginCheckOnceR out_results = new CJsonRecvParamLoginCheckOnceR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_login_check_once_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Cheat command reply; only result reaches the handler.
				case (int)FUNCTIONS.CHEAT_COMMAND_R:
				{
					RecvParamCheatCommandR in_results = CJSONDataManager.parseJSONData<RecvParamCheatCommandR>(recv_msg);
					CJsonRecvParamCheatCommandR out_results = new CJsonRecvParamCheatCommandR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_cheat_command_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Device info acknowledgement carrying only result.
				case (int)FUNCTIONS.DEVICE_INFO_R:
				{
					RecvParamDeviceInfoR in_results = CJSONDataManager.parseJSONData<RecvParamDeviceInfoR>(recv_msg);
					CJsonRecvParamDeviceInfoR out_results = new CJsonRecvParamDeviceInfoR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_device_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Load reply with only result. The loaded data itself arrives as the separate
				// LOAD_ records handled in the cases that follow.
				case (int)FUNCTIONS.LOAD_R:
				{
					RecvParamLoadR in_results = CJSONDataManager.parseJSONData<RecvParamLoadR>(recv_msg);
					CJsonRecvParamLoadR out_results = new CJsonRecvParamLoadR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_load_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Loaded unit list. Each JsonUnitInfo element is converted by pop_unit_info, the
				// same converter UNIT_INSERT_R and GACHA_RESULT_R use, so all three handlers
				// receive elements of the same converted shape.
				case (int)FUNCTIONS.LOAD_UNIT_R:
				{
					RecvParamLoadUnitR in_results = CJSONDataManager.parseJSONData<RecvParamLoadUnitR>(recv_msg);
					CJsonRecvParamLoadUnitR out_results = new CJsonRecvParamLoadUnitR();

					// unit_info
					{
						// The lambda converts one JsonUnitInfo element; an empty array gives the
						// handler an empty converted list rather than stopping the record.
						out_results.unit_info = GameDeserializer.pop_array(in_results.unit_info, (JsonUnitInfo obj) => {
							return GameDeserializer.pop_unit_info(obj);
						});
					}
					
					if (recv_load_unit_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Loaded unit book: a plain list of numeric unit ids with no result field.
				case (int)FUNCTIONS.LOAD_UNIT_BOOK_R:
				{
					RecvParamLoadUnitBookR in_results = CJSONDataManager.parseJSONData<RecvParamLoadUnitBookR>(recv_msg);
					CJsonRecvParamLoadUnitBookR out_results = new CJsonRecvParamLoadUnitBookR();

					// unit_id
					{
						// Elements are uint values already, but each one still passes through
						// pop_uint32 so this list is converted the same way as UNIT_BOOK_INSERT_R.
						out_results.unit_id = GameDeserializer.pop_array(in_results.unit_id, (uint obj) => {
							return GameDeserializer.pop_uint32(obj);
						});
					}
					
					if (recv_load_unit_book_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Loaded item list. Elements are converted by pop_item_info, the converter also
				// used by ITEM_INSERT_R.
				case (int)FUNCTIONS.LOAD_ITEM_R:
				{
					RecvParamLoadItemR in_results = CJSONDataManager.parseJSONData<RecvParamLoadItemR>(recv_msg);
					CJsonRecvParamLoadItemR out_results = new CJsonRecvParamLoadItemR();

					// item_info
					{
						out_results.item_info = GameDeserializer.pop_array(in_results.item_info, (JsonItemInfo obj) => {
							return GameDeserializer.pop_item_info(obj);
						});
					}
					
					if (recv_load_item_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Loaded quest list. The array form of pop_quest_info is used here, while
				// QUEST_OCCUR_R and QUEST_INFO_UPDATE_R pass a single quest object to the same
				// converter.
				case (int)FUNCTIONS.LOAD_QUEST_R:
				{
					RecvParamLoadQuestR in_results = CJSONDataManager.parseJSONData<RecvParamLoadQuestR>(recv_msg);
					CJsonRecvParamLoadQuestR out_results = new CJsonRecvParamLoadQuestR();

					// quest_info
					{
						out_results.quest_info = GameDeserializer.pop_array(in_results.quest_info, (JsonQuestInfo obj) => {
							return GameDeserializer.pop_quest_info(obj);
						});
					}
					
					if (recv_load_quest_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Loaded quest star count, a single number forwarded as star_amount.
				case (int)FUNCTIONS.LOAD_QUEST_STAR_R:
				{
					RecvParamLoadQuestStarR in_results = CJSONDataManager.parseJSONData<RecvParamLoadQuestStarR>(recv_msg);
					CJsonRecvParamLoadQuestStarR out_results = new CJsonRecvParamLoadQuestStarR();

					// star_amount
					{
						out_results.star_amount = GameDeserializer.pop_uint32(in_results.star_amount);
					}
					
					if (recv_load_quest_star_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Battle state flag, copied through pop_uint8 as is_battle.
				case (int)FUNCTIONS.LOAD_BATTLE_R:
				{
					RecvParamLoadBattleR in_results = CJSONDataManager.parseJSONData<RecvParamLoadBattleR>(recv_msg);
					CJsonRecvParamLoadBattleR out_results = new CJsonRecvParamLoadBattleR();

					// is_battle
					{
						// is_battle is an 8-bit value rather than a bool, so the handler has to
						// interpret the number itself.
						out_results.is_battle = GameDeserializer.pop_uint8(in_results.is_battle);
					}
					
					if (recv_load_battle_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Loaded present list, converted element by element with pop_present_info, which
				// PRESENT_INSERT_R and PRESENT_LIST_R use as well.
				case (int)FUNCTIONS.LOAD_PRESENT_R:
				{
					RecvParamLoadPresentR in_results = CJSONDataManager.parseJSONData<RecvParamLoadPresentR>(recv_msg);
					CJsonRecvParamLoadPresentR out_results = new CJsonRecvParamLoadPresentR();

					// present_info
					{
						out_results.present_info = GameDeserializer.pop_array(in_results.present_info, (JsonPresentInfo obj) => {
							return GameDeserializer.pop_present_info(obj);
						});
					}
					
					if (recv_load_present_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Loaded player record. A single player_info object is converted by
				// pop_player_info, the same converter PLAYER_INFO_R uses.
				case (int)FUNCTIONS.LOAD_PLAYER_R:
				{
					RecvParamLoadPlayerR in_results = CJSONDataManager.parseJSONData<RecvParamLoadPlayerR>(recv_msg);
					CJsonRecvParamLoadPlayerR out_results = new CJsonRecvParamLoadPlayerR();

					// player_info
					{
						out_results.player_info = GameDeserializer.pop_player_info(in_results.player_info);
					}
					
					if (recv_load_player_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Loaded team list; each JsonTeamInfo element goes through pop_team_info.
				case (int)FUNCTIONS.LOAD_TEAM_R:
				{
					RecvParamLoadTeamR in_results = CJSONDataManager.parseJSONData<RecvParamLoadTeamR>(recv_msg);
					CJsonRecvParamLoadTeamR out_results = new CJsonRecvParamLoadTeamR();

					// team_info
					{
						out_results.team_info = GameDeserializer.pop_array(in_results.team_info, (JsonTeamInfo obj) => {
							return GameDeserializer.pop_team_info(obj);
						});
					}
					
					if (recv_load_team_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Loaded friend list. Elements use pop_friend_info, shared with FRIEND_INSERT_R
				// and FRIEND_LIST_R.
				case (int)FUNCTIONS.LOAD_FRIEND_R:
				{
					RecvParamLoadFriendR in_results = CJSONDataManager.parseJSONData<RecvParamLoadFriendR>(recv_msg);
					CJsonRecvParamLoadFriendR out_results = new CJsonRecvParamLoadFriendR();

					// friend_info
					{
						out_results.friend_info = GameDeserializer.pop_array(in_results.friend_info, (JsonFriendInfo obj) => {
							return GameDeserializer.pop_friend_info(obj);
						});
					}
					
					if (recv_load_friend_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Loaded user record. It has the same single user_info object and converter as
				// USER_INFO_R.
				case (int)FUNCTIONS.LOAD_USER_R:
				{
					RecvParamLoadUserR in_results = CJSONDataManager.parseJSONData<RecvParamLoadUserR>(recv_msg);
					CJsonRecvParamLoadUserR out_results = new CJsonRecvParamLoadUserR();

					// user_info
					{
						out_results.user_info = GameDeserializer.pop_user_info(in_results.user_info);
					}
					
					if (recv_load_user_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Loaded mission list. The array form of pop_mission_info, while MISSION_OCCUR_R
				// converts a single mission object.
				case (int)FUNCTIONS.LOAD_MISSION_R:
				{
					RecvParamLoadMissionR in_results = CJSONDataManager.parseJSONData<RecvParamLoadMissionR>(recv_msg);
					CJsonRecvParamLoadMissionR out_results = new CJsonRecvParamLoadMissionR();

					// mission_info
					{
						out_results.mission_info = GameDeserializer.pop_array(in_results.mission_info, (JsonMissionInfo obj) => {
							return GameDeserializer.pop_mission_info(obj);
						});
					}
					
					if (recv_load_mission_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Loaded game event list; elements use pop_game_event_info, also used by
				// GAME_EVENT_LIST_R.
				case (int)FUNCTIONS.LOAD_GAME_EVENT_R:
				{
					RecvParamLoadGameEventR in_results = CJSONDataManager.parseJSONData<RecvParamLoadGameEventR>(recv_msg);
					CJsonRecvParamLoadGameEventR out_results = new CJsonRecvParamLoadGameEventR();

					// game_event_info
					{
						out_results.game_event_info = GameDeserializer.pop_array(in_results.game_event_info, (JsonGameEventInfo obj) => {
							return GameDeserializer.pop_game_event_info(obj);
						});
					}
					
					if (recv_load_game_event_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Units added to the player, as an array of the same JsonUnitInfo elements that
				// LOAD_UNIT_R carries.
				case (int)FUNCTIONS.UNIT_INSERT_R:
				{
					RecvParamUnitInsertR in_results = CJSONDataManager.parseJSONData<RecvParamUnitInsertR>(recv_msg);
					CJsonRecvParamUnitInsertR out_results = new CJsonRecvParamUnitInsertR();

					// unit_info
					{
						out_results.unit_info = GameDeserializer.pop_array(in_results.unit_info, (JsonUnitInfo obj) => {
							return GameDeserializer.pop_unit_info(obj);
						});
					}
					
					if (recv_unit_insert_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Units removed, identified only by their 64-bit unique ids.
				case (int)FUNCTIONS.UNIT_REMOVE_R:
				{
					RecvParamUnitRemoveR in_results = CJSONDataManager.parseJSONData<RecvParamUnitRemoveR>(recv_msg);
					CJsonRecvParamUnitRemoveR out_results = new CJsonRecvParamUnitRemoveR();

					// unit_uniqid
					{
						// Each id arrives as a string in the JSON model and is handed whole to
						// pop_uint64. Ids above 2^53, which a double-based JSON number cannot hold
						// exactly, can therefore still reach the converter in full.
						out_results.unit_uniqid = GameDeserializer.pop_array(in_results.unit_uniqid, (string obj) => {
							return GameDeserializer.pop_uint64(obj);
						});
					}
					
					if (recv_unit_remove_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Unit id change: the unit's 64-bit unique id together with its new numeric
				// unit_id, converted in that order.
				case (int)FUNCTIONS.UNIT_ID_UPDATE_R:
				{
					RecvParamUnitIdUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamUnitIdUpdateR>(recv_msg);
					CJsonRecvParamUnitIdUpdateR out_results = new CJsonRecvParamUnitIdUpdateR();

					// unit_uniqid
					{
						out_results.unit_uniqid = GameDeserializer.pop_uint64(in_results.unit_uniqid);
					}

					// unit_id
					{
						out_results.unit_id = GameDeserializer.pop_uint32(in_results.unit_id);
					}
					
					if (recv_unit_id_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Unit level change: the unique id together with the new level as a uint32.
				case (int)FUNCTIONS.UNIT_LEVEL_UPDATE_R:
				{
					RecvParamUnitLevelUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamUnitLevelUpdateR>(recv_msg);
					CJsonRecvParamUnitLevelUpdateR out_results = new CJsonRecvParamUnitLevelUpdateR();

					// unit_uniqid
					{
						out_results.unit_uniqid = GameDeserializer.pop_uint64(in_results.unit_uniqid);
					}

					// level
					{
						out_results.level = GameDeserializer.pop_uint32(in_results.level);
					}
					
					if (recv_unit_level_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Unit experience change: the unique id together with a floating-point exp value.
				case (int)FUNCTIONS.UNIT_EXP_UPDATE_R:
				{
					RecvParamUnitExpUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamUnitExpUpdateR>(recv_msg);
					CJsonRecvParamUnitExpUpdateR out_results = new CJsonRecvParamUnitExpUpdateR();

					// unit_uniqid
					{
						out_results.unit_uniqid = GameDeserializer.pop_uint64(in_results.unit_uniqid);
					}

					// exp
					{
						// exp goes through pop_double, not pop_uint32, so fractional experience
						// reaches the handler as sent.
						out_results.exp = GameDeserializer.pop_double(in_results.exp);
					}
					
					if (recv_unit_exp_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Unit evolve count change: the unique id together with a uint32 count.
				case (int)FUNCTIONS.UNIT_EVOLVE_COUNT_UPDATE_R:
				{
					RecvParamUnitEvolveCountUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamUnitEvolveCountUpdateR>(recv_msg);
					CJsonRecvParamUnitEvolveCountUpdateR out_results = new CJsonRecvParamUnitEvolveCountUpdateR();

					// unit_uniqid
					{
						out_results.unit_uniqid = GameDeserializer.pop_uint64(in_results.unit_uniqid);
					}

					// evolve_count
					{
						out_results.evolve_count = GameDeserializer.pop_uint32(in_results.evolve_count);
					}
					
					if (recv_unit_evolve_count_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Unit special level change. It uses the same unique id and uint32 level pair as
				// UNIT_LEVEL_UPDATE_R but its own handler, so the two levels are reported
				// separately.
				case (int)FUNCTIONS.UNIT_SPECIAL_LEVEL_UPDATE_R:
				{
					RecvParamUnitSpecialLevelUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamUnitSpecialLevelUpdateR>(recv_msg);
					CJsonRecvParamUnitSpecialLevelUpdateR out_results = new CJsonRecvParamUnitSpecialLevelUpdateR();

					// unit_uniqid
					{
						out_results.unit_uniqid = GameDeserializer.pop_uint64(in_results.unit_uniqid);
					}

					// level
					{
						out_results.level = GameDeserializer.pop_uint32(in_results.level);
					}
					
					if (recv_unit_special_level_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Unit lock change reply; only result reaches the handler, with no unit id in this
				// record.
				case (int)FUNCTIONS.UNIT_LOCKED_UPDATE_R:
				{
					RecvParamUnitLockedUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamUnitLockedUpdateR>(recv_msg);
					CJsonRecvParamUnitLockedUpdateR out_results = new CJsonRecvParamUnitLockedUpdateR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_unit_locked_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Unit equip reply with only result; the per-slot detail arrives in
				// UNIT_EQUIP_SLOT_UPDATE_R.
				case (int)FUNCTIONS.UNIT_EQUIP_UPDATE_R:
				{
					RecvParamUnitEquipUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamUnitEquipUpdateR>(recv_msg);
					CJsonRecvParamUnitEquipUpdateR out_results = new CJsonRecvParamUnitEquipUpdateR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_unit_equip_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Equipment slots of one unit: the unique id plus an array of slot entries.
				case (int)FUNCTIONS.UNIT_EQUIP_SLOT_UPDATE_R:
				{
					RecvParamUnitEquipSlotUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamUnitEquipSlotUpdateR>(recv_msg);
					CJsonRecvParamUnitEquipSlotUpdateR out_results = new CJsonRecvParamUnitEquipSlotUpdateR();

					// unit_uniqid
					{
						out_results.unit_uniqid = GameDeserializer.pop_uint64(in_results.unit_uniqid);
					}

					// equip
					{
						// Each JsonEquipSlotInfo element is converted by pop_equip_slot_info, and
						// the converted list replaces the raw array in out_results.
						out_results.equip = GameDeserializer.pop_array(in_results.equip, (JsonEquipSlotInfo obj) => {
							return GameDeserializer.pop_equip_slot_info(obj);
						});
					}
					
					if (recv_unit_equip_slot_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Unit detail view reply carrying only result.
				case (int)FUNCTIONS.UNIT_VIEW_DETAIL_R:
				{
					RecvParamUnitViewDetailR in_results = CJSONDataManager.parseJSONData<RecvParamUnitViewDetailR>(recv_msg);
					CJsonRecvParamUnitViewDetailR out_results = new CJsonRecvParamUnitViewDetailR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_unit_view_detail_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Strength combine reply with only result; the outcome type comes separately in
				// UNIT_COMBINE_STRENGTH_SUCCESS_TYPE_R.
				case (int)FUNCTIONS.UNIT_COMBINE_STRENGTH_R:
				{
					RecvParamUnitCombineStrengthR in_results = CJSONDataManager.parseJSONData<RecvParamUnitCombineStrengthR>(recv_msg);
					CJsonRecvParamUnitCombineStrengthR out_results = new CJsonRecvParamUnitCombineStrengthR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_unit_combine_strength_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Success type of a strength combine. It has no result field; success_type is its
				// only value.
				case (int)FUNCTIONS.UNIT_COMBINE_STRENGTH_SUCCESS_TYPE_R:
				{
					RecvParamUnitCombineStrengthSuccessTypeR in_results = CJSONDataManager.parseJSONData<RecvParamUnitCombineStrengthSuccessTypeR>(recv_msg);
					CJsonRecvParamUnitCombineStrengthSuccessTypeR out_results = new CJsonRecvParamUnitCombineStrengthSuccessTypeR();
				
					// success_type
					{
						// success_type goes through pop_enum, the same helper used for result
						// values, so the handler receives it in the same converted form as result.
						out_results.success_type = GameDeserializer.pop_enum(in_results.success_type);
					}
					
					if (recv_unit_combine_strength_success_type_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Evolve combine reply carrying only result.
				case (int)FUNCTIONS.UNIT_COMBINE_EVOLVE_R:
				{
					RecvParamUnitCombineEvolveR in_results = CJSONDataManager.parseJSONData<RecvParamUnitCombineEvolveR>(recv_msg);
					CJsonRecvParamUnitCombineEvolveR out_results = new CJsonRecvParamUnitCombineEvolveR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_unit_combine_evolve_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Unit sale reply; only result is copied.
				case (int)FUNCTIONS.UNIT_SELL_R:
				{
					RecvParamUnitSellR in_results = CJSONDataManager.parseJSONData<RecvParamUnitSellR>(recv_msg);
					CJsonRecvParamUnitSellR out_results = new CJsonRecvParamUnitSellR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_unit_sell_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Unit book additions: a list of numeric unit ids, converted element by element
				// like LOAD_UNIT_BOOK_R.
				case (int)FUNCTIONS.UNIT_BOOK_INSERT_R:
				{
					RecvParamUnitBookInsertR in_results = CJSONDataManager.parseJSONData<RecvParamUnitBookInsertR>(recv_msg);
					CJsonRecvParamUnitBookInsertR out_results = new CJsonRecvParamUnitBookInsertR();

					// unit_id
					{
						out_results.unit_id = GameDeserializer.pop_array(in_results.unit_id, (uint obj) => {
							return GameDeserializer.pop_uint32(obj);
						});
					}
					
					if (recv_unit_book_insert_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Quest check reply carrying only result.
				case (int)FUNCTIONS.QUEST_CHECK_R:
				{
					RecvParamQuestCheckR in_results = CJSONDataManager.parseJSONData<RecvParamQuestCheckR>(recv_msg);
					CJsonRecvParamQuestCheckR out_results = new CJsonRecvParamQuestCheckR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_quest_check_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Quest obtain ratios: player_exp and money_free, both floating point, copied in
				// that order.
				case (int)FUNCTIONS.QUEST_OBTAIN_RATIO_R:
				{
					RecvParamQuestObtainRatioR in_results = CJSONDataManager.parseJSONData<RecvParamQuestObtainRatioR>(recv_msg);
					CJsonRecvParamQuestObtainRatioR out_results = new CJsonRecvParamQuestObtainRatioR();

					// player_exp
					{
						out_results.player_exp = GameDeserializer.pop_double(in_results.player_exp);
					}

					// money_free
					{
						out_results.money_free = GameDeserializer.pop_double(in_results.money_free);
					}
					
					if (recv_quest_obtain_ratio_r(out_results) == false) {
						return false;
					}
					break;
				}
				// A single quest object that has appeared, converted by pop_quest_info without any
				// array wrapping.
				case (int)FUNCTIONS.QUEST_OCCUR_R:
				{
					RecvParamQuestOccurR in_results = CJSONDataManager.parseJSONData<RecvParamQuestOccurR>(recv_msg);
					CJsonRecvParamQuestOccurR out_results = new CJsonRecvParamQuestOccurR();

					// quest_info
					{
						out_results.quest_info = GameDeserializer.pop_quest_info(in_results.quest_info);
					}
					
					if (recv_quest_occur_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Quest receive reply; only result is forwarded.
				case (int)FUNCTIONS.QUEST_RECEIVE_R:
				{
					RecvParamQuestReceiveR in_results = CJSONDataManager.parseJSONData<RecvParamQuestReceiveR>(recv_msg);
					CJsonRecvParamQuestReceiveR out_results = new CJsonRecvParamQuestReceiveR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_quest_receive_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Quest retire reply; only result is forwarded.
				case (int)FUNCTIONS.QUEST_RETIRE_R:
				{
					RecvParamQuestRetireR in_results = CJSONDataManager.parseJSONData<RecvParamQuestRetireR>(recv_msg);
					CJsonRecvParamQuestRetireR out_results = new CJsonRecvParamQuestRetireR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_quest_retire_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Quest clear reply with only result; detailed results come in
				// QUEST_RESULT_INFO_R.
				case (int)FUNCTIONS.QUEST_CLEAR_R:
				{
					RecvParamQuestClearR in_results = CJSONDataManager.parseJSONData<RecvParamQuestClearR>(recv_msg);
					CJsonRecvParamQuestClearR out_results = new CJsonRecvParamQuestClearR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_quest_clear_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Quest continue reply carrying only result.
				case (int)FUNCTIONS.QUEST_CONTINUE_R:
				{
					RecvParamQuestContinueR in_results = CJSONDataManager.parseJSONData<RecvParamQuestContinueR>(recv_msg);
					CJsonRecvParamQuestContinueR out_results = new CJsonRecvParamQuestContinueR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_quest_continue_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Quest status change: a numeric quest_id and a status value.
				case (int)FUNCTIONS.QUEST_STATUS_UPDATE_R:
				{
					RecvParamQuestStatusUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamQuestStatusUpdateR>(recv_msg);
					CJsonRecvParamQuestStatusUpdateR out_results = new CJsonRecvParamQuestStatusUpdateR();

					// quest_id
					{
						out_results.quest_id = GameDeserializer.pop_uint32(in_results.quest_id);
					}

					// status
					{
						// status goes through pop_enum like result, so quest and mission status
						// records use the same conversion.
						out_results.status = GameDeserializer.pop_enum(in_results.status);
					}
					
					if (recv_quest_status_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Quest removal identified by a single numeric quest_id, unlike the array-of-ids
				// remove records for units, items and presents.
				case (int)FUNCTIONS.QUEST_REMOVE_R:
				{
					RecvParamQuestRemoveR in_results = CJSONDataManager.parseJSONData<RecvParamQuestRemoveR>(recv_msg);
					CJsonRecvParamQuestRemoveR out_results = new CJsonRecvParamQuestRemoveR();

					// quest_id
					{
						out_results.quest_id = GameDeserializer.pop_uint32(in_results.quest_id);
					}
					
					if (recv_quest_remove_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Updated quest data as one quest object, converted by the same pop_quest_info
				// used for QUEST_OCCUR_R.
				case (int)FUNCTIONS.QUEST_INFO_UPDATE_R:
				{
					RecvParamQuestInfoUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamQuestInfoUpdateR>(recv_msg);
					CJsonRecvParamQuestInfoUpdateR out_results = new CJsonRecvParamQuestInfoUpdateR();

					// quest_info
					{
						out_results.quest_info = GameDeserializer.pop_quest_info(in_results.quest_info);
					}
					
					if (recv_quest_info_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// New quest star total as one uint32, the same field shape as LOAD_QUEST_STAR_R.
				case (int)FUNCTIONS.QUEST_STAR_AMOUNT_UPDATE_R:
				{
					RecvParamQuestStarAmountUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamQuestStarAmountUpdateR>(recv_msg);
					CJsonRecvParamQuestStarAmountUpdateR out_results = new CJsonRecvParamQuestStarAmountUpdateR();

					// star_amount
					{
						out_results.star_amount = GameDeserializer.pop_uint32(in_results.star_amount);
					}
					
					if (recv_quest_star_amount_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Quest result data as one nested object, converted by pop_quest_result_info.
				case (int)FUNCTIONS.QUEST_RESULT_INFO_R:
				{
					RecvParamQuestResultInfoR in_results = CJSONDataManager.parseJSONData<RecvParamQuestResultInfoR>(recv_msg);
					CJsonRecvParamQuestResultInfoR out_results = new CJsonRecvParamQuestResultInfoR();

					// result_info
					{
						out_results.result_info = GameDeserializer.pop_quest_result_info(in_results.result_info);
					}
					
					if (recv_quest_result_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Rental unit data for a quest as one object converted by pop_rental_unit_info
				// rather than by the regular pop_unit_info.
				case (int)FUNCTIONS.QUEST_RENTAL_UNIT_INFO_R:
				{
					RecvParamQuestRentalUnitInfoR in_results = CJSONDataManager.parseJSONData<RecvParamQuestRentalUnitInfoR>(recv_msg);
					CJsonRecvParamQuestRentalUnitInfoR out_results = new CJsonRecvParamQuestRentalUnitInfoR();

					// unit_info
					{
						out_results.unit_info = GameDeserializer.pop_rental_unit_info(in_results.unit_info);
					}
					
					if (recv_quest_rental_unit_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Quest ranking request reply; only result is forwarded, and the entries follow in
				// QUEST_RANKING_GET_INFO_R.
				case (int)FUNCTIONS.QUEST_RANKING_GET_R:
				{
					RecvParamQuestRankingGetR in_results = CJSONDataManager.parseJSONData<RecvParamQuestRankingGetR>(recv_msg);
					CJsonRecvParamQuestRankingGetR out_results = new CJsonRecvParamQuestRankingGetR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_quest_ranking_get_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Quest ranking entries. Elements use pop_quest_ranking_info, the same converter
				// as the friend ranking list.
				case (int)FUNCTIONS.QUEST_RANKING_GET_INFO_R:
				{
					RecvParamQuestRankingGetInfoR in_results = CJSONDataManager.parseJSONData<RecvParamQuestRankingGetInfoR>(recv_msg);
					CJsonRecvParamQuestRankingGetInfoR out_results = new CJsonRecvParamQuestRankingGetInfoR();

					// ranking_info
					{
						out_results.ranking_info = GameDeserializer.pop_array(in_results.ranking_info, (JsonQuestRankingInfo obj) => {
							return GameDeserializer.pop_quest_ranking_info(obj);
						});
					}
					
					if (recv_quest_ranking_get_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Friend ranking request reply carrying only result.
				case (int)FUNCTIONS.QUEST_FRIEND_RANKING_GET_R:
				{
					RecvParamQuestFriendRankingGetR in_results = CJSONDataManager.parseJSONData<RecvParamQuestFriendRankingGetR>(recv_msg);
					CJsonRecvParamQuestFriendRankingGetR out_results = new CJsonRecvParamQuestFriendRankingGetR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_quest_friend_ranking_get_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Friend ranking entries. They have the same JsonQuestRankingInfo element type as
				// QUEST_RANKING_GET_INFO_R but go to their own handler.
				case (int)FUNCTIONS.QUEST_FRIEND_RANKING_GET_INFO_R:
				{
					RecvParamQuestFriendRankingGetInfoR in_results = CJSONDataManager.parseJSONData<RecvParamQuestFriendRankingGetInfoR>(recv_msg);
					CJsonRecvParamQuestFriendRankingGetInfoR out_results = new CJsonRecvParamQuestFriendRankingGetInfoR();

					// ranking_info
					{
						out_results.ranking_info = GameDeserializer.pop_array(in_results.ranking_info, (JsonQuestRankingInfo obj) => {
							return GameDeserializer.pop_quest_ranking_info(obj);
						});
					}
					
					if (recv_quest_friend_ranking_get_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Player creation reply; only result is forwarded.
				case (int)FUNCTIONS.PLAYER_INSERT_R:
				{
					RecvParamPlayerInsertR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerInsertR>(recv_msg);
					CJsonRecvParamPlayerInsertR out_results = new CJsonRecvParamPlayerInsertR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_player_insert_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Player record as one player_info object, converted by the same pop_player_info
				// as LOAD_PLAYER_R.
				case (int)FUNCTIONS.PLAYER_INFO_R:
				{
					RecvParamPlayerInfoR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerInfoR>(recv_msg);
					CJsonRecvParamPlayerInfoR out_results = new CJsonRecvParamPlayerInfoR();

					// player_info
					{
						out_results.player_info = GameDeserializer.pop_player_info(in_results.player_info);
					}
					
					if (recv_player_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Player name change reply carrying only result.
				case (int)FUNCTIONS.PLAYER_NAME_UPDATE_R:
				{
					RecvParamPlayerNameUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerNameUpdateR>(recv_msg);
					CJsonRecvParamPlayerNameUpdateR out_results = new CJsonRecvParamPlayerNameUpdateR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_player_name_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Player name check reply carrying only result.
				case (int)FUNCTIONS.PLAYER_NAME_CHECK_R:
				{
					RecvParamPlayerNameCheckR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerNameCheckR>(recv_msg);
					CJsonRecvParamPlayerNameCheckR out_results = new CJsonRecvParamPlayerNameCheckR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_player_name_check_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Player level change as a single uint32.
				case (int)FUNCTIONS.PLAYER_LEVEL_UPDATE_R:
				{
					RecvParamPlayerLevelUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerLevelUpdateR>(recv_msg);
					CJsonRecvParamPlayerLevelUpdateR out_results = new CJsonRecvParamPlayerLevelUpdateR();

					// level
					{
						out_results.level = GameDeserializer.pop_uint32(in_results.level);
					}
					
					if (recv_player_level_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Player experience change as a floating-point value, matching the double used for
				// unit experience.
				case (int)FUNCTIONS.PLAYER_EXP_UPDATE_R:
				{
					RecvParamPlayerExpUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerExpUpdateR>(recv_msg);
					CJsonRecvParamPlayerExpUpdateR out_results = new CJsonRecvParamPlayerExpUpdateR();

					// exp
					{
						out_results.exp = GameDeserializer.pop_double(in_results.exp);
					}
					
					if (recv_player_exp_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Player stamina change as a single uint32.
				case (int)FUNCTIONS.PLAYER_STAMINA_UPDATE_R:
				{
					RecvParamPlayerStaminaUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerStaminaUpdateR>(recv_msg);
					CJsonRecvParamPlayerStaminaUpdateR out_results = new CJsonRecvParamPlayerStaminaUpdateR();

					// stamina
					{
						out_results.stamina = GameDeserializer.pop_uint32(in_results.stamina);
					}
					
					if (recv_player_stamina_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Stamina update time as a uint32 update_time; the raid point and magic point time
				// records below use the same field name and type.
				case (int)FUNCTIONS.PLAYER_STAMINA_UPDATE_TIME_UPDATE_R:
				{
					RecvParamPlayerStaminaUpdateTimeUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerStaminaUpdateTimeUpdateR>(recv_msg);
					CJsonRecvParamPlayerStaminaUpdateTimeUpdateR out_results = new CJsonRecvParamPlayerStaminaUpdateTimeUpdateR();

					// update_time
					{
						out_results.update_time = GameDeserializer.pop_uint32(in_results.update_time);
					}
					
					if (recv_player_stamina_update_time_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Player cost value as a single uint32.
				case (int)FUNCTIONS.PLAYER_COST_UPDATE_R:
				{
					RecvParamPlayerCostUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerCostUpdateR>(recv_msg);
					CJsonRecvParamPlayerCostUpdateR out_results = new CJsonRecvParamPlayerCostUpdateR();

					// cost
					{
						out_results.cost = GameDeserializer.pop_uint32(in_results.cost);
					}
					
					if (recv_player_cost_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Friend limit change as a single uint32.
				case (int)FUNCTIONS.PLAYER_MAX_FRIEND_UPDATE_R:
				{
					RecvParamPlayerMaxFriendUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerMaxFriendUpdateR>(recv_msg);
					CJsonRecvParamPlayerMaxFriendUpdateR out_results = new CJsonRecvParamPlayerMaxFriendUpdateR();

					// max_friend
					{
						out_results.max_friend = GameDeserializer.pop_uint32(in_results.max_friend);
					}
					
					if (recv_player_max_friend_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Money change: a money_type value and a uint32 amount, so one handler serves
				// every money kind.
				case (int)FUNCTIONS.PLAYER_MONEY_UPDATE_R:
				{
					RecvParamPlayerMoneyUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerMoneyUpdateR>(recv_msg);
					CJsonRecvParamPlayerMoneyUpdateR out_results = new CJsonRecvParamPlayerMoneyUpdateR();

					// money_type
					{
						out_results.money_type = GameDeserializer.pop_enum(in_results.money_type);
					}

					// amount
					{
						out_results.amount = GameDeserializer.pop_uint32(in_results.amount);
					}
					
					if (recv_player_money_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Point change: a point_type value and a uint32 amount, the same pairing as the
				// money record.
				case (int)FUNCTIONS.PLAYER_POINT_UPDATE_R:
				{
					RecvParamPlayerPointUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerPointUpdateR>(recv_msg);
					CJsonRecvParamPlayerPointUpdateR out_results = new CJsonRecvParamPlayerPointUpdateR();

					// point_type
					{
						out_results.point_type = GameDeserializer.pop_enum(in_results.point_type);
					}

					// amount
					{
						out_results.amount = GameDeserializer.pop_uint32(in_results.amount);
					}
					
					if (recv_player_point_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Unit capacity change as a single uint32.
				case (int)FUNCTIONS.PLAYER_MAX_UNIT_UPDATE_R:
				{
					RecvParamPlayerMaxUnitUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerMaxUnitUpdateR>(recv_msg);
					CJsonRecvParamPlayerMaxUnitUpdateR out_results = new CJsonRecvParamPlayerMaxUnitUpdateR();

					// max_unit
					{
						out_results.max_unit = GameDeserializer.pop_uint32(in_results.max_unit);
					}
					
					if (recv_player_max_unit_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Item capacity change as a single uint32.
				case (int)FUNCTIONS.PLAYER_MAX_ITEM_UPDATE_R:
				{
					RecvParamPlayerMaxItemUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerMaxItemUpdateR>(recv_msg);
					CJsonRecvParamPlayerMaxItemUpdateR out_results = new CJsonRecvParamPlayerMaxItemUpdateR();

					// max_item
					{
						out_results.max_item = GameDeserializer.pop_uint32(in_results.max_item);
					}
					
					if (recv_player_max_item_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// guild_union value as a single uint32.
				case (int)FUNCTIONS.PLAYER_GUILD_UNION_UPDATE_R:
				{
					RecvParamPlayerGuildUnionUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerGuildUnionUpdateR>(recv_msg);
					CJsonRecvParamPlayerGuildUnionUpdateR out_results = new CJsonRecvParamPlayerGuildUnionUpdateR();

					// guild_union
					{
						out_results.guild_union = GameDeserializer.pop_uint32(in_results.guild_union);
					}
					
					if (recv_player_guild_union_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Player flag change: a uint32 flag_id and an 8-bit value.
				case (int)FUNCTIONS.PLAYER_FLAG_UPDATE_R:
				{
					RecvParamPlayerFlagUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerFlagUpdateR>(recv_msg);
					CJsonRecvParamPlayerFlagUpdateR out_results = new CJsonRecvParamPlayerFlagUpdateR();

					// flag_id
					{
						out_results.flag_id = GameDeserializer.pop_uint32(in_results.flag_id);
					}

					// value
					{
						// value goes through pop_uint8, so each flag carries one byte-sized number
						// rather than a bool.
						out_results.value = GameDeserializer.pop_uint8(in_results.value);
					}
					
					if (recv_player_flag_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Main team index as a uint32.
				case (int)FUNCTIONS.PLAYER_MAIN_TEAM_IDX_UPDATE_R:
				{
					RecvParamPlayerMainTeamIdxUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerMainTeamIdxUpdateR>(recv_msg);
					CJsonRecvParamPlayerMainTeamIdxUpdateR out_results = new CJsonRecvParamPlayerMainTeamIdxUpdateR();

					// team_idx
					{
						out_results.team_idx = GameDeserializer.pop_uint32(in_results.team_idx);
					}
					
					if (recv_player_main_team_idx_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Raid point change as a single uint32.
				case (int)FUNCTIONS.PLAYER_RAID_POINT_UPDATE_R:
				{
					RecvParamPlayerRaidPointUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerRaidPointUpdateR>(recv_msg);
					CJsonRecvParamPlayerRaidPointUpdateR out_results = new CJsonRecvParamPlayerRaidPointUpdateR();

					// raid_point
					{
						out_results.raid_point = GameDeserializer.pop_uint32(in_results.raid_point);
					}
					
					if (recv_player_raid_point_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Raid point update time, the same uint32 update_time shape as the stamina time
				// record.
				case (int)FUNCTIONS.PLAYER_RAID_POINT_UPDATE_TIME_UPDATE_R:
				{
					RecvParamPlayerRaidPointUpdateTimeUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerRaidPointUpdateTimeUpdateR>(recv_msg);
					CJsonRecvParamPlayerRaidPointUpdateTimeUpdateR out_results = new CJsonRecvParamPlayerRaidPointUpdateTimeUpdateR();

					// update_time
					{
						out_results.update_time = GameDeserializer.pop_uint32(in_results.update_time);
					}
					
					if (recv_player_raid_point_update_time_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Rental player request reply carrying only result.
				case (int)FUNCTIONS.PLAYER_GET_RENTAL_R:
				{
					RecvParamPlayerGetRentalR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerGetRentalR>(recv_msg);
					CJsonRecvParamPlayerGetRentalR out_results = new CJsonRecvParamPlayerGetRentalR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_player_get_rental_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Rental player list, with each entry converted by pop_rental_player_info.
				case (int)FUNCTIONS.PLAYER_GET_RENTAL_INFO_R:
				{
					RecvParamPlayerGetRentalInfoR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerGetRentalInfoR>(recv_msg);
					CJsonRecvParamPlayerGetRentalInfoR out_results = new CJsonRecvParamPlayerGetRentalInfoR();

					// rental_player_info
					{
						out_results.rental_player_info = GameDeserializer.pop_array(in_results.rental_player_info, (JsonRentalPlayerInfo obj) => {
							return GameDeserializer.pop_rental_player_info(obj);
						});
					}
					
					if (recv_player_get_rental_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Friends added, using the same JsonFriendInfo elements as LOAD_FRIEND_R.
				case (int)FUNCTIONS.FRIEND_INSERT_R:
				{
					RecvParamFriendInsertR in_results = CJSONDataManager.parseJSONData<RecvParamFriendInsertR>(recv_msg);
					CJsonRecvParamFriendInsertR out_results = new CJsonRecvParamFriendInsertR();

					// friend_info
					{
						out_results.friend_info = GameDeserializer.pop_array(in_results.friend_info, (JsonFriendInfo obj) => {
							return GameDeserializer.pop_friend_info(obj);
						});
					}
					
					if (recv_friend_insert_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Friends removed, identified by 64-bit player ids that arrive as strings and are
				// converted one by one with pop_uint64.
				case (int)FUNCTIONS.FRIEND_REMOVE_R:
				{
					RecvParamFriendRemoveR in_results = CJSONDataManager.parseJSONData<RecvParamFriendRemoveR>(recv_msg);
					CJsonRecvParamFriendRemoveR out_results = new CJsonRecvParamFriendRemoveR();

					// player_uniqid
					{
						out_results.player_uniqid = GameDeserializer.pop_array(in_results.player_uniqid, (string obj) => {
							return GameDeserializer.pop_uint64(obj);
						});
					}
					
					if (recv_friend_remove_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Friend list entries with the same element type and converter as FRIEND_INSERT_R.
				case (int)FUNCTIONS.FRIEND_LIST_R:
				{
					RecvParamFriendListR in_results = CJSONDataManager.parseJSONData<RecvParamFriendListR>(recv_msg);
					CJsonRecvParamFriendListR out_results = new CJsonRecvParamFriendListR();

					// friend_info
					{
						out_results.friend_info = GameDeserializer.pop_array(in_results.friend_info, (JsonFriendInfo obj) => {
							return GameDeserializer.pop_friend_info(obj);
						});
					}
					
					if (recv_friend_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Friend list request reply; only result is forwarded, and the entries come in
				// FRIEND_LIST_R.
				case (int)FUNCTIONS.FRIEND_GET_LIST_R:
				{
					RecvParamFriendGetListR in_results = CJSONDataManager.parseJSONData<RecvParamFriendGetListR>(recv_msg);
					CJsonRecvParamFriendGetListR out_results = new CJsonRecvParamFriendGetListR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_friend_get_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Friend receive count request reply carrying only result.
				case (int)FUNCTIONS.FRIEND_GET_RECEIVE_COUNT_R:
				{
					RecvParamFriendGetReceiveCountR in_results = CJSONDataManager.parseJSONData<RecvParamFriendGetReceiveCountR>(recv_msg);
					CJsonRecvParamFriendGetReceiveCountR out_results = new CJsonRecvParamFriendGetReceiveCountR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_friend_get_receive_count_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Friend receive count value as a single uint32.
				case (int)FUNCTIONS.FRIEND_RECEIVE_COUNT_R:
				{
					RecvParamFriendReceiveCountR in_results = CJSONDataManager.parseJSONData<RecvParamFriendReceiveCountR>(recv_msg);
					CJsonRecvParamFriendReceiveCountR out_results = new CJsonRecvParamFriendReceiveCountR();

					// receive_count
					{
						out_results.receive_count = GameDeserializer.pop_uint32(in_results.receive_count);
					}
					
					if (recv_friend_receive_count_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Recommended friend search reply; only result is forwarded.
				case (int)FUNCTIONS.FRIEND_SEARCH_RECOMMEND_R:
				{
					RecvParamFriendSearchRecommendR in_results = CJSONDataManager.parseJSONData<RecvParamFriendSearchRecommendR>(recv_msg);
					CJsonRecvParamFriendSearchRecommendR out_results = new CJsonRecvParamFriendSearchRecommendR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_friend_search_recommend_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Friend search by id reply; only result is forwarded.
				case (int)FUNCTIONS.FRIEND_SEARCH_ID_R:
				{
					RecvParamFriendSearchIdR in_results = CJSONDataManager.parseJSONData<RecvParamFriendSearchIdR>(recv_msg);
					CJsonRecvParamFriendSearchIdR out_results = new CJsonRecvParamFriendSearchIdR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_friend_search_id_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Friend search by name reply; only result is forwarded.
				case (int)FUNCTIONS.FRIEND_SEARCH_NAME_R:
				{
					RecvParamFriendSearchNameR in_results = CJSONDataManager.parseJSONData<RecvParamFriendSearchNameR>(recv_msg);
					CJsonRecvParamFriendSearchNameR out_results = new CJsonRecvParamFriendSearchNameR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_friend_search_name_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Friend request reply carrying only result.
				case (int)FUNCTIONS.FRIEND_REQUEST_R:
				{
					RecvParamFriendRequestR in_results = CJSONDataManager.parseJSONData<RecvParamFriendRequestR>(recv_msg);
					CJsonRecvParamFriendRequestR out_results = new CJsonRecvParamFriendRequestR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_friend_request_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Friend request apply reply carrying only result.
				case (int)FUNCTIONS.FRIEND_REQUEST_APPLY_R:
				{
					RecvParamFriendRequestApplyR in_results = CJSONDataManager.parseJSONData<RecvParamFriendRequestApplyR>(recv_msg);
					CJsonRecvParamFriendRequestApplyR out_results = new CJsonRecvParamFriendRequestApplyR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_friend_request_apply_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Friend request reject reply carrying only result.
				case (int)FUNCTIONS.FRIEND_REQUEST_REJECT_R:
				{
					RecvParamFriendRequestRejectR in_results = CJSONDataManager.parseJSONData<RecvParamFriendRequestRejectR>(recv_msg);
					CJsonRecvParamFriendRequestRejectR out_results = new CJsonRecvParamFriendRequestRejectR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_friend_request_reject_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Friend delete reply carrying only result; the actual removal data arrives as
				// FRIEND_REMOVE_R.
				case (int)FUNCTIONS.FRIEND_DELETE_R:
				{
					RecvParamFriendDeleteR in_results = CJSONDataManager.parseJSONData<RecvParamFriendDeleteR>(recv_msg);
					CJsonRecvParamFriendDeleteR out_results = new CJsonRecvParamFriendDeleteR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_friend_delete_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Friend favorite reply carrying only result.
				case (int)FUNCTIONS.FRIEND_FAVORITE_R:
				{
					RecvParamFriendFavoriteR in_results = CJSONDataManager.parseJSONData<RecvParamFriendFavoriteR>(recv_msg);
					CJsonRecvParamFriendFavoriteR out_results = new CJsonRecvParamFriendFavoriteR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_friend_favorite_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Battle data list, with each JsonBattleInfo element converted by pop_battle_info.
				case (int)FUNCTIONS.BATTLE_INFO_R:
				{
					RecvParamBattleInfoR in_results = CJSONDataManager.parseJSONData<RecvParamBattleInfoR>(recv_msg);
					CJsonRecvParamBattleInfoR out_results = new CJsonRecvParamBattleInfoR();

					// battle_info
					{
						out_results.battle_info = GameDeserializer.pop_array(in_results.battle_info, (JsonBattleInfo obj) => {
							return GameDeserializer.pop_battle_info(obj);
						});
					}
					
					if (recv_battle_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Battle end reply carrying only result.
				case (int)FUNCTIONS.BATTLE_END_R:
				{
					RecvParamBattleEndR in_results = CJSONDataManager.parseJSONData<RecvParamBattleEndR>(recv_msg);
					CJsonRecvParamBattleEndR out_results = new CJsonRecvParamBattleEndR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_battle_end_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Raid boss battle data as one nested object converted by
				// pop_raid_boss_battle_info.
				case (int)FUNCTIONS.RAID_BOSS_BATTLE_INFO_R:
				{
					RecvParamRaidBossBattleInfoR in_results = CJSONDataManager.parseJSONData<RecvParamRaidBossBattleInfoR>(recv_msg);
					CJsonRecvParamRaidBossBattleInfoR out_results = new CJsonRecvParamRaidBossBattleInfoR();

					// raid_boss_battle_info
					{
						out_results.raid_boss_battle_info = GameDeserializer.pop_raid_boss_battle_info(in_results.raid_boss_battle_info);
					}
					
					if (recv_raid_boss_battle_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Items added, using the same JsonItemInfo elements as LOAD_ITEM_R.
				case (int)FUNCTIONS.ITEM_INSERT_R:
				{
					RecvParamItemInsertR in_results = CJSONDataManager.parseJSONData<RecvParamItemInsertR>(recv_msg);
					CJsonRecvParamItemInsertR out_results = new CJsonRecvParamItemInsertR();

					// item_info
					{
						out_results.item_info = GameDeserializer.pop_array(in_results.item_info, (JsonItemInfo obj) => {
							return GameDeserializer.pop_item_info(obj);
						});
					}
					
					if (recv_item_insert_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Items removed, identified by 64-bit ids that arrive as strings, like the unit
				// and present remove records.
				case (int)FUNCTIONS.ITEM_REMOVE_R:
				{
					RecvParamItemRemoveR in_results = CJSONDataManager.parseJSONData<RecvParamItemRemoveR>(recv_msg);
					CJsonRecvParamItemRemoveR out_results = new CJsonRecvParamItemRemoveR();

					// item_uniqid
					{
						out_results.item_uniqid = GameDeserializer.pop_array(in_results.item_uniqid, (string obj) => {
							return GameDeserializer.pop_uint64(obj);
						});
					}
					
					if (recv_item_remove_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Item amount change: a 64-bit item id and a uint32 amount.
				case (int)FUNCTIONS.ITEM_AMOUNT_UPDATE_R:
				{
					RecvParamItemAmountUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamItemAmountUpdateR>(recv_msg);
					CJsonRecvParamItemAmountUpdateR out_results = new CJsonRecvParamItemAmountUpdateR();

					// item_uniqid
					{
						out_results.item_uniqid = GameDeserializer.pop_uint64(in_results.item_uniqid);
					}

					// amount
					{
						out_results.amount = GameDeserializer.pop_uint32(in_results.amount);
					}
					
					if (recv_item_amount_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Item equip flag change: a 64-bit item id and an 8-bit is_equip value.
				case (int)FUNCTIONS.ITEM_IS_EQUIP_UPDATE_R:
				{
					RecvParamItemIsEquipUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamItemIsEquipUpdateR>(recv_msg);
					CJsonRecvParamItemIsEquipUpdateR out_results = new CJsonRecvParamItemIsEquipUpdateR();

					// item_uniqid
					{
						out_results.item_uniqid = GameDeserializer.pop_uint64(in_results.item_uniqid);
					}

					// is_equip
					{
						out_results.is_equip = GameDeserializer.pop_uint8(in_results.is_equip);
					}
					
					if (recv_item_is_equip_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Item owner change: the item's 64-bit id and the 64-bit id of the unit it is now
				// linked to.
				case (int)FUNCTIONS.ITEM_EQUIP_UNIT_UNIQID_UPDATE_R:
				{
					RecvParamItemEquipUnitUniqidUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamItemEquipUnitUniqidUpdateR>(recv_msg);
					CJsonRecvParamItemEquipUnitUniqidUpdateR out_results = new CJsonRecvParamItemEquipUnitUniqidUpdateR();

					// item_uniqid
					{
						out_results.item_uniqid = GameDeserializer.pop_uint64(in_results.item_uniqid);
					}

					// unit_uniqid
					{
						out_results.unit_uniqid = GameDeserializer.pop_uint64(in_results.unit_uniqid);
					}
					
					if (recv_item_equip_unit_uniqid_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Item detail view reply carrying only result.
				case (int)FUNCTIONS.ITEM_VIEW_DETAIL_R:
				{
					RecvParamItemViewDetailR in_results = CJSONDataManager.parseJSONData<RecvParamItemViewDetailR>(recv_msg);
					CJsonRecvParamItemViewDetailR out_results = new CJsonRecvParamItemViewDetailR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_item_view_detail_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Item sale reply carrying only result.
				case (int)FUNCTIONS.ITEM_SELL_R:
				{
					RecvParamItemSellR in_results = CJSONDataManager.parseJSONData<RecvParamItemSellR>(recv_msg);
					CJsonRecvParamItemSellR out_results = new CJsonRecvParamItemSellR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_item_sell_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Item use reply carrying only result.
				case (int)FUNCTIONS.ITEM_USE_R:
				{
					RecvParamItemUseR in_results = CJSONDataManager.parseJSONData<RecvParamItemUseR>(recv_msg);
					CJsonRecvParamItemUseR out_results = new CJsonRecvParamItemUseR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_item_use_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Team update reply; only result is forwarded.
				case (int)FUNCTIONS.TEAM_UPDATE_R:
				{
					RecvParamTeamUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamTeamUpdateR>(recv_msg);
					CJsonRecvParamTeamUpdateR out_results = new CJsonRecvParamTeamUpdateR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_team_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Gacha list request reply; only result is forwarded, and the entries come in
				// GACHA_LIST_R.
				case (int)FUNCTIONS.GACHA_GET_LIST_R:
				{
					RecvParamGachaGetListR in_results = CJSONDataManager.parseJSONData<RecvParamGachaGetListR>(recv_msg);
					CJsonRecvParamGachaGetListR out_results = new CJsonRecvParamGachaGetListR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_gacha_get_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Gacha entries, each converted by pop_gacha_info.
				case (int)FUNCTIONS.GACHA_LIST_R:
				{
					RecvParamGachaListR in_results = CJSONDataManager.parseJSONData<RecvParamGachaListR>(recv_msg);
					CJsonRecvParamGachaListR out_results = new CJsonRecvParamGachaListR();

					// gacha_info
					{
						out_results.gacha_info = GameDeserializer.pop_array(in_results.gacha_info, (JsonGachaInfo obj) => {
							return GameDeserializer.pop_gacha_info(obj);
						});
					}
					
					if (recv_gacha_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Gacha run reply carrying only result; the units obtained come in GACHA_RESULT_R.
				case (int)FUNCTIONS.GACHA_RUN_R:
				{
					RecvParamGachaRunR in_results = CJSONDataManager.parseJSONData<RecvParamGachaRunR>(recv_msg);
					CJsonRecvParamGachaRunR out_results = new CJsonRecvParamGachaRunR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_gacha_run_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Units from a gacha run, using the same JsonUnitInfo elements and pop_unit_info
				// converter as LOAD_UNIT_R.
				case (int)FUNCTIONS.GACHA_RESULT_R:
				{
					RecvParamGachaResultR in_results = CJSONDataManager.parseJSONData<RecvParamGachaResultR>(recv_msg);
					CJsonRecvParamGachaResultR out_results = new CJsonRecvParamGachaResultR();

					// unit_info
					{
						out_results.unit_info = GameDeserializer.pop_array(in_results.unit_info, (JsonUnitInfo obj) => {
							return GameDeserializer.pop_unit_info(obj);
						});
					}
					
					if (recv_gacha_result_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Presents added, using the same JsonPresentInfo elements as LOAD_PRESENT_R.
				case (int)FUNCTIONS.PRESENT_INSERT_R:
				{
					RecvParamPresentInsertR in_results = CJSONDataManager.parseJSONData<RecvParamPresentInsertR>(recv_msg);
					CJsonRecvParamPresentInsertR out_results = new CJsonRecvParamPresentInsertR();

					// present_info
					{
						out_results.present_info = GameDeserializer.pop_array(in_results.present_info, (JsonPresentInfo obj) => {
							return GameDeserializer.pop_present_info(obj);
						});
					}
					
					if (recv_present_insert_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Presents removed, identified by 64-bit ids that arrive as strings and go through
				// pop_uint64 one at a time.
				case (int)FUNCTIONS.PRESENT_REMOVE_R:
				{
					RecvParamPresentRemoveR in_results = CJSONDataManager.parseJSONData<RecvParamPresentRemoveR>(recv_msg);
					CJsonRecvParamPresentRemoveR out_results = new CJsonRecvParamPresentRemoveR();

					// present_uniqid
					{
						out_results.present_uniqid = GameDeserializer.pop_array(in_results.present_uniqid, (string obj) => {
							return GameDeserializer.pop_uint64(obj);
						});
					}
					
					if (recv_present_remove_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Present receive reply carrying only result.
				case (int)FUNCTIONS.PRESENT_RECEIVE_R:
				{
					RecvParamPresentReceiveR in_results = CJSONDataManager.parseJSONData<RecvParamPresentReceiveR>(recv_msg);
					CJsonRecvParamPresentReceiveR out_results = new CJsonRecvParamPresentReceiveR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_present_receive_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Present delete reply carrying only result.
				case (int)FUNCTIONS.PRESENT_DELETE_R:
				{
					RecvParamPresentDeleteR in_results = CJSONDataManager.parseJSONData<RecvParamPresentDeleteR>(recv_msg);
					CJsonRecvParamPresentDeleteR out_results = new CJsonRecvParamPresentDeleteR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_present_delete_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Present read reply carrying only result.
				case (int)FUNCTIONS.PRESENT_READ_R:
				{
					RecvParamPresentReadR in_results = CJSONDataManager.parseJSONData<RecvParamPresentReadR>(recv_msg);
					CJsonRecvParamPresentReadR out_results = new CJsonRecvParamPresentReadR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_present_read_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Present list request reply; only result is forwarded, and the entries come in
				// PRESENT_LIST_R.
				case (int)FUNCTIONS.PRESENT_GET_LIST_R:
				{
					RecvParamPresentGetListR in_results = CJSONDataManager.parseJSONData<RecvParamPresentGetListR>(recv_msg);
					CJsonRecvParamPresentGetListR out_results = new CJsonRecvParamPresentGetListR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_present_get_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Present list entries with the same converter as PRESENT_INSERT_R.
				case (int)FUNCTIONS.PRESENT_LIST_R:
				{
					RecvParamPresentListR in_results = CJSONDataManager.parseJSONData<RecvParamPresentListR>(recv_msg);
					CJsonRecvParamPresentListR out_results = new CJsonRecvParamPresentListR();

					// present_info
					{
						out_results.present_info = GameDeserializer.pop_array(in_results.present_info, (JsonPresentInfo obj) => {
							return GameDeserializer.pop_present_info(obj);
						});
					}
					
					if (recv_present_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Present amount request reply carrying only result.
				case (int)FUNCTIONS.PRESENT_GET_AMOUNT_R:
				{
					RecvParamPresentGetAmountR in_results = CJSONDataManager.parseJSONData<RecvParamPresentGetAmountR>(recv_msg);
					CJsonRecvParamPresentGetAmountR out_results = new CJsonRecvParamPresentGetAmountR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_present_get_amount_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Present amount value as a single uint32.
				case (int)FUNCTIONS.PRESENT_AMOUNT_R:
				{
					RecvParamPresentAmountR in_results = CJSONDataManager.parseJSONData<RecvParamPresentAmountR>(recv_msg);
					CJsonRecvParamPresentAmountR out_results = new CJsonRecvParamPresentAmountR();

					// present_amount
					{
						out_results.present_amount = GameDeserializer.pop_uint32(in_results.present_amount);
					}
					
					if (recv_present_amount_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Shop lineup request reply; only result is forwarded.
				case (int)FUNCTIONS.SHOP_LINEUP_GET_LIST_R:
				{
					RecvParamShopLineupGetListR in_results = CJSONDataManager.parseJSONData<RecvParamShopLineupGetListR>(recv_msg);
					CJsonRecvParamShopLineupGetListR out_results = new CJsonRecvParamShopLineupGetListR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_shop_lineup_get_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Shop lineup entries, each converted by pop_shop_lineup_info.
				case (int)FUNCTIONS.SHOP_LINEUP_LIST_R:
				{
					RecvParamShopLineupListR in_results = CJSONDataManager.parseJSONData<RecvParamShopLineupListR>(recv_msg);
					CJsonRecvParamShopLineupListR out_results = new CJsonRecvParamShopLineupListR();

					// shop_lineup_info
					{
						out_results.shop_lineup_info = GameDeserializer.pop_array(in_results.shop_lineup_info, (JsonShopLineupInfo obj) => {
							return GameDeserializer.pop_shop_lineup_info(obj);
						});
					}
					
					if (recv_shop_lineup_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Shop purchase reply carrying only result.
				case (int)FUNCTIONS.SHOP_BUY_R:
				{
					RecvParamShopBuyR in_results = CJSONDataManager.parseJSONData<RecvParamShopBuyR>(recv_msg);
					CJsonRecvParamShopBuyR out_results = new CJsonRecvParamShopBuyR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_shop_buy_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Item shop lineup request reply; only result is forwarded.
				case (int)FUNCTIONS.ITEM_SHOP_LINEUP_GET_LIST_R:
				{
					RecvParamItemShopLineupGetListR in_results = CJSONDataManager.parseJSONData<RecvParamItemShopLineupGetListR>(recv_msg);
					CJsonRecvParamItemShopLineupGetListR out_results = new CJsonRecvParamItemShopLineupGetListR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_item_shop_lineup_get_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Item shop lineup entries, which use their own pop_item_shop_lineup_info
				// converter rather than the shop lineup one.
				case (int)FUNCTIONS.ITEM_SHOP_LINEUP_LIST_R:
				{
					RecvParamItemShopLineupListR in_results = CJSONDataManager.parseJSONData<RecvParamItemShopLineupListR>(recv_msg);
					CJsonRecvParamItemShopLineupListR out_results = new CJsonRecvParamItemShopLineupListR();

					// item_shop_lineup_info
					{
						out_results.item_shop_lineup_info = GameDeserializer.pop_array(in_results.item_shop_lineup_info, (JsonItemShopLineupInfo obj) => {
							return GameDeserializer.pop_item_shop_lineup_info(obj);
						});
					}
					
					if (recv_item_shop_lineup_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Item shop purchase reply carrying only result.
				case (int)FUNCTIONS.ITEM_SHOP_BUY_R:
				{
					RecvParamItemShopBuyR in_results = CJSONDataManager.parseJSONData<RecvParamItemShopBuyR>(recv_msg);
					CJsonRecvParamItemShopBuyR out_results = new CJsonRecvParamItemShopBuyR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_item_shop_buy_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Reply to the billing birth year and month submission, carrying only result.
				case (int)FUNCTIONS.BILLING_SEND_BIRTH_YEAR_MONTH_R:
				{
					RecvParamBillingSendBirthYearMonthR in_results = CJSONDataManager.parseJSONData<RecvParamBillingSendBirthYearMonthR>(recv_msg);
					CJsonRecvParamBillingSendBirthYearMonthR out_results = new CJsonRecvParamBillingSendBirthYearMonthR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_billing_send_birth_year_month_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Product info request reply; only result is forwarded, and the entries come in
				// BILLING_PRODUCT_INFO_R.
				case (int)FUNCTIONS.BILLING_GET_PRODUCT_INFO_R:
				{
					RecvParamBillingGetProductInfoR in_results = CJSONDataManager.parseJSONData<RecvParamBillingGetProductInfoR>(recv_msg);
					CJsonRecvParamBillingGetProductInfoR out_results = new CJsonRecvParamBillingGetProductInfoR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_billing_get_product_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Billing product entries, each converted by pop_product_info.
				case (int)FUNCTIONS.BILLING_PRODUCT_INFO_R:
				{
					RecvParamBillingProductInfoR in_results = CJSONDataManager.parseJSONData<RecvParamBillingProductInfoR>(recv_msg);
					CJsonRecvParamBillingProductInfoR out_results = new CJsonRecvParamBillingProductInfoR();

					// product_info
					{
						out_results.product_info = GameDeserializer.pop_array(in_results.product_info, (JsonProductInfo obj) => {
							return GameDeserializer.pop_product_info(obj);
						});
					}
					
					if (recv_billing_product_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Transaction id request reply; only result is forwarded, and the id itself comes
				// in BILLING_TRANS_ID_R.
				case (int)FUNCTIONS.BILLING_GET_TRANS_ID_R:
				{
					RecvParamBillingGetTransIdR in_results = CJSONDataManager.parseJSONData<RecvParamBillingGetTransIdR>(recv_msg);
					CJsonRecvParamBillingGetTransIdR out_results = new CJsonRecvParamBillingGetTransIdR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_billing_get_trans_id_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Billing transaction id as a single uint32.
				case (int)FUNCTIONS.BILLING_TRANS_ID_R:
				{
					RecvParamBillingTransIdR in_results = CJSONDataManager.parseJSONData<RecvParamBillingTransIdR>(recv_msg);
					CJsonRecvParamBillingTransIdR out_results = new CJsonRecvParamBillingTransIdR();

					// billing_trans_id
					{
						out_results.billing_trans_id = GameDeserializer.pop_uint32(in_results.billing_trans_id);
					}
					
					if (recv_billing_trans_id_r(out_results) == false) {
						return false;
					}
					break;
				}
				// iOS deposit reply carrying only result.
				case (int)FUNCTIONS.BILLING_DEPOSIT_IOS_R:
				{
					RecvParamBillingDepositIosR in_results = CJSONDataManager.parseJSONData<RecvParamBillingDepositIosR>(recv_msg);
					CJsonRecvParamBillingDepositIosR out_results = new CJsonRecvParamBillingDepositIosR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_billing_deposit_ios_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Android deposit reply carrying only result.
				case (int)FUNCTIONS.BILLING_DEPOSIT_ANDROID_R:
				{
					RecvParamBillingDepositAndroidR in_results = CJSONDataManager.parseJSONData<RecvParamBillingDepositAndroidR>(recv_msg);
					CJsonRecvParamBillingDepositAndroidR out_results = new CJsonRecvParamBillingDepositAndroidR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_billing_deposit_android_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Monthly charge request reply; only result is forwarded, and the amount comes in
				// BILLING_CHARGE_MONEY_THIS_MONTH_INFO_R.
				case (int)FUNCTIONS.BILLING_GET_CHARGE_MONEY_THIS_MONTH_R:
				{
					RecvParamBillingGetChargeMoneyThisMonthR in_results = CJSONDataManager.parseJSONData<RecvParamBillingGetChargeMoneyThisMonthR>(recv_msg);
					CJsonRecvParamBillingGetChargeMoneyThisMonthR out_results = new CJsonRecvParamBillingGetChargeMoneyThisMonthR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_billing_get_charge_money_this_month_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Amount charged this month as a single uint32.
				case (int)FUNCTIONS.BILLING_CHARGE_MONEY_THIS_MONTH_INFO_R:
				{
					RecvParamBillingChargeMoneyThisMonthInfoR in_results = CJSONDataManager.parseJSONData<RecvParamBillingChargeMoneyThisMonthInfoR>(recv_msg);
					CJsonRecvParamBillingChargeMoneyThisMonthInfoR out_results = new CJsonRecvParamBillingChargeMoneyThisMonthInfoR();

					// charge_money_this_month
					{
						out_results.charge_money_this_month = GameDeserializer.pop_uint32(in_results.charge_money_this_month);
					}
					
					if (recv_billing_charge_money_this_month_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Point details request reply carrying only result.
				case (int)FUNCTIONS.BILLING_GET_POINT_DETAILS_R:
				{
					RecvParamBillingGetPointDetailsR in_results = CJSONDataManager.parseJSONData<RecvParamBillingGetPointDetailsR>(recv_msg);
					CJsonRecvParamBillingGetPointDetailsR out_results = new CJsonRecvParamBillingGetPointDetailsR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_billing_get_point_details_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Point details as one nested object converted by pop_point_details_info.
				case (int)FUNCTIONS.BILLING_POINT_DETAILS_INFO_R:
				{
					RecvParamBillingPointDetailsInfoR in_results = CJSONDataManager.parseJSONData<RecvParamBillingPointDetailsInfoR>(recv_msg);
					CJsonRecvParamBillingPointDetailsInfoR out_results = new CJsonRecvParamBillingPointDetailsInfoR();

					// point_details_info
					{
						out_results.point_details_info = GameDeserializer.pop_point_details_info(in_results.point_details_info);
					}
					
					if (recv_billing_point_details_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Billing step reply carrying only result.
				case (int)FUNCTIONS.BILLING_STEP_R:
				{
					RecvParamBillingStepR in_results = CJSONDataManager.parseJSONData<RecvParamBillingStepR>(recv_msg);
					CJsonRecvParamBillingStepR out_results = new CJsonRecvParamBillingStepR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_billing_step_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Reply for the third deposit variant on Android, carrying only result like the
				// other two deposit cases.
				case (int)FUNCTIONS.BILLING_DEPOSIT_ANDROID_AMAZON_R:
				{
					RecvParamBillingDepositAndroidAmazonR in_results = CJSONDataManager.parseJSONData<RecvParamBillingDepositAndroidAmazonR>(recv_msg);
					CJsonRecvParamBillingDepositAndroidAmazonR out_results = new CJsonRecvParamBillingDepositAndroidAmazonR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_billing_deposit_android_amazon_r(out_results) == false) {
						return false;
					}
					break;
				}
				// A single mission object that has appeared, converted by the same
				// pop_mission_info as the LOAD_MISSION_R elements.
				case (int)FUNCTIONS.MISSION_OCCUR_R:
				{
					RecvParamMissionOccurR in_results = CJSONDataManager.parseJSONData<RecvParamMissionOccurR>(recv_msg);
					CJsonRecvParamMissionOccurR out_results = new CJsonRecvParamMissionOccurR();

					// mission_info
					{
						out_results.mission_info = GameDeserializer.pop_mission_info(in_results.mission_info);
					}
					
					if (recv_mission_occur_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Mission removal by a single numeric mission_id.
				case (int)FUNCTIONS.MISSION_REMOVE_R:
				{
					RecvParamMissionRemoveR in_results = CJSONDataManager.parseJSONData<RecvParamMissionRemoveR>(recv_msg);
					CJsonRecvParamMissionRemoveR out_results = new CJsonRecvParamMissionRemoveR();

					// mission_id
					{
						out_results.mission_id = GameDeserializer.pop_uint32(in_results.mission_id);
					}
					
					if (recv_mission_remove_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Mission status change: a uint32 mission_id and a status passed through pop_enum,
				// the same pairing as the quest status record.
				case (int)FUNCTIONS.MISSION_UPDATE_STATUS_R:
				{
					RecvParamMissionUpdateStatusR in_results = CJSONDataManager.parseJSONData<RecvParamMissionUpdateStatusR>(recv_msg);
					CJsonRecvParamMissionUpdateStatusR out_results = new CJsonRecvParamMissionUpdateStatusR();

					// mission_id
					{
						out_results.mission_id = GameDeserializer.pop_uint32(in_results.mission_id);
					}

					// status
					{
						out_results.status = GameDeserializer.pop_enum(in_results.status);
					}
					
					if (recv_mission_update_status_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Mission progress change: a uint32 mission_id and a uint32 progress_count.
				case (int)FUNCTIONS.MISSION_UPDATE_PROGRESS_COUNT_R:
				{
					RecvParamMissionUpdateProgressCountR in_results = CJSONDataManager.parseJSONData<RecvParamMissionUpdateProgressCountR>(recv_msg);
					CJsonRecvParamMissionUpdateProgressCountR out_results = new CJsonRecvParamMissionUpdateProgressCountR();

					// mission_id
					{
						out_results.mission_id = GameDeserializer.pop_uint32(in_results.mission_id);
					}

					// progress_count
					{
						out_results.progress_count = GameDeserializer.pop_uint32(in_results.progress_count);
					}
					
					if (recv_mission_update_progress_count_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Mission check reply carrying only result.
				case (int)FUNCTIONS.MISSION_CHECK_R:
				{
					RecvParamMissionCheckR in_results = CJSONDataManager.parseJSONData<RecvParamMissionCheckR>(recv_msg);
					CJsonRecvParamMissionCheckR out_results = new CJsonRecvParamMissionCheckR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_mission_check_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Event banner request reply; only result is forwarded.
				case (int)FUNCTIONS.EVENT_BANNER_GET_LIST_R:
				{
					RecvParamEventBannerGetListR in_results = CJSONDataManager.parseJSONData<RecvParamEventBannerGetListR>(recv_msg);
					CJsonRecvParamEventBannerGetListR out_results = new CJsonRecvParamEventBannerGetListR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_event_banner_get_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Event banner entries, each converted by pop_event_banner_info.
				case (int)FUNCTIONS.EVENT_BANNER_LIST_R:
				{
					RecvParamEventBannerListR in_results = CJSONDataManager.parseJSONData<RecvParamEventBannerListR>(recv_msg);
					CJsonRecvParamEventBannerListR out_results = new CJsonRecvParamEventBannerListR();

					// event_banner_info
					{
						out_results.event_banner_info = GameDeserializer.pop_array(in_results.event_banner_info, (JsonEventBannerInfo obj) => {
							return GameDeserializer.pop_event_banner_info(obj);
						});
					}
					
					if (recv_event_banner_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Game event list request reply; only result is forwarded.
				case (int)FUNCTIONS.GAME_EVENT_GET_LIST_R:
				{
					RecvParamGameEventGetListR in_results = CJSONDataManager.parseJSONData<RecvParamGameEventGetListR>(recv_msg);
					CJsonRecvParamGameEventGetListR out_results = new CJsonRecvParamGameEventGetListR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_game_event_get_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Game event entries with the same converter as LOAD_GAME_EVENT_R.
				case (int)FUNCTIONS.GAME_EVENT_LIST_R:
				{
					RecvParamGameEventListR in_results = CJSONDataManager.parseJSONData<RecvParamGameEventListR>(recv_msg);
					CJsonRecvParamGameEventListR out_results = new CJsonRecvParamGameEventListR();

					// game_event_info
					{
						out_results.game_event_info = GameDeserializer.pop_array(in_results.game_event_info, (JsonGameEventInfo obj) => {
							return GameDeserializer.pop_game_event_info(obj);
						});
					}
					
					if (recv_game_event_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Login bonus check reply carrying only result.
				case (int)FUNCTIONS.LOGIN_BONUS_CHECK_R:
				{
					RecvParamLoginBonusCheckR in_results = CJSONDataManager.parseJSONData<RecvParamLoginBonusCheckR>(recv_msg);
					CJsonRecvParamLoginBonusCheckR out_results = new CJsonRecvParamLoginBonusCheckR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_login_bonus_check_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Login bonus data as one nested object converted by pop_login_bonus_info.
				case (int)FUNCTIONS.LOGIN_BONUS_INFO_R:
				{
					RecvParamLoginBonusInfoR in_results = CJSONDataManager.parseJSONData<RecvParamLoginBonusInfoR>(recv_msg);
					CJsonRecvParamLoginBonusInfoR out_results = new CJsonRecvParamLoginBonusInfoR();

					// login_bonus_info
					{
						out_results.login_bonus_info = GameDeserializer.pop_login_bonus_info(in_results.login_bonus_info);
					}
					
					if (recv_login_bonus_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Login bonus selection reply carrying only result.
				case (int)FUNCTIONS.LOGIN_BONUS_SELECT_R:
				{
					RecvParamLoginBonusSelectR in_results = CJSONDataManager.parseJSONData<RecvParamLoginBonusSelectR>(recv_msg);
					CJsonRecvParamLoginBonusSelectR out_results = new CJsonRecvParamLoginBonusSelectR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_login_bonus_select_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Login bonus content entries, each converted by pop_login_bonus_content_info.
				case (int)FUNCTIONS.LOGIN_BONUS_CONTENT_LIST_R:
				{
					RecvParamLoginBonusContentListR in_results = CJSONDataManager.parseJSONData<RecvParamLoginBonusContentListR>(recv_msg);
					CJsonRecvParamLoginBonusContentListR out_results = new CJsonRecvParamLoginBonusContentListR();

					// content_list
					{
						out_results.content_list = GameDeserializer.pop_array(in_results.content_list, (JsonLoginBonusContentInfo obj) => {
							return GameDeserializer.pop_login_bonus_content_info(obj);
						});
					}
					
					if (recv_login_bonus_content_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Comeback bonus check reply carrying only result.
				case (int)FUNCTIONS.COMEBACK_BONUS_CHECK_R:
				{
					RecvParamComebackBonusCheckR in_results = CJSONDataManager.parseJSONData<RecvParamComebackBonusCheckR>(recv_msg);
					CJsonRecvParamComebackBonusCheckR out_results = new CJsonRecvParamComebackBonusCheckR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_comeback_bonus_check_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Comeback bonus data as one nested object converted by pop_comeback_bonus_info.
				case (int)FUNCTIONS.COMEBACK_BONUS_INFO_R:
				{
					RecvParamComebackBonusInfoR in_results = CJSONDataManager.parseJSONData<RecvParamComebackBonusInfoR>(recv_msg);
					CJsonRecvParamComebackBonusInfoR out_results = new CJsonRecvParamComebackBonusInfoR();

					// comeback_bonus_info
					{
						out_results.comeback_bonus_info = GameDeserializer.pop_comeback_bonus_info(in_results.comeback_bonus_info);
					}
					
					if (recv_comeback_bonus_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Comeback bonus content as one object, not an array, unlike the login bonus
				// content list above.
				case (int)FUNCTIONS.COMEBACK_BONUS_CONTENT_INFO_R:
				{
					RecvParamComebackBonusContentInfoR in_results = CJSONDataManager.parseJSONData<RecvParamComebackBonusContentInfoR>(recv_msg);
					CJsonRecvParamComebackBonusContentInfoR out_results = new CJsonRecvParamComebackBonusContentInfoR();

					// comeback_bonus_content_info
					{
						out_results.comeback_bonus_content_info = GameDeserializer.pop_comeback_bonus_content_info(in_results.comeback_bonus_content_info);
					}
					
					if (recv_comeback_bonus_content_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Daily bonus check reply carrying only result.
				case (int)FUNCTIONS.DAILY_BONUS_CHECK_R:
				{
					RecvParamDailyBonusCheckR in_results = CJSONDataManager.parseJSONData<RecvParamDailyBonusCheckR>(recv_msg);
					CJsonRecvParamDailyBonusCheckR out_results = new CJsonRecvParamDailyBonusCheckR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_daily_bonus_check_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Raid bosses that have appeared, as an array of the same JsonRaidBossInfo
				// elements used by RAID_BOSS_LIST_R.
				case (int)FUNCTIONS.RAID_BOSS_APPEAR_R:
				{
					RecvParamRaidBossAppearR in_results = CJSONDataManager.parseJSONData<RecvParamRaidBossAppearR>(recv_msg);
					CJsonRecvParamRaidBossAppearR out_results = new CJsonRecvParamRaidBossAppearR();

					// raid_boss_info
					{
						out_results.raid_boss_info = GameDeserializer.pop_array(in_results.raid_boss_info, (JsonRaidBossInfo obj) => {
							return GameDeserializer.pop_raid_boss_info(obj);
						});
					}
					
					if (recv_raid_boss_appear_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Raid boss list request reply carrying only result.
				case (int)FUNCTIONS.RAID_BOSS_GET_LIST_R:
				{
					RecvParamRaidBossGetListR in_results = CJSONDataManager.parseJSONData<RecvParamRaidBossGetListR>(recv_msg);
					CJsonRecvParamRaidBossGetListR out_results = new CJsonRecvParamRaidBossGetListR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_raid_boss_get_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Raid boss entries, each converted by pop_raid_boss_info.
				case (int)FUNCTIONS.RAID_BOSS_LIST_R:
				{
					RecvParamRaidBossListR in_results = CJSONDataManager.parseJSONData<RecvParamRaidBossListR>(recv_msg);
					CJsonRecvParamRaidBossListR out_results = new CJsonRecvParamRaidBossListR();

					// raid_boss_info
					{
						out_results.raid_boss_info = GameDeserializer.pop_array(in_results.raid_boss_info, (JsonRaidBossInfo obj) => {
							return GameDeserializer.pop_raid_boss_info(obj);
						});
					}
					
					if (recv_raid_boss_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Single raid boss request reply; only result is forwarded, and the data comes in
				// RAID_BOSS_INFO_R.
				case (int)FUNCTIONS.RAID_BOSS_GET_INFO_R:
				{
					RecvParamRaidBossGetInfoR in_results = CJSONDataManager.parseJSONData<RecvParamRaidBossGetInfoR>(recv_msg);
					CJsonRecvParamRaidBossGetInfoR out_results = new CJsonRecvParamRaidBossGetInfoR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_raid_boss_get_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// One raid boss object, converted by the same pop_raid_boss_info as the list
				// elements.
				case (int)FUNCTIONS.RAID_BOSS_INFO_R:
				{
					RecvParamRaidBossInfoR in_results = CJSONDataManager.parseJSONData<RecvParamRaidBossInfoR>(recv_msg);
					CJsonRecvParamRaidBossInfoR out_results = new CJsonRecvParamRaidBossInfoR();

					// raid_boss_info
					{
						out_results.raid_boss_info = GameDeserializer.pop_raid_boss_info(in_results.raid_boss_info);
					}
					
					if (recv_raid_boss_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Raid boss battle start reply carrying only result.
				case (int)FUNCTIONS.RAID_BOSS_BATTLE_BEGIN_R:
				{
					RecvParamRaidBossBattleBeginR in_results = CJSONDataManager.parseJSONData<RecvParamRaidBossBattleBeginR>(recv_msg);
					CJsonRecvParamRaidBossBattleBeginR out_results = new CJsonRecvParamRaidBossBattleBeginR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_raid_boss_battle_begin_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Raid boss battle end reply carrying only result.
				case (int)FUNCTIONS.RAID_BOSS_BATTLE_END_R:
				{
					RecvParamRaidBossBattleEndR in_results = CJSONDataManager.parseJSONData<RecvParamRaidBossBattleEndR>(recv_msg);
					CJsonRecvParamRaidBossBattleEndR out_results = new CJsonRecvParamRaidBossBattleEndR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_raid_boss_battle_end_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Raid boss reward receive reply carrying only result.
				case (int)FUNCTIONS.RAID_BOSS_REWARD_RECEIVE_R:
				{
					RecvParamRaidBossRewardReceiveR in_results = CJSONDataManager.parseJSONData<RecvParamRaidBossRewardReceiveR>(recv_msg);
					CJsonRecvParamRaidBossRewardReceiveR out_results = new CJsonRecvParamRaidBossRewardReceiveR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_raid_boss_reward_receive_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Raid boss reward entries, each converted by pop_reward_info.
				case (int)FUNCTIONS.RAID_BOSS_REWARD_INFO_R:
				{
					RecvParamRaidBossRewardInfoR in_results = CJSONDataManager.parseJSONData<RecvParamRaidBossRewardInfoR>(recv_msg);
					CJsonRecvParamRaidBossRewardInfoR out_results = new CJsonRecvParamRaidBossRewardInfoR();

					// reward_info
					{
						out_results.reward_info = GameDeserializer.pop_array(in_results.reward_info, (JsonRewardInfo obj) => {
							return GameDeserializer.pop_reward_info(obj);
						});
					}
					
					if (recv_raid_boss_reward_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Raid join list request reply carrying only result.
				case (int)FUNCTIONS.RAID_JOIN_GET_LIST_R:
				{
					RecvParamRaidJoinGetListR in_results = CJSONDataManager.parseJSONData<RecvParamRaidJoinGetListR>(recv_msg);
					CJsonRecvParamRaidJoinGetListR out_results = new CJsonRecvParamRaidJoinGetListR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_raid_join_get_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Raid join entries, each converted by pop_raid_join_info.
				case (int)FUNCTIONS.RAID_JOIN_LIST_R:
				{
					RecvParamRaidJoinListR in_results = CJSONDataManager.parseJSONData<RecvParamRaidJoinListR>(recv_msg);
					CJsonRecvParamRaidJoinListR out_results = new CJsonRecvParamRaidJoinListR();

					// raid_join_info
					{
						out_results.raid_join_info = GameDeserializer.pop_array(in_results.raid_join_info, (JsonRaidJoinInfo obj) => {
							return GameDeserializer.pop_raid_join_info(obj);
						});
					}
					
					if (recv_raid_join_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Raid point recovery reply; only result is forwarded, and the new value arrives
				// as PLAYER_RAID_POINT_UPDATE_R.
				case (int)FUNCTIONS.RAID_POINT_RECOVERY_R:
				{
					RecvParamRaidPointRecoveryR in_results = CJSONDataManager.parseJSONData<RecvParamRaidPointRecoveryR>(recv_msg);
					CJsonRecvParamRaidPointRecoveryR out_results = new CJsonRecvParamRaidPointRecoveryR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_raid_point_recovery_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Event ranking request reply carrying only result.
				case (int)FUNCTIONS.EVENT_RANKING_GET_LIST_R:
				{
					RecvParamEventRankingGetListR in_results = CJSONDataManager.parseJSONData<RecvParamEventRankingGetListR>(recv_msg);
					CJsonRecvParamEventRankingGetListR out_results = new CJsonRecvParamEventRankingGetListR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_event_ranking_get_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Event ranking entries. Elements are JsonRankingInfo converted by
				// pop_ranking_info, a different type from the quest and MPF ranking entries.
				case (int)FUNCTIONS.EVENT_RANKING_LIST_R:
				{
					RecvParamEventRankingListR in_results = CJSONDataManager.parseJSONData<RecvParamEventRankingListR>(recv_msg);
					CJsonRecvParamEventRankingListR out_results = new CJsonRecvParamEventRankingListR();

					// ranking_info
					{
						out_results.ranking_info = GameDeserializer.pop_array(in_results.ranking_info, (JsonRankingInfo obj) => {
							return GameDeserializer.pop_ranking_info(obj);
						});
					}
					
					if (recv_event_ranking_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Event point request reply carrying only result.
				case (int)FUNCTIONS.EVENT_POINT_GET_R:
				{
					RecvParamEventPointGetR in_results = CJSONDataManager.parseJSONData<RecvParamEventPointGetR>(recv_msg);
					CJsonRecvParamEventPointGetR out_results = new CJsonRecvParamEventPointGetR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_event_point_get_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Event point value, converted with pop_double rather than as an integer.
				case (int)FUNCTIONS.EVENT_POINT_R:
				{
					RecvParamEventPointR in_results = CJSONDataManager.parseJSONData<RecvParamEventPointR>(recv_msg);
					CJsonRecvParamEventPointR out_results = new CJsonRecvParamEventPointR();

					// event_point
					{
						out_results.event_point = GameDeserializer.pop_double(in_results.event_point);
					}
					
					if (recv_event_point_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Achievement reward receive info request reply carrying only result.
				case (int)FUNCTIONS.EVENT_ACHIEVEMENT_GET_REWARD_RECEIVE_INFO_R:
				{
					RecvParamEventAchievementGetRewardReceiveInfoR in_results = CJSONDataManager.parseJSONData<RecvParamEventAchievementGetRewardReceiveInfoR>(recv_msg);
					CJsonRecvParamEventAchievementGetRewardReceiveInfoR out_results = new CJsonRecvParamEventAchievementGetRewardReceiveInfoR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_event_achievement_get_reward_receive_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Achievement points already received, as a list of floating-point values.
				case (int)FUNCTIONS.EVENT_ACHIEVEMENT_REWARD_RECEIVE_INFO_R:
				{
					RecvParamEventAchievementRewardReceiveInfoR in_results = CJSONDataManager.parseJSONData<RecvParamEventAchievementRewardReceiveInfoR>(recv_msg);
					CJsonRecvParamEventAchievementRewardReceiveInfoR out_results = new CJsonRecvParamEventAchievementRewardReceiveInfoR();

					// receive_achievement_point
					{
						// Each element is a double already but still passes through pop_double,
						// the same way the uint element lists pass through pop_uint32.
						out_results.receive_achievement_point = GameDeserializer.pop_array(in_results.receive_achievement_point, (double obj) => {
							return GameDeserializer.pop_double(obj);
						});
					}
					
					if (recv_event_achievement_reward_receive_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Achievement reward receive reply carrying only result.
				case (int)FUNCTIONS.EVENT_ACHIEVEMENT_REWARD_RECEIVE_R:
				{
					RecvParamEventAchievementRewardReceiveR in_results = CJSONDataManager.parseJSONData<RecvParamEventAchievementRewardReceiveR>(recv_msg);
					CJsonRecvParamEventAchievementRewardReceiveR out_results = new CJsonRecvParamEventAchievementRewardReceiveR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_event_achievement_reward_receive_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Serial code reward request reply carrying only result.
				case (int)FUNCTIONS.SERIAL_CODE_GET_REWARD_R:
				{
					RecvParamSerialCodeGetRewardR in_results = CJSONDataManager.parseJSONData<RecvParamSerialCodeGetRewardR>(recv_msg);
					CJsonRecvParamSerialCodeGetRewardR out_results = new CJsonRecvParamSerialCodeGetRewardR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_serial_code_get_reward_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Serial code reward as a uint32 item_set_id, the same field shape as
				// INVITE_REWARD_R.
				case (int)FUNCTIONS.SERIAL_CODE_REWARD_R:
				{
					RecvParamSerialCodeRewardR in_results = CJSONDataManager.parseJSONData<RecvParamSerialCodeRewardR>(recv_msg);
					CJsonRecvParamSerialCodeRewardR out_results = new CJsonRecvParamSerialCodeRewardR();

					// item_set_id
					{
						out_results.item_set_id = GameDeserializer.pop_uint32(in_results.item_set_id);
					}
					
					if (recv_serial_code_reward_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Tutorial rental player request reply carrying only result.
				case (int)FUNCTIONS.TUTORIAL_GET_RENTAL_PLAYER_R:
				{
					RecvParamTutorialGetRentalPlayerR in_results = CJSONDataManager.parseJSONData<RecvParamTutorialGetRentalPlayerR>(recv_msg);
					CJsonRecvParamTutorialGetRentalPlayerR out_results = new CJsonRecvParamTutorialGetRentalPlayerR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_tutorial_get_rental_player_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Tutorial rental player entries, converted by pop_player_summary_info rather than
				// by the full pop_player_info.
				case (int)FUNCTIONS.TUTORIAL_GET_RENTAL_PLAYER_INFO_R:
				{
					RecvParamTutorialGetRentalPlayerInfoR in_results = CJSONDataManager.parseJSONData<RecvParamTutorialGetRentalPlayerInfoR>(recv_msg);
					CJsonRecvParamTutorialGetRentalPlayerInfoR out_results = new CJsonRecvParamTutorialGetRentalPlayerInfoR();

					// player_summary_info
					{
						out_results.player_summary_info = GameDeserializer.pop_array(in_results.player_summary_info, (JsonPlayerSummaryInfo obj) => {
							return GameDeserializer.pop_player_summary_info(obj);
						});
					}
					
					if (recv_tutorial_get_rental_player_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Tutorial clear reply carrying only result.
				case (int)FUNCTIONS.TUTORIAL_CLEAR_R:
				{
					RecvParamTutorialClearR in_results = CJSONDataManager.parseJSONData<RecvParamTutorialClearR>(recv_msg);
					CJsonRecvParamTutorialClearR out_results = new CJsonRecvParamTutorialClearR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_tutorial_clear_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Invite reward as a uint32 item_set_id.
				case (int)FUNCTIONS.INVITE_REWARD_R:
				{
					RecvParamInviteRewardR in_results = CJSONDataManager.parseJSONData<RecvParamInviteRewardR>(recv_msg);
					CJsonRecvParamInviteRewardR out_results = new CJsonRecvParamInviteRewardR();

					// item_set_id
					{
						out_results.item_set_id = GameDeserializer.pop_uint32(in_results.item_set_id);
					}
					
					if (recv_invite_reward_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Invite count request reply carrying only result.
				case (int)FUNCTIONS.INVITE_GET_INVITE_COUNT_R:
				{
					RecvParamInviteGetInviteCountR in_results = CJSONDataManager.parseJSONData<RecvParamInviteGetInviteCountR>(recv_msg);
					CJsonRecvParamInviteGetInviteCountR out_results = new CJsonRecvParamInviteGetInviteCountR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_invite_get_invite_count_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Invite count as a single uint32.
				case (int)FUNCTIONS.INVITE_GET_INVITE_COUNT_INFO_R:
				{
					RecvParamInviteGetInviteCountInfoR in_results = CJSONDataManager.parseJSONData<RecvParamInviteGetInviteCountInfoR>(recv_msg);
					CJsonRecvParamInviteGetInviteCountInfoR out_results = new CJsonRecvParamInviteGetInviteCountInfoR();

					// invite_count
					{
						out_results.invite_count = GameDeserializer.pop_uint32(in_results.invite_count);
					}
					
					if (recv_invite_get_invite_count_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Invite code request reply; only result is forwarded, and the code itself comes
				// in INVITE_GET_INVITE_CODE_INFO_R.
				case (int)FUNCTIONS.INVITE_GET_INVITE_CODE_R:
				{
					RecvParamInviteGetInviteCodeR in_results = CJSONDataManager.parseJSONData<RecvParamInviteGetInviteCodeR>(recv_msg);
					CJsonRecvParamInviteGetInviteCodeR out_results = new CJsonRecvParamInviteGetInviteCodeR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_invite_get_invite_code_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Invite code as text, converted with the same pop_string and 256 call as the
				// other string fields.
				case (int)FUNCTIONS.INVITE_GET_INVITE_CODE_INFO_R:
				{
					RecvParamInviteGetInviteCodeInfoR in_results = CJSONDataManager.parseJSONData<RecvParamInviteGetInviteCodeInfoR>(recv_msg);
					CJsonRecvParamInviteGetInviteCodeInfoR out_results = new CJsonRecvParamInviteGetInviteCodeInfoR();

					// invite_code
					{
						out_results.invite_code = GameDeserializer.pop_string(in_results.invite_code, 256);
					}
					
					if (recv_invite_get_invite_code_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Collection shop exchange info request reply carrying only result.
				case (int)FUNCTIONS.COLLECTION_SHOP_GET_EXCHANGE_INFO_R:
				{
					RecvParamCollectionShopGetExchangeInfoR in_results = CJSONDataManager.parseJSONData<RecvParamCollectionShopGetExchangeInfoR>(recv_msg);
					CJsonRecvParamCollectionShopGetExchangeInfoR out_results = new CJsonRecvParamCollectionShopGetExchangeInfoR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_collection_shop_get_exchange_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Collection shop exchange entries, each converted by
				// pop_collection_shop_exchange_info.
				case (int)FUNCTIONS.COLLECTION_SHOP_EXCHANGE_INFO_R:
				{
					RecvParamCollectionShopExchangeInfoR in_results = CJSONDataManager.parseJSONData<RecvParamCollectionShopExchangeInfoR>(recv_msg);
					CJsonRecvParamCollectionShopExchangeInfoR out_results = new CJsonRecvParamCollectionShopExchangeInfoR();

					// collection_shop_exchange_info
					{
						out_results.collection_shop_exchange_info = GameDeserializer.pop_array(in_results.collection_shop_exchange_info, (JsonCollectionShopExchangeInfo obj) => {
							return GameDeserializer.pop_collection_shop_exchange_info(obj);
						});
					}
					
					if (recv_collection_shop_exchange_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Collection shop exchange reply carrying only result.
				case (int)FUNCTIONS.COLLECTION_SHOP_EXCHANGE_ITEM_R:
				{
					RecvParamCollectionShopExchangeItemR in_results = CJSONDataManager.parseJSONData<RecvParamCollectionShopExchangeItemR>(recv_msg);
					CJsonRecvParamCollectionShopExchangeItemR out_results = new CJsonRecvParamCollectionShopExchangeItemR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_collection_shop_exchange_item_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Commission list request reply carrying only result.
				case (int)FUNCTIONS.COMMISSION_GET_LIST_R:
				{
					RecvParamCommissionGetListR in_results = CJSONDataManager.parseJSONData<RecvParamCommissionGetListR>(recv_msg);
					CJsonRecvParamCommissionGetListR out_results = new CJsonRecvParamCommissionGetListR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_commission_get_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Commission entries, each converted by pop_commission_info.
				case (int)FUNCTIONS.COMMISSION_LIST_R:
				{
					RecvParamCommissionListR in_results = CJSONDataManager.parseJSONData<RecvParamCommissionListR>(recv_msg);
					CJsonRecvParamCommissionListR out_results = new CJsonRecvParamCommissionListR();

					// commission_list
					{
						out_results.commission_list = GameDeserializer.pop_array(in_results.commission_list, (JsonCommissionInfo obj) => {
							return GameDeserializer.pop_commission_info(obj);
						});
					}
					
					if (recv_commission_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Commission reward receive reply carrying only result.
				case (int)FUNCTIONS.COMMISSION_REWARD_RECEIVE_R:
				{
					RecvParamCommissionRewardReceiveR in_results = CJSONDataManager.parseJSONData<RecvParamCommissionRewardReceiveR>(recv_msg);
					CJsonRecvParamCommissionRewardReceiveR out_results = new CJsonRecvParamCommissionRewardReceiveR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_commission_reward_receive_r(out_results) == false) {
						return false;
					}
					break;
				}
				// MPF check reply carrying only result.
				case (int)FUNCTIONS.MPF_CHECK_R:
				{
					RecvParamMpfCheckR in_results = CJSONDataManager.parseJSONData<RecvParamMpfCheckR>(recv_msg);
					CJsonRecvParamMpfCheckR out_results = new CJsonRecvParamMpfCheckR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_mpf_check_r(out_results) == false) {
						return false;
					}
					break;
				}
				// MPF state in five flat uint32 fields rather than one nested object. They are
				// copied in declaration order, and the handler receives them all at once.
				case (int)FUNCTIONS.MPF_INFO_R:
				{
					RecvParamMpfInfoR in_results = CJSONDataManager.parseJSONData<RecvParamMpfInfoR>(recv_msg);
					CJsonRecvParamMpfInfoR out_results = new CJsonRecvParamMpfInfoR();

					// event_id
					{
						out_results.event_id = GameDeserializer.pop_uint32(in_results.event_id);
					}

					// current_week_id
					{
						out_results.current_week_id = GameDeserializer.pop_uint32(in_results.current_week_id);
					}

					// last_week_id
					{
						out_results.last_week_id = GameDeserializer.pop_uint32(in_results.last_week_id);
					}

					// magic_point
					{
						out_results.magic_point = GameDeserializer.pop_uint32(in_results.magic_point);
					}

					// magic_point_update_time
					{
						// magic_point_update_time is the same uint32 time shape as the separate
						// PLAYER_MAGIC_POINT_UPDATE_TIME_UPDATE_R record.
						out_results.magic_point_update_time = GameDeserializer.pop_uint32(in_results.magic_point_update_time);
					}
					
					if (recv_mpf_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// MPF week info request reply carrying only result.
				case (int)FUNCTIONS.MPF_GET_WEEK_INFO_R:
				{
					RecvParamMpfGetWeekInfoR in_results = CJSONDataManager.parseJSONData<RecvParamMpfGetWeekInfoR>(recv_msg);
					CJsonRecvParamMpfGetWeekInfoR out_results = new CJsonRecvParamMpfGetWeekInfoR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_mpf_get_week_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// MPF week data as one nested object converted by pop_mpf_week_info.
				case (int)FUNCTIONS.MPF_WEEK_INFO_R:
				{
					RecvParamMpfWeekInfoR in_results = CJSONDataManager.parseJSONData<RecvParamMpfWeekInfoR>(recv_msg);
					CJsonRecvParamMpfWeekInfoR out_results = new CJsonRecvParamMpfWeekInfoR();

					// mpf_week_info
					{
						out_results.mpf_week_info = GameDeserializer.pop_mpf_week_info(in_results.mpf_week_info);
					}
					
					if (recv_mpf_week_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// MPF reward list request reply carrying only result.
				case (int)FUNCTIONS.MPF_REWARD_INFO_GET_LIST_R:
				{
					RecvParamMpfRewardInfoGetListR in_results = CJSONDataManager.parseJSONData<RecvParamMpfRewardInfoGetListR>(recv_msg);
					CJsonRecvParamMpfRewardInfoGetListR out_results = new CJsonRecvParamMpfRewardInfoGetListR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_mpf_reward_info_get_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// MPF reward entries, each converted by pop_mpf_reward_info.
				case (int)FUNCTIONS.MPF_REWARD_INFO_LIST_R:
				{
					RecvParamMpfRewardInfoListR in_results = CJSONDataManager.parseJSONData<RecvParamMpfRewardInfoListR>(recv_msg);
					CJsonRecvParamMpfRewardInfoListR out_results = new CJsonRecvParamMpfRewardInfoListR();

					// mpf_reward_info
					{
						out_results.mpf_reward_info = GameDeserializer.pop_array(in_results.mpf_reward_info, (JsonMpfRewardInfo obj) => {
							return GameDeserializer.pop_mpf_reward_info(obj);
						});
					}
					
					if (recv_mpf_reward_info_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// MPF battle start reply carrying only result.
				case (int)FUNCTIONS.MPF_BATTLE_BEGIN_R:
				{
					RecvParamMpfBattleBeginR in_results = CJSONDataManager.parseJSONData<RecvParamMpfBattleBeginR>(recv_msg);
					CJsonRecvParamMpfBattleBeginR out_results = new CJsonRecvParamMpfBattleBeginR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_mpf_battle_begin_r(out_results) == false) {
						return false;
					}
					break;
				}
				// MPF battle data as one nested object converted by pop_mpf_battle_info.
				case (int)FUNCTIONS.MPF_BATTLE_INFO_R:
				{
					RecvParamMpfBattleInfoR in_results = CJSONDataManager.parseJSONData<RecvParamMpfBattleInfoR>(recv_msg);
					CJsonRecvParamMpfBattleInfoR out_results = new CJsonRecvParamMpfBattleInfoR();

					// mpf_battle_info
					{
						out_results.mpf_battle_info = GameDeserializer.pop_mpf_battle_info(in_results.mpf_battle_info);
					}
					
					if (recv_mpf_battle_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// MPF battle end reply carrying only result; the details come in
				// MPF_BATTLE_RESULT_INFO_R.
				case (int)FUNCTIONS.MPF_BATTLE_END_R:
				{
					RecvParamMpfBattleEndR in_results = CJSONDataManager.parseJSONData<RecvParamMpfBattleEndR>(recv_msg);
					CJsonRecvParamMpfBattleEndR out_results = new CJsonRecvParamMpfBattleEndR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_mpf_battle_end_r(out_results) == false) {
						return false;
					}
					break;
				}
				// MPF battle result as one nested object converted by pop_mpf_battle_result_info.
				case (int)FUNCTIONS.MPF_BATTLE_RESULT_INFO_R:
				{
					RecvParamMpfBattleResultInfoR in_results = CJSONDataManager.parseJSONData<RecvParamMpfBattleResultInfoR>(recv_msg);
					CJsonRecvParamMpfBattleResultInfoR out_results = new CJsonRecvParamMpfBattleResultInfoR();

					// mpf_battle_result_info
					{
						out_results.mpf_battle_result_info = GameDeserializer.pop_mpf_battle_result_info(in_results.mpf_battle_result_info);
					}
					
					if (recv_mpf_battle_result_info_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Magic point recovery reply; only result is forwarded, and the new value arrives
				// as PLAYER_MAGIC_POINT_UPDATE_R.
				case (int)FUNCTIONS.MAGIC_POINT_RECOVERY_R:
				{
					RecvParamMagicPointRecoveryR in_results = CJSONDataManager.parseJSONData<RecvParamMagicPointRecoveryR>(recv_msg);
					CJsonRecvParamMagicPointRecoveryR out_results = new CJsonRecvParamMagicPointRecoveryR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_magic_point_recovery_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Player magic point value as a single uint32, also present in the MPF_INFO_R
				// record.
				case (int)FUNCTIONS.PLAYER_MAGIC_POINT_UPDATE_R:
				{
					RecvParamPlayerMagicPointUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerMagicPointUpdateR>(recv_msg);
					CJsonRecvParamPlayerMagicPointUpdateR out_results = new CJsonRecvParamPlayerMagicPointUpdateR();

					// magic_point
					{
						out_results.magic_point = GameDeserializer.pop_uint32(in_results.magic_point);
					}
					
					if (recv_player_magic_point_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Magic point update time, the same uint32 update_time shape as the stamina and
				// raid point time records.
				case (int)FUNCTIONS.PLAYER_MAGIC_POINT_UPDATE_TIME_UPDATE_R:
				{
					RecvParamPlayerMagicPointUpdateTimeUpdateR in_results = CJSONDataManager.parseJSONData<RecvParamPlayerMagicPointUpdateTimeUpdateR>(recv_msg);
					CJsonRecvParamPlayerMagicPointUpdateTimeUpdateR out_results = new CJsonRecvParamPlayerMagicPointUpdateTimeUpdateR();

					// update_time
					{
						out_results.update_time = GameDeserializer.pop_uint32(in_results.update_time);
					}
					
					if (recv_player_magic_point_update_time_update_r(out_results) == false) {
						return false;
					}
					break;
				}
				// MPF ranking request reply carrying only result.
				case (int)FUNCTIONS.MPF_RANKING_GET_LIST_R:
				{
					RecvParamMpfRankingGetListR in_results = CJSONDataManager.parseJSONData<RecvParamMpfRankingGetListR>(recv_msg);
					CJsonRecvParamMpfRankingGetListR out_results = new CJsonRecvParamMpfRankingGetListR();
				
					// result
					{
						out_results.result = GameDeserializer.pop_enum(in_results.result);
					}
					
					if (recv_mpf_ranking_get_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// MPF ranking entries, which use their own JsonMpfRankingInfo type and
				// pop_mpf_ranking_info converter.
				case (int)FUNCTIONS.MPF_RANKING_LIST_R:
				{
					RecvParamMpfRankingListR in_results = CJSONDataManager.parseJSONData<RecvParamMpfRankingListR>(recv_msg);
					CJsonRecvParamMpfRankingListR out_results = new CJsonRecvParamMpfRankingListR();

					// ranking_info
					{
						out_results.ranking_info = GameDeserializer.pop_array(in_results.ranking_info, (JsonMpfRankingInfo obj) => {
							return GameDeserializer.pop_mpf_ranking_info(obj);
						});
					}
					
					if (recv_mpf_ranking_list_r(out_results) == false) {
						return false;
					}
					break;
				}
				// Reached for any parsed number without a case, including negative numbers. The
				// record was already decoded and passed recvPrepare; it is reported and skipped,
				// and the loop continues.
				default: 
					// Only reports the error; it does not end the batch, so later records in the
					// same response are still dispatched.
					onError(ERROR_REASON.RESPONSE_NOT_IMPLEMENT);
					break;
				}
			}

			// Reached when no recvPrepare or handler call returned false. Records that were
			// malformed or unknown were only reported through onError, so true here does not mean
			// every record was handled.
			return true;
		}
		
	}
}
