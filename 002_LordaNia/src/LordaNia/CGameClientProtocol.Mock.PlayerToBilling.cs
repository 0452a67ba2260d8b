/*
 * Builds and sends mock protocol messages for the game client. Each mock_send_* method serializes
 * its parameter object to JSON with SydeRel.CJSONDataManager.toJSONData, Base64-encodes that text,
 * and frames it as a decimal message code, a ';', the encoded payload and a closing '#'. It then
 * passes the frame to mock_send and returns that call's bool unchanged. Each send method has its
 * own fixed code, and the codes rise in the order the methods appear, from 5004 to 12004. The
 * mock_recv_* methods are virtual hooks that ignore their parameter and return true, so a subclass
 * that overrides them decides how a mocked request is answered. None of these methods reads or
 * writes state of its own, so they can be called in any order.
 */
using UnityEngine;

namespace LordaNia
{
	public partial class CGameClientProtocol : SydeRel.CBaseWWWProtocol
	{
		#region [*]_player_name_update_r
		/// <summary>
		/// Serializes, frames and sends the mock message tagged 5004. It returns whatever mock_send
		/// reports for the finished frame. Every other mock_send_* method below repeats these three
		/// steps and differs only in its parameter type and code.
		/// </summary>
		public bool mock_send_player_name_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerNameUpdateR param)
		{
			// The whole parameter object becomes JSON text in one call. Nothing in this method
			// checks param before handing it to toJSONData.
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerNameUpdateR>(param);
			
			// string.Concat(5004) takes the int as an object and returns its ToString, "5004", so
			// the frame is code, ';', payload, '#'. For a payload that encodes to XYZ= the frame
			// is 5004;XYZ=#. The code is the only part that tells one message kind from another,
			// so changing it changes which message the frame claims to be.
			string message = string.Concat(5004) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		
		/// <summary>
		/// This is an override point for the player name check request. The base version never
		/// reads param and always reports success by returning true.
		/// </summary>
		public virtual bool mock_recv_player_name_check(LordaNia.CGameClientProtocol.CJsonMockRecvParamPlayerNameCheck param)
		{
			return true;
		}
		#endregion
		#region [*]_player_name_check_r
		/// <summary>
		/// Builds the frame that starts with "5006;", two above the name-update code, and returns
		/// mock_send's result.
		/// </summary>
		public bool mock_send_player_name_check_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerNameCheckR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerNameCheckR>(param);
			
			string message = string.Concat(5006) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_level_update_r
		/// <summary>
		/// Builds the frame that starts with "5100;". This is the first of a consecutive run of
		/// codes, 5100 through 5114, used by the player field updates below.
		/// </summary>
		public bool mock_send_player_level_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerLevelUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerLevelUpdateR>(param);
			
			string message = string.Concat(5100) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_exp_update_r
		/// <summary>
		/// Builds the frame that starts with "5101;" around the Base64 JSON of param.
		/// </summary>
		public bool mock_send_player_exp_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerExpUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerExpUpdateR>(param);
			
			string message = string.Concat(5101) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_stamina_update_r
		/// <summary>
		/// Builds the frame that starts with "5102;".
		/// </summary>
		public bool mock_send_player_stamina_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerStaminaUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerStaminaUpdateR>(param);
			
			string message = string.Concat(5102) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_stamina_update_time_update_r
		/// <summary>
		/// Builds the frame that starts with "5103;", the code right after the stamina update's
		/// 5102.
		/// </summary>
		public bool mock_send_player_stamina_update_time_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerStaminaUpdateTimeUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerStaminaUpdateTimeUpdateR>(param);
			
			string message = string.Concat(5103) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_cost_update_r
		/// <summary>
		/// Builds the frame that starts with "5104;".
		/// </summary>
		public bool mock_send_player_cost_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerCostUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerCostUpdateR>(param);
			
			string message = string.Concat(5104) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_max_friend_update_r
		/// <summary>
		/// Builds the frame that starts with "5105;".
		/// </summary>
		public bool mock_send_player_max_friend_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerMaxFriendUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerMaxFriendUpdateR>(param);
			
			string message = string.Concat(5105) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_money_update_r
		/// <summary>
		/// Builds the frame that starts with "5106;".
		/// </summary>
		public bool mock_send_player_money_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerMoneyUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerMoneyUpdateR>(param);
			
			string message = string.Concat(5106) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_point_update_r
		/// <summary>
		/// Builds the frame that starts with "5107;".
		/// </summary>
		public bool mock_send_player_point_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerPointUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerPointUpdateR>(param);
			
			string message = string.Concat(5107) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_max_unit_update_r
		/// <summary>
		/// Builds the frame that starts with "5108;".
		/// </summary>
		public bool mock_send_player_max_unit_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerMaxUnitUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerMaxUnitUpdateR>(param);
			
			string message = string.Concat(5108) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_max_item_update_r
		/// <summary>
		/// Builds the frame that starts with "5109;".
		/// </summary>
		public bool mock_send_player_max_item_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerMaxItemUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerMaxItemUpdateR>(param);
			
			string message = string.Concat(5109) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_guild_union_update_r
		/// <summary>
		/// Builds the frame that starts with "5110;".
		/// </summary>
		public bool mock_send_player_guild_union_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerGuildUnionUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerGuildUnionUpdateR>(param);
			
			string message = string.Concat(5110) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_flag_update_r
		/// <summary>
		/// Builds the frame that starts with "5111;".
		/// </summary>
		public bool mock_send_player_flag_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerFlagUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerFlagUpdateR>(param);
			
			string message = string.Concat(5111) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_main_team_idx_update_r
		/// <summary>
		/// Builds the frame that starts with "5112;".
		/// </summary>
		public bool mock_send_player_main_team_idx_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerMainTeamIdxUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerMainTeamIdxUpdateR>(param);
			
			string message = string.Concat(5112) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_raid_point_update_r
		/// <summary>
		/// Builds the frame that starts with "5113;".
		/// </summary>
		public bool mock_send_player_raid_point_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerRaidPointUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerRaidPointUpdateR>(param);
			
			string message = string.Concat(5113) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_raid_point_update_time_update_r
		/// <summary>
		/// Builds the frame that starts with "5114;". This is the last code in the 5100 run, right
		/// after the raid point update's 5113.
		/// </summary>
		public bool mock_send_player_raid_point_update_time_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerRaidPointUpdateTimeUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerRaidPointUpdateTimeUpdateR>(param);
			
			string message = string.Concat(5114) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_get_rental
		/// <summary>
		/// This is an override point for the rental request. The base version ignores param and
		/// returns true.
		/// </summary>
		public virtual bool mock_recv_player_get_rental(LordaNia.CGameClientProtocol.CJsonMockRecvParamPlayerGetRental param)
		{
			return true;
		}
		#endregion
		#region [*]_player_get_rental_r
		/// <summary>
		/// Builds the frame that starts with "5201;", the answer paired by name with
		/// mock_recv_player_get_rental.
		/// </summary>
		public bool mock_send_player_get_rental_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerGetRentalR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerGetRentalR>(param);
			
			string message = string.Concat(5201) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_player_get_rental_info_r
		/// <summary>
		/// Builds the frame that starts with "5202;".
		/// </summary>
		public bool mock_send_player_get_rental_info_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerGetRentalInfoR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPlayerGetRentalInfoR>(param);
			
			string message = string.Concat(5202) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_friend_insert_r
		/// <summary>
		/// Builds the frame that starts with "5500;". This is the lowest of the friend codes, which
		/// run from 5500 to 5571.
		/// </summary>
		public bool mock_send_friend_insert_r(LordaNia.CGameClientProtocol.CJsonMockSendParamFriendInsertR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamFriendInsertR>(param);
			
			string message = string.Concat(5500) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_friend_remove_r
		/// <summary>
		/// Builds the frame that starts with "5501;".
		/// </summary>
		public bool mock_send_friend_remove_r(LordaNia.CGameClientProtocol.CJsonMockSendParamFriendRemoveR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamFriendRemoveR>(param);
			
			string message = string.Concat(5501) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_friend_list_r
		/// <summary>
		/// Builds the frame that starts with "5503;".
		/// </summary>
		public bool mock_send_friend_list_r(LordaNia.CGameClientProtocol.CJsonMockSendParamFriendListR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamFriendListR>(param);
			
			string message = string.Concat(5503) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_friend_get_list
		/// <summary>
		/// This is an override point for the friend list request. The base version returns true
		/// without looking at param.
		/// </summary>
		public virtual bool mock_recv_friend_get_list(LordaNia.CGameClientProtocol.CJsonMockRecvParamFriendGetList param)
		{
			return true;
		}
		#endregion
		#region [*]_friend_get_list_r
		/// <summary>
		/// Builds the frame that starts with "5511;", the answer paired by name with
		/// mock_recv_friend_get_list.
		/// </summary>
		public bool mock_send_friend_get_list_r(LordaNia.CGameClientProtocol.CJsonMockSendParamFriendGetListR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamFriendGetListR>(param);
			
			string message = string.Concat(5511) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_friend_get_receive_count
		/// <summary>
		/// This is an override point for the receive-count request. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_friend_get_receive_count(LordaNia.CGameClientProtocol.CJsonMockRecvParamFriendGetReceiveCount param)
		{
			return true;
		}
		#endregion
		#region [*]_friend_get_receive_count_r
		/// <summary>
		/// Builds the frame that starts with "5513;".
		/// </summary>
		public bool mock_send_friend_get_receive_count_r(LordaNia.CGameClientProtocol.CJsonMockSendParamFriendGetReceiveCountR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamFriendGetReceiveCountR>(param);
			
			string message = string.Concat(5513) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_friend_receive_count_r
		/// <summary>
		/// Builds the frame that starts with "5514;", one above the get_receive_count answer's
		/// 5513.
		/// </summary>
		public bool mock_send_friend_receive_count_r(LordaNia.CGameClientProtocol.CJsonMockSendParamFriendReceiveCountR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamFriendReceiveCountR>(param);
			
			string message = string.Concat(5514) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_friend_search_recommend
		/// <summary>
		/// This is an override point for the recommended-friend search. The base version returns
		/// true and ignores param.
		/// </summary>
		public virtual bool mock_recv_friend_search_recommend(LordaNia.CGameClientProtocol.CJsonMockRecvParamFriendSearchRecommend param)
		{
			return true;
		}
		#endregion
		#region [*]_friend_search_recommend_r
		/// <summary>
		/// Builds the frame that starts with "5521;".
		/// </summary>
		public bool mock_send_friend_search_recommend_r(LordaNia.CGameClientProtocol.CJsonMockSendParamFriendSearchRecommendR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamFriendSearchRecommendR>(param);
			
			string message = string.Concat(5521) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_friend_search_id
		/// <summary>
		/// This is an override point for search by id. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_friend_search_id(LordaNia.CGameClientProtocol.CJsonMockRecvParamFriendSearchId param)
		{
			return true;
		}
		#endregion
		#region [*]_friend_search_id_r
		/// <summary>
		/// Builds the frame that starts with "5523;".
		/// </summary>
		public bool mock_send_friend_search_id_r(LordaNia.CGameClientProtocol.CJsonMockSendParamFriendSearchIdR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamFriendSearchIdR>(param);
			
			string message = string.Concat(5523) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_friend_search_name
		/// <summary>
		/// This is an override point for search by name. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_friend_search_name(LordaNia.CGameClientProtocol.CJsonMockRecvParamFriendSearchName param)
		{
			return true;
		}
		#endregion
		#region [*]_friend_search_name_r
		/// <summary>
		/// Builds the frame that starts with "5525;".
		/// </summary>
		public bool mock_send_friend_search_name_r(LordaNia.CGameClientProtocol.CJsonMockSendParamFriendSearchNameR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamFriendSearchNameR>(param);
			
			string message = string.Concat(5525) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_friend_request
		/// <summary>
		/// This is an override point for an incoming friend request. The base version returns true
		/// without reading param.
		/// </summary>
		public virtual bool mock_recv_friend_request(LordaNia.CGameClientProtocol.CJsonMockRecvParamFriendRequest param)
		{
			return true;
		}
		#endregion
		#region [*]_friend_request_r
		/// <summary>
		/// Builds the frame that starts with "5531;".
		/// </summary>
		public bool mock_send_friend_request_r(LordaNia.CGameClientProtocol.CJsonMockSendParamFriendRequestR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamFriendRequestR>(param);
			
			string message = string.Concat(5531) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_friend_request_apply
		/// <summary>
		/// This is an override point for applying a friend request. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_friend_request_apply(LordaNia.CGameClientProtocol.CJsonMockRecvParamFriendRequestApply param)
		{
			return true;
		}
		#endregion
		#region [*]_friend_request_apply_r
		/// <summary>
		/// Builds the frame that starts with "5541;".
		/// </summary>
		public bool mock_send_friend_request_apply_r(LordaNia.CGameClientProtocol.CJsonMockSendParamFriendRequestApplyR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamFriendRequestApplyR>(param);
			
			string message = string.Concat(5541) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_friend_request_reject
		/// <summary>
		/// This is an override point for rejecting a friend request. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_friend_request_reject(LordaNia.CGameClientProtocol.CJsonMockRecvParamFriendRequestReject param)
		{
			return true;
		}
		#endregion
		#region [*]_friend_request_reject_r
		/// <summary>
		/// Builds the frame that starts with "5551;".
		/// </summary>
		public bool mock_send_friend_request_reject_r(LordaNia.CGameClientProtocol.CJsonMockSendParamFriendRequestRejectR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamFriendRequestRejectR>(param);
			
			string message = string.Concat(5551) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_friend_delete
		/// <summary>
		/// This is an override point for deleting a friend. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_friend_delete(LordaNia.CGameClientProtocol.CJsonMockRecvParamFriendDelete param)
		{
			return true;
		}
		#endregion
		#region [*]_friend_delete_r
		/// <summary>
		/// Builds the frame that starts with "5561;".
		/// </summary>
		public bool mock_send_friend_delete_r(LordaNia.CGameClientProtocol.CJsonMockSendParamFriendDeleteR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamFriendDeleteR>(param);
			
			string message = string.Concat(5561) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_friend_favorite
		/// <summary>
		/// This is an override point for marking a friend as favorite. The base version returns
		/// true.
		/// </summary>
		public virtual bool mock_recv_friend_favorite(LordaNia.CGameClientProtocol.CJsonMockRecvParamFriendFavorite param)
		{
			return true;
		}
		#endregion
		#region [*]_friend_favorite_r
		/// <summary>
		/// Builds the frame that starts with "5571;", the highest friend code.
		/// </summary>
		public bool mock_send_friend_favorite_r(LordaNia.CGameClientProtocol.CJsonMockSendParamFriendFavoriteR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamFriendFavoriteR>(param);
			
			string message = string.Concat(5571) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_battle_info_r
		/// <summary>
		/// Builds the frame that starts with "6000;", the first of the battle codes.
		/// </summary>
		public bool mock_send_battle_info_r(LordaNia.CGameClientProtocol.CJsonMockSendParamBattleInfoR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamBattleInfoR>(param);
			
			string message = string.Concat(6000) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_battle_end
		/// <summary>
		/// This is an override point for the battle end request. The base version ignores param and
		/// returns true.
		/// </summary>
		public virtual bool mock_recv_battle_end(LordaNia.CGameClientProtocol.CJsonMockRecvParamBattleEnd param)
		{
			return true;
		}
		#endregion
		#region [*]_battle_end_r
		/// <summary>
		/// Builds the frame that starts with "6011;", the answer paired by name with
		/// mock_recv_battle_end.
		/// </summary>
		public bool mock_send_battle_end_r(LordaNia.CGameClientProtocol.CJsonMockSendParamBattleEndR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamBattleEndR>(param);
			
			string message = string.Concat(6011) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_raid_boss_battle_info_r
		/// <summary>
		/// Builds the frame that starts with "6100;".
		/// </summary>
		public bool mock_send_raid_boss_battle_info_r(LordaNia.CGameClientProtocol.CJsonMockSendParamRaidBossBattleInfoR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamRaidBossBattleInfoR>(param);
			
			string message = string.Concat(6100) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_item_insert_r
		/// <summary>
		/// Builds the frame that starts with "7000;". This is the first of the item codes, which
		/// run from 7000 to 7101.
		/// </summary>
		public bool mock_send_item_insert_r(LordaNia.CGameClientProtocol.CJsonMockSendParamItemInsertR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamItemInsertR>(param);
			
			string message = string.Concat(7000) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_item_remove_r
		/// <summary>
		/// Builds the frame that starts with "7001;".
		/// </summary>
		public bool mock_send_item_remove_r(LordaNia.CGameClientProtocol.CJsonMockSendParamItemRemoveR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamItemRemoveR>(param);
			
			string message = string.Concat(7001) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_item_amount_update_r
		/// <summary>
		/// Builds the frame that starts with "7010;".
		/// </summary>
		public bool mock_send_item_amount_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamItemAmountUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamItemAmountUpdateR>(param);
			
			string message = string.Concat(7010) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_item_is_equip_update_r
		/// <summary>
		/// Builds the frame that starts with "7011;".
		/// </summary>
		public bool mock_send_item_is_equip_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamItemIsEquipUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamItemIsEquipUpdateR>(param);
			
			string message = string.Concat(7011) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_item_equip_unit_uniqid_update_r
		/// <summary>
		/// Builds the frame that starts with "7012;".
		/// </summary>
		public bool mock_send_item_equip_unit_uniqid_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamItemEquipUnitUniqidUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamItemEquipUnitUniqidUpdateR>(param);
			
			string message = string.Concat(7012) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_item_view_detail
		/// <summary>
		/// This is an override point for the item detail request. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_item_view_detail(LordaNia.CGameClientProtocol.CJsonMockRecvParamItemViewDetail param)
		{
			return true;
		}
		#endregion
		#region [*]_item_view_detail_r
		/// <summary>
		/// Builds the frame that starts with "7014;".
		/// </summary>
		public bool mock_send_item_view_detail_r(LordaNia.CGameClientProtocol.CJsonMockSendParamItemViewDetailR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamItemViewDetailR>(param);
			
			string message = string.Concat(7014) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_item_sell
		/// <summary>
		/// This is an override point for selling an item. The base version returns true without
		/// reading param.
		/// </summary>
		public virtual bool mock_recv_item_sell(LordaNia.CGameClientProtocol.CJsonMockRecvParamItemSell param)
		{
			return true;
		}
		#endregion
		#region [*]_item_sell_r
		/// <summary>
		/// Builds the frame that starts with "7021;".
		/// </summary>
		public bool mock_send_item_sell_r(LordaNia.CGameClientProtocol.CJsonMockSendParamItemSellR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamItemSellR>(param);
			
			string message = string.Concat(7021) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_item_use
		/// <summary>
		/// This is an override point for using an item. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_item_use(LordaNia.CGameClientProtocol.CJsonMockRecvParamItemUse param)
		{
			return true;
		}
		#endregion
		#region [*]_item_use_r
		/// <summary>
		/// Builds the frame that starts with "7101;".
		/// </summary>
		public bool mock_send_item_use_r(LordaNia.CGameClientProtocol.CJsonMockSendParamItemUseR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamItemUseR>(param);
			
			string message = string.Concat(7101) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_team_update
		/// <summary>
		/// This is an override point for the team update request. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_team_update(LordaNia.CGameClientProtocol.CJsonMockRecvParamTeamUpdate param)
		{
			return true;
		}
		#endregion
		#region [*]_team_update_r
		/// <summary>
		/// Builds the frame that starts with "8001;", the only team code here.
		/// </summary>
		public bool mock_send_team_update_r(LordaNia.CGameClientProtocol.CJsonMockSendParamTeamUpdateR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamTeamUpdateR>(param);
			
			string message = string.Concat(8001) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_gacha_get_list
		/// <summary>
		/// This is an override point for the gacha list request. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_gacha_get_list(LordaNia.CGameClientProtocol.CJsonMockRecvParamGachaGetList param)
		{
			return true;
		}
		#endregion
		#region [*]_gacha_get_list_r
		/// <summary>
		/// Builds the frame that starts with "9001;". The next method sends a separate gacha list
		/// message under the adjacent code 9002.
		/// </summary>
		public bool mock_send_gacha_get_list_r(LordaNia.CGameClientProtocol.CJsonMockSendParamGachaGetListR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamGachaGetListR>(param);
			
			string message = string.Concat(9001) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_gacha_list_r
		/// <summary>
		/// Builds the frame that starts with "9002;". It is a different message from the 9001
		/// answer above, so the two are not interchangeable.
		/// </summary>
		public bool mock_send_gacha_list_r(LordaNia.CGameClientProtocol.CJsonMockSendParamGachaListR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamGachaListR>(param);
			
			string message = string.Concat(9002) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_gacha_run
		/// <summary>
		/// This is an override point for running a gacha. The base version ignores param and
		/// returns true.
		/// </summary>
		public virtual bool mock_recv_gacha_run(LordaNia.CGameClientProtocol.CJsonMockRecvParamGachaRun param)
		{
			return true;
		}
		#endregion
		#region [*]_gacha_run_r
		/// <summary>
		/// Builds the frame that starts with "9011;".
		/// </summary>
		public bool mock_send_gacha_run_r(LordaNia.CGameClientProtocol.CJsonMockSendParamGachaRunR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamGachaRunR>(param);
			
			string message = string.Concat(9011) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_gacha_result_r
		/// <summary>
		/// Builds the frame that starts with "9012;", one above the run answer's 9011.
		/// </summary>
		public bool mock_send_gacha_result_r(LordaNia.CGameClientProtocol.CJsonMockSendParamGachaResultR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamGachaResultR>(param);
			
			string message = string.Concat(9012) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_present_insert_r
		/// <summary>
		/// Builds the frame that starts with "10000;". From here the codes have five digits, so the
		/// text before ';' grows by one character. For a payload that encodes to XYZ= the frame is
		/// 10000;XYZ=#.
		/// </summary>
		public bool mock_send_present_insert_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPresentInsertR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPresentInsertR>(param);
			
			string message = string.Concat(10000) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_present_remove_r
		/// <summary>
		/// Builds the frame that starts with "10001;".
		/// </summary>
		public bool mock_send_present_remove_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPresentRemoveR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPresentRemoveR>(param);
			
			string message = string.Concat(10001) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_present_receive
		/// <summary>
		/// This is an override point for receiving a present. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_present_receive(LordaNia.CGameClientProtocol.CJsonMockRecvParamPresentReceive param)
		{
			return true;
		}
		#endregion
		#region [*]_present_receive_r
		/// <summary>
		/// Builds the frame that starts with "10011;".
		/// </summary>
		public bool mock_send_present_receive_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPresentReceiveR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPresentReceiveR>(param);
			
			string message = string.Concat(10011) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_present_delete
		/// <summary>
		/// This is an override point for deleting a present. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_present_delete(LordaNia.CGameClientProtocol.CJsonMockRecvParamPresentDelete param)
		{
			return true;
		}
		#endregion
		#region [*]_present_delete_r
		/// <summary>
		/// Builds the frame that starts with "10021;".
		/// </summary>
		public bool mock_send_present_delete_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPresentDeleteR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPresentDeleteR>(param);
			
			string message = string.Concat(10021) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_present_read
		/// <summary>
		/// This is an override point for marking a present as read. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_present_read(LordaNia.CGameClientProtocol.CJsonMockRecvParamPresentRead param)
		{
			return true;
		}
		#endregion
		#region [*]_present_read_r
		/// <summary>
		/// Builds the frame that starts with "10031;".
		/// </summary>
		public bool mock_send_present_read_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPresentReadR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPresentReadR>(param);
			
			string message = string.Concat(10031) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_present_get_list
		/// <summary>
		/// This is an override point for the present list request. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_present_get_list(LordaNia.CGameClientProtocol.CJsonMockRecvParamPresentGetList param)
		{
			return true;
		}
		#endregion
		#region [*]_present_get_list_r
		/// <summary>
		/// Builds the frame that starts with "10101;".
		/// </summary>
		public bool mock_send_present_get_list_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPresentGetListR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPresentGetListR>(param);
			
			string message = string.Concat(10101) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_present_list_r
		/// <summary>
		/// Builds the frame that starts with "10102;", a separate list message next to the get_list
		/// answer's 10101.
		/// </summary>
		public bool mock_send_present_list_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPresentListR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPresentListR>(param);
			
			string message = string.Concat(10102) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_present_get_amount
		/// <summary>
		/// This is an override point for the present amount request. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_present_get_amount(LordaNia.CGameClientProtocol.CJsonMockRecvParamPresentGetAmount param)
		{
			return true;
		}
		#endregion
		#region [*]_present_get_amount_r
		/// <summary>
		/// Builds the frame that starts with "10201;".
		/// </summary>
		public bool mock_send_present_get_amount_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPresentGetAmountR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPresentGetAmountR>(param);
			
			string message = string.Concat(10201) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_present_amount_r
		/// <summary>
		/// Builds the frame that starts with "10202;".
		/// </summary>
		public bool mock_send_present_amount_r(LordaNia.CGameClientProtocol.CJsonMockSendParamPresentAmountR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamPresentAmountR>(param);
			
			string message = string.Concat(10202) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_shop_lineup_get_list
		/// <summary>
		/// This is an override point for the shop lineup request. The base version returns true
		/// without reading param.
		/// </summary>
		public virtual bool mock_recv_shop_lineup_get_list(LordaNia.CGameClientProtocol.CJsonMockRecvParamShopLineupGetList param)
		{
			return true;
		}
		#endregion
		#region [*]_shop_lineup_get_list_r
		/// <summary>
		/// Builds the frame that starts with "11001;".
		/// </summary>
		public bool mock_send_shop_lineup_get_list_r(LordaNia.CGameClientProtocol.CJsonMockSendParamShopLineupGetListR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamShopLineupGetListR>(param);
			
			string message = string.Concat(11001) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_shop_lineup_list_r
		/// <summary>
		/// Builds the frame that starts with "11002;".
		/// </summary>
		public bool mock_send_shop_lineup_list_r(LordaNia.CGameClientProtocol.CJsonMockSendParamShopLineupListR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamShopLineupListR>(param);
			
			string message = string.Concat(11002) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_shop_buy
		/// <summary>
		/// This is an override point for a shop purchase. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_shop_buy(LordaNia.CGameClientProtocol.CJsonMockRecvParamShopBuy param)
		{
			return true;
		}
		#endregion
		#region [*]_shop_buy_r
		/// <summary>
		/// Builds the frame that starts with "11004;".
		/// </summary>
		public bool mock_send_shop_buy_r(LordaNia.CGameClientProtocol.CJsonMockSendParamShopBuyR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamShopBuyR>(param);
			
			string message = string.Concat(11004) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_item_shop_lineup_get_list
		/// <summary>
		/// This is an override point for the item shop lineup request. The base version returns
		/// true.
		/// </summary>
		public virtual bool mock_recv_item_shop_lineup_get_list(LordaNia.CGameClientProtocol.CJsonMockRecvParamItemShopLineupGetList param)
		{
			return true;
		}
		#endregion
		#region [*]_item_shop_lineup_get_list_r
		/// <summary>
		/// Builds the frame that starts with "11006;".
		/// </summary>
		public bool mock_send_item_shop_lineup_get_list_r(LordaNia.CGameClientProtocol.CJsonMockSendParamItemShopLineupGetListR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamItemShopLineupGetListR>(param);
			
			string message = string.Concat(11006) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_item_shop_lineup_list_r
		/// <summary>
		/// Builds the frame that starts with "11007;".
		/// </summary>
		public bool mock_send_item_shop_lineup_list_r(LordaNia.CGameClientProtocol.CJsonMockSendParamItemShopLineupListR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamItemShopLineupListR>(param);
			
			string message = string.Concat(11007) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_item_shop_buy
		/// <summary>
		/// This is an override point for an item shop purchase. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_item_shop_buy(LordaNia.CGameClientProtocol.CJsonMockRecvParamItemShopBuy param)
		{
			return true;
		}
		#endregion
		#region [*]_item_shop_buy_r
		/// <summary>
		/// Builds the frame that starts with "11009;".
		/// </summary>
		public bool mock_send_item_shop_buy_r(LordaNia.CGameClientProtocol.CJsonMockSendParamItemShopBuyR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamItemShopBuyR>(param);
			
			string message = string.Concat(11009) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_billing_send_birth_year_month
		/// <summary>
		/// This is an override point for the billing birth year-month request. The base version
		/// ignores param and returns true.
		/// </summary>
		public virtual bool mock_recv_billing_send_birth_year_month(LordaNia.CGameClientProtocol.CJsonMockRecvParamBillingSendBirthYearMonth param)
		{
			return true;
		}
		#endregion
		#region [*]_billing_send_birth_year_month_r
		/// <summary>
		/// Builds the frame that starts with "12001;", the first billing code.
		/// </summary>
		public bool mock_send_billing_send_birth_year_month_r(LordaNia.CGameClientProtocol.CJsonMockSendParamBillingSendBirthYearMonthR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamBillingSendBirthYearMonthR>(param);
			
			string message = string.Concat(12001) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_billing_get_product_info
		/// <summary>
		/// This is an override point for the product info request. The base version returns true.
		/// </summary>
		public virtual bool mock_recv_billing_get_product_info(LordaNia.CGameClientProtocol.CJsonMockRecvParamBillingGetProductInfo param)
		{
			return true;
		}
		#endregion
		#region [*]_billing_get_product_info_r
		/// <summary>
		/// Builds the frame that starts with "12003;".
		/// </summary>
		public bool mock_send_billing_get_product_info_r(LordaNia.CGameClientProtocol.CJsonMockSendParamBillingGetProductInfoR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamBillingGetProductInfoR>(param);
			
			string message = string.Concat(12003) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_billing_product_info_r
		/// <summary>
		/// Builds the frame that starts with "12004;", the highest code sent from these methods.
		/// </summary>
		public bool mock_send_billing_product_info_r(LordaNia.CGameClientProtocol.CJsonMockSendParamBillingProductInfoR param)
		{
			string dataString = SydeRel.CJSONDataManager.toJSONData<LordaNia.CGameClientProtocol.CJsonMockSendParamBillingProductInfoR>(param);
			
			string message = string.Concat(12004) + ";" + SydeRel.Base64Encoder.Encode(dataString) + "#";
			return mock_send(message);
		}
		#endregion
		#region [*]_billing_get_trans_id
		/// <summary>
		/// This is an override point for the transaction id request. The base version returns true
		/// without reading param, like every other mock_recv_* method here.
		/// </summary>
		public virtual bool mock_recv_billing_get_trans_id(LordaNia.CGameClientProtocol.CJsonMockRecvParamBillingGetTransId param)
		{
			return true;
		}
		#endregion
	}
}
