/*
 * Serializes typed parameter objects into framed strings and passes them to mock_send, and
 * provides overridable hooks for incoming requests. Each mock_send_*_r method turns its parameter
 * into JSON with CJSONDataManager, Base64-encodes that text, and wraps it as
 * "<number>;<encoded>#". It then returns mock_send's bool result unchanged. Each mock_recv_*
 * method is a virtual hook that returns true without reading its parameter, so any real handling
 * of a request has to come from an override. None of the methods keeps state, and the class does
 * not enforce a call order between a hook and the send methods near it.
 */
namespace LordaNia {

public partial class CGameClientProtocol : SydeRel.CBaseWWWProtocol {

/// <summary>
/// The leading field is the fixed number 12006. If param serializes to JSON text J, the string
/// passed on is "12006;" + Encode(J) + "#". A different number can only be sent by editing the
/// literal.
/// </summary>
public bool mock_send_billing_get_trans_id_r(CGameClientProtocol.CJsonMockSendParamBillingGetTransIdR param) {
    // The generic argument fixes the type that is serialized, so the fields of
    // CJsonMockSendParamBillingGetTransIdR decide what the JSON holds. If this call throws, the
    // exception leaves the method and mock_send is never reached, because nothing here catches it.
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamBillingGetTransIdR>(param);
    // The leading "" makes + perform string concatenation, so 12006 becomes the text "12006"
    // rather than being added as a number. The ';' separates the number from the payload and the
    // '#' ends the frame. Encoding the JSON first keeps its own braces and quotes out of that
    // framing.
    return mock_send("" + 12006 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Uses the same framing with 12007. No mock_recv hook sits directly before it, so it only emits
/// and is not tied to any request handler here.
/// </summary>
public bool mock_send_billing_trans_id_r(CGameClientProtocol.CJsonMockSendParamBillingTransIdR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamBillingTransIdR>(param);
    return mock_send("" + 12007 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The base hook accepts every request: param is never read, so even null gives true. To react to
/// or refuse this request, a subclass must override the hook.
/// </summary>
public virtual bool mock_recv_billing_deposit_ios(CGameClientProtocol.CJsonMockRecvParamBillingDepositIos param) {
    return true;
}

/// <summary>
/// Emits a 12009 frame. Nothing in this method ties it to mock_recv_billing_deposit_ios, so a
/// caller that wants both the hook and the reply has to invoke each one itself.
/// </summary>
public bool mock_send_billing_deposit_ios_r(CGameClientProtocol.CJsonMockSendParamBillingDepositIosR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamBillingDepositIosR>(param);
    // The result is mock_send's bool passed straight through, with no check, retry or logging
    // added here.
    return mock_send("" + 12009 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// This has the same accept-all default as the iOS hook. Overriding one of them leaves the other
/// returning true.
/// </summary>
public virtual bool mock_recv_billing_deposit_android(CGameClientProtocol.CJsonMockRecvParamBillingDepositAndroid param) {
    return true;
}

/// <summary>
/// Only the literal (12011) and the parameter type differ from the other send methods. Copying this
/// pattern for a new message means changing exactly those two things.
/// </summary>
public bool mock_send_billing_deposit_android_r(CGameClientProtocol.CJsonMockSendParamBillingDepositAndroidR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamBillingDepositAndroidR>(param);
    return mock_send("" + 12011 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Returns true for any input, including null, since the argument is ignored.
/// </summary>
public virtual bool mock_recv_billing_get_charge_money_this_month(CGameClientProtocol.CJsonMockRecvParamBillingGetChargeMoneyThisMonth param) {
    return true;
}

/// <summary>
/// Sends 12013. Its sibling below sends 12014, and the two are separate mock_send calls, so a
/// caller can send either one, both, or both in any order.
/// </summary>
public bool mock_send_billing_get_charge_money_this_month_r(CGameClientProtocol.CJsonMockSendParamBillingGetChargeMoneyThisMonthR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamBillingGetChargeMoneyThisMonthR>(param);
    return mock_send("" + 12013 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 12014 has no mock_recv hook of its own and is built the same way as every other reply.
/// </summary>
public bool mock_send_billing_charge_money_this_month_info_r(CGameClientProtocol.CJsonMockSendParamBillingChargeMoneyThisMonthInfoR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamBillingChargeMoneyThisMonthInfoR>(param);
    return mock_send("" + 12014 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// This hook ignores its argument, so the default outcome never depends on what was requested.
/// </summary>
public virtual bool mock_recv_billing_get_point_details(CGameClientProtocol.CJsonMockRecvParamBillingGetPointDetails param) {
    return true;
}

/// <summary>
/// Example: for frame 12016 with JSON J, mock_send receives "12016;" followed by Encode(J) and a
/// closing "#". The string is built fresh on each call.
/// </summary>
public bool mock_send_billing_get_point_details_r(CGameClientProtocol.CJsonMockSendParamBillingGetPointDetailsR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamBillingGetPointDetailsR>(param);
    return mock_send("" + 12016 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 12017 stands alone and has no hook that precedes it.
/// </summary>
public bool mock_send_billing_point_details_info_r(CGameClientProtocol.CJsonMockSendParamBillingPointDetailsInfoR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamBillingPointDetailsInfoR>(param);
    return mock_send("" + 12017 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Default handling is to accept: the method returns true and touches no field or other method.
/// </summary>
public virtual bool mock_recv_billing_step(CGameClientProtocol.CJsonMockRecvParamBillingStep param) {
    return true;
}

/// <summary>
/// The frame starts with 12019. A serialization failure propagates to the caller before any send is
/// attempted.
/// </summary>
public bool mock_send_billing_step_r(CGameClientProtocol.CJsonMockSendParamBillingStepR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamBillingStepR>(param);
    return mock_send("" + 12019 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// An override of this hook is independent of both the iOS and the Android deposit hooks above.
/// </summary>
public virtual bool mock_recv_billing_deposit_android_amazon(CGameClientProtocol.CJsonMockRecvParamBillingDepositAndroidAmazon param) {
    return true;
}

/// <summary>
/// Sends 12021, which follows the same "&lt;number&gt;;&lt;encoded&gt;#" layout.
/// </summary>
public bool mock_send_billing_deposit_android_amazon_r(CGameClientProtocol.CJsonMockSendParamBillingDepositAndroidAmazonR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamBillingDepositAndroidAmazonR>(param);
    return mock_send("" + 12021 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The mission frames start at 13000. The numbers that follow are not contiguous (13001, then
/// 13010, 13011, 13101), so each literal must be copied exactly rather than worked out from its
/// neighbour.
/// </summary>
public bool mock_send_mission_occur_r(CGameClientProtocol.CJsonMockSendParamMissionOccurR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamMissionOccurR>(param);
    return mock_send("" + 13000 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 13001 has no matching hook in this group.
/// </summary>
public bool mock_send_mission_remove_r(CGameClientProtocol.CJsonMockSendParamMissionRemoveR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamMissionRemoveR>(param);
    return mock_send("" + 13001 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 13010 follows the usual sequence: serialize, encode, frame, then send.
/// </summary>
public bool mock_send_mission_update_status_r(CGameClientProtocol.CJsonMockSendParamMissionUpdateStatusR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamMissionUpdateStatusR>(param);
    return mock_send("" + 13010 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 13011 follows the same pattern as 13010 above.
/// </summary>
public bool mock_send_mission_update_progress_count_r(CGameClientProtocol.CJsonMockSendParamMissionUpdateProgressCountR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamMissionUpdateProgressCountR>(param);
    return mock_send("" + 13011 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The accept-all default returns true without reading param.
/// </summary>
public virtual bool mock_recv_mission_check(CGameClientProtocol.CJsonMockRecvParamMissionCheck param) {
    return true;
}

/// <summary>
/// Sends 13101, the only mission frame that has a hook directly before it.
/// </summary>
public bool mock_send_mission_check_r(CGameClientProtocol.CJsonMockSendParamMissionCheckR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamMissionCheckR>(param);
    return mock_send("" + 13101 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Returns true whatever the request holds.
/// </summary>
public virtual bool mock_recv_event_banner_get_list(CGameClientProtocol.CJsonMockRecvParamEventBannerGetList param) {
    return true;
}

/// <summary>
/// 14001 uses the get-list parameter type, and 14010 below uses the list type. Passing the wrong
/// object does not compile, because each method is typed to one parameter class.
/// </summary>
public bool mock_send_event_banner_get_list_r(CGameClientProtocol.CJsonMockSendParamEventBannerGetListR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamEventBannerGetListR>(param);
    return mock_send("" + 14001 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Sends 14010 on its own.
/// </summary>
public bool mock_send_event_banner_list_r(CGameClientProtocol.CJsonMockSendParamEventBannerListR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamEventBannerListR>(param);
    return mock_send("" + 14010 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The default ignores param and returns true.
/// </summary>
public virtual bool mock_recv_game_event_get_list(CGameClientProtocol.CJsonMockRecvParamGameEventGetList param) {
    return true;
}

/// <summary>
/// The frame begins "14501;".
/// </summary>
public bool mock_send_game_event_get_list_r(CGameClientProtocol.CJsonMockSendParamGameEventGetListR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamGameEventGetListR>(param);
    return mock_send("" + 14501 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 14502 is a separate send, independent of 14501.
/// </summary>
public bool mock_send_game_event_list_r(CGameClientProtocol.CJsonMockSendParamGameEventListR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamGameEventListR>(param);
    return mock_send("" + 14502 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// An override decides how a check request is handled, and the base gives true.
/// </summary>
public virtual bool mock_recv_login_bonus_check(CGameClientProtocol.CJsonMockRecvParamLoginBonusCheck param) {
    return true;
}

/// <summary>
/// Emits 15001. Like every send method here, it builds a new string per call and caches nothing.
/// </summary>
public bool mock_send_login_bonus_check_r(CGameClientProtocol.CJsonMockSendParamLoginBonusCheckR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamLoginBonusCheckR>(param);
    return mock_send("" + 15001 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 15002 has no preceding hook.
/// </summary>
public bool mock_send_login_bonus_info_r(CGameClientProtocol.CJsonMockSendParamLoginBonusInfoR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamLoginBonusInfoR>(param);
    return mock_send("" + 15002 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The select hook accepts any argument by default.
/// </summary>
public virtual bool mock_recv_login_bonus_select(CGameClientProtocol.CJsonMockRecvParamLoginBonusSelect param) {
    return true;
}

/// <summary>
/// Sends 15011.
/// </summary>
public bool mock_send_login_bonus_select_r(CGameClientProtocol.CJsonMockSendParamLoginBonusSelectR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamLoginBonusSelectR>(param);
    return mock_send("" + 15011 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The content-list frame 15012 is encoded the same way as the select reply.
/// </summary>
public bool mock_send_login_bonus_content_list_r(CGameClientProtocol.CJsonMockSendParamLoginBonusContentListR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamLoginBonusContentListR>(param);
    return mock_send("" + 15012 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Returns true and reads nothing.
/// </summary>
public virtual bool mock_recv_comeback_bonus_check(CGameClientProtocol.CJsonMockRecvParamComebackBonusCheck param) {
    return true;
}

/// <summary>
/// The comeback-bonus frames are 15101, 15102 and 15103, and only 15101 follows a hook.
/// </summary>
public bool mock_send_comeback_bonus_check_r(CGameClientProtocol.CJsonMockSendParamComebackBonusCheckR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamComebackBonusCheckR>(param);
    return mock_send("" + 15101 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 15102 uses the info parameter type.
/// </summary>
public bool mock_send_comeback_bonus_info_r(CGameClientProtocol.CJsonMockSendParamComebackBonusInfoR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamComebackBonusInfoR>(param);
    return mock_send("" + 15102 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 15103 uses the content-info parameter type.
/// </summary>
public bool mock_send_comeback_bonus_content_info_r(CGameClientProtocol.CJsonMockSendParamComebackBonusContentInfoR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamComebackBonusContentInfoR>(param);
    return mock_send("" + 15103 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The default accepts any request.
/// </summary>
public virtual bool mock_recv_daily_bonus_check(CGameClientProtocol.CJsonMockRecvParamDailyBonusCheck param) {
    return true;
}

/// <summary>
/// Sends 15501 as a single frame.
/// </summary>
public bool mock_send_daily_bonus_check_r(CGameClientProtocol.CJsonMockSendParamDailyBonusCheckR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamDailyBonusCheckR>(param);
    return mock_send("" + 15501 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The raid frames begin with 16000, which is emitted with no hook.
/// </summary>
public bool mock_send_raid_boss_appear_r(CGameClientProtocol.CJsonMockSendParamRaidBossAppearR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamRaidBossAppearR>(param);
    return mock_send("" + 16000 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The base returns true, so without an override every list request counts as handled.
/// </summary>
public virtual bool mock_recv_raid_boss_get_list(CGameClientProtocol.CJsonMockRecvParamRaidBossGetList param) {
    return true;
}

/// <summary>
/// Emits 16011.
/// </summary>
public bool mock_send_raid_boss_get_list_r(CGameClientProtocol.CJsonMockSendParamRaidBossGetListR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamRaidBossGetListR>(param);
    return mock_send("" + 16011 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 16012 is sent separately from 16011.
/// </summary>
public bool mock_send_raid_boss_list_r(CGameClientProtocol.CJsonMockSendParamRaidBossListR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamRaidBossListR>(param);
    return mock_send("" + 16012 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The info hook accepts any param.
/// </summary>
public virtual bool mock_recv_raid_boss_get_info(CGameClientProtocol.CJsonMockRecvParamRaidBossGetInfo param) {
    return true;
}

/// <summary>
/// The frame starts with "16021;".
/// </summary>
public bool mock_send_raid_boss_get_info_r(CGameClientProtocol.CJsonMockSendParamRaidBossGetInfoR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamRaidBossGetInfoR>(param);
    return mock_send("" + 16021 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 16022 carries the info object.
/// </summary>
public bool mock_send_raid_boss_info_r(CGameClientProtocol.CJsonMockSendParamRaidBossInfoR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamRaidBossInfoR>(param);
    return mock_send("" + 16022 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The battle-begin hook returns true and does not inspect param.
/// </summary>
public virtual bool mock_recv_raid_boss_battle_begin(CGameClientProtocol.CJsonMockRecvParamRaidBossBattleBegin param) {
    return true;
}

/// <summary>
/// Sends 16101.
/// </summary>
public bool mock_send_raid_boss_battle_begin_r(CGameClientProtocol.CJsonMockSendParamRaidBossBattleBeginR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamRaidBossBattleBeginR>(param);
    return mock_send("" + 16101 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The battle-end hook has the same accept-all default and is independent of the begin hook.
/// </summary>
public virtual bool mock_recv_raid_boss_battle_end(CGameClientProtocol.CJsonMockRecvParamRaidBossBattleEnd param) {
    return true;
}

/// <summary>
/// Emits 16111. Serializing a null param is left to CJSONDataManager, and this method adds no
/// guard.
/// </summary>
public bool mock_send_raid_boss_battle_end_r(CGameClientProtocol.CJsonMockSendParamRaidBossBattleEndR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamRaidBossBattleEndR>(param);
    return mock_send("" + 16111 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Returns true for every reward request.
/// </summary>
public virtual bool mock_recv_raid_boss_reward_receive(CGameClientProtocol.CJsonMockRecvParamRaidBossRewardReceive param) {
    return true;
}

/// <summary>
/// Frame 16201.
/// </summary>
public bool mock_send_raid_boss_reward_receive_r(CGameClientProtocol.CJsonMockSendParamRaidBossRewardReceiveR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamRaidBossRewardReceiveR>(param);
    return mock_send("" + 16201 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 16202 stands alone.
/// </summary>
public bool mock_send_raid_boss_reward_info_r(CGameClientProtocol.CJsonMockSendParamRaidBossRewardInfoR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamRaidBossRewardInfoR>(param);
    return mock_send("" + 16202 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The join-list hook accepts everything by default.
/// </summary>
public virtual bool mock_recv_raid_join_get_list(CGameClientProtocol.CJsonMockRecvParamRaidJoinGetList param) {
    return true;
}

/// <summary>
/// Sends 16501.
/// </summary>
public bool mock_send_raid_join_get_list_r(CGameClientProtocol.CJsonMockSendParamRaidJoinGetListR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamRaidJoinGetListR>(param);
    return mock_send("" + 16501 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 16502 is independent of 16501.
/// </summary>
public bool mock_send_raid_join_list_r(CGameClientProtocol.CJsonMockSendParamRaidJoinListR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamRaidJoinListR>(param);
    return mock_send("" + 16502 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The recovery hook returns true and makes no change of its own.
/// </summary>
public virtual bool mock_recv_raid_point_recovery(CGameClientProtocol.CJsonMockRecvParamRaidPointRecovery param) {
    return true;
}

/// <summary>
/// Emits 16601.
/// </summary>
public bool mock_send_raid_point_recovery_r(CGameClientProtocol.CJsonMockSendParamRaidPointRecoveryR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamRaidPointRecoveryR>(param);
    return mock_send("" + 16601 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The ranking hook has an accept-all default.
/// </summary>
public virtual bool mock_recv_event_ranking_get_list(CGameClientProtocol.CJsonMockRecvParamEventRankingGetList param) {
    return true;
}

/// <summary>
/// The frame begins "17001;".
/// </summary>
public bool mock_send_event_ranking_get_list_r(CGameClientProtocol.CJsonMockSendParamEventRankingGetListR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamEventRankingGetListR>(param);
    return mock_send("" + 17001 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 17002 has no hook before it.
/// </summary>
public bool mock_send_event_ranking_list_r(CGameClientProtocol.CJsonMockSendParamEventRankingListR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamEventRankingListR>(param);
    return mock_send("" + 17002 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Returns true without reading the argument.
/// </summary>
public virtual bool mock_recv_event_point_get(CGameClientProtocol.CJsonMockRecvParamEventPointGet param) {
    return true;
}

/// <summary>
/// Sends 17101.
/// </summary>
public bool mock_send_event_point_get_r(CGameClientProtocol.CJsonMockSendParamEventPointGetR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamEventPointGetR>(param);
    return mock_send("" + 17101 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 17102 is emitted on its own.
/// </summary>
public bool mock_send_event_point_r(CGameClientProtocol.CJsonMockSendParamEventPointR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamEventPointR>(param);
    return mock_send("" + 17102 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// This hook ignores its argument and returns true.
/// </summary>
public virtual bool mock_recv_event_achievement_get_reward_receive_info(CGameClientProtocol.CJsonMockRecvParamEventAchievementGetRewardReceiveInfo param) {
    return true;
}

/// <summary>
/// Frame 18001.
/// </summary>
public bool mock_send_event_achievement_get_reward_receive_info_r(CGameClientProtocol.CJsonMockSendParamEventAchievementGetRewardReceiveInfoR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamEventAchievementGetRewardReceiveInfoR>(param);
    return mock_send("" + 18001 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 18002 is separate from 18001.
/// </summary>
public bool mock_send_event_achievement_reward_receive_info_r(CGameClientProtocol.CJsonMockSendParamEventAchievementRewardReceiveInfoR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamEventAchievementRewardReceiveInfoR>(param);
    return mock_send("" + 18002 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The receive hook accepts any request.
/// </summary>
public virtual bool mock_recv_event_achievement_reward_receive(CGameClientProtocol.CJsonMockRecvParamEventAchievementRewardReceive param) {
    return true;
}

/// <summary>
/// Sends 18011.
/// </summary>
public bool mock_send_event_achievement_reward_receive_r(CGameClientProtocol.CJsonMockSendParamEventAchievementRewardReceiveR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamEventAchievementRewardReceiveR>(param);
    return mock_send("" + 18011 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Returns true for any serial-code request, whatever its content.
/// </summary>
public virtual bool mock_recv_serial_code_get_reward(CGameClientProtocol.CJsonMockRecvParamSerialCodeGetReward param) {
    return true;
}

/// <summary>
/// Emits 20001.
/// </summary>
public bool mock_send_serial_code_get_reward_r(CGameClientProtocol.CJsonMockSendParamSerialCodeGetRewardR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamSerialCodeGetRewardR>(param);
    return mock_send("" + 20001 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 20002 stands alone.
/// </summary>
public bool mock_send_serial_code_reward_r(CGameClientProtocol.CJsonMockSendParamSerialCodeRewardR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamSerialCodeRewardR>(param);
    return mock_send("" + 20002 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The rental-player hook accepts by default.
/// </summary>
public virtual bool mock_recv_tutorial_get_rental_player(CGameClientProtocol.CJsonMockRecvParamTutorialGetRentalPlayer param) {
    return true;
}

/// <summary>
/// Sends 21001.
/// </summary>
public bool mock_send_tutorial_get_rental_player_r(CGameClientProtocol.CJsonMockSendParamTutorialGetRentalPlayerR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamTutorialGetRentalPlayerR>(param);
    return mock_send("" + 21001 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 21002 carries the info object.
/// </summary>
public bool mock_send_tutorial_get_rental_player_info_r(CGameClientProtocol.CJsonMockSendParamTutorialGetRentalPlayerInfoR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamTutorialGetRentalPlayerInfoR>(param);
    return mock_send("" + 21002 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The clear hook returns true without reading param.
/// </summary>
public virtual bool mock_recv_tutorial_clear(CGameClientProtocol.CJsonMockRecvParamTutorialClear param) {
    return true;
}

/// <summary>
/// Emits 21011.
/// </summary>
public bool mock_send_tutorial_clear_r(CGameClientProtocol.CJsonMockSendParamTutorialClearR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamTutorialClearR>(param);
    return mock_send("" + 21011 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 22000 is emitted with no hook.
/// </summary>
public bool mock_send_invite_reward_r(CGameClientProtocol.CJsonMockSendParamInviteRewardR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamInviteRewardR>(param);
    return mock_send("" + 22000 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The invite-count hook accepts any argument.
/// </summary>
public virtual bool mock_recv_invite_get_invite_count(CGameClientProtocol.CJsonMockRecvParamInviteGetInviteCount param) {
    return true;
}

/// <summary>
/// Sends 22002. The info frame below is 22003, a separate call.
/// </summary>
public bool mock_send_invite_get_invite_count_r(CGameClientProtocol.CJsonMockSendParamInviteGetInviteCountR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamInviteGetInviteCountR>(param);
    return mock_send("" + 22002 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 22003.
/// </summary>
public bool mock_send_invite_get_invite_count_info_r(CGameClientProtocol.CJsonMockSendParamInviteGetInviteCountInfoR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamInviteGetInviteCountInfoR>(param);
    return mock_send("" + 22003 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The invite-code hook has the same accept-all default.
/// </summary>
public virtual bool mock_recv_invite_get_invite_code(CGameClientProtocol.CJsonMockRecvParamInviteGetInviteCode param) {
    return true;
}

/// <summary>
/// Sends 22005.
/// </summary>
public bool mock_send_invite_get_invite_code_r(CGameClientProtocol.CJsonMockSendParamInviteGetInviteCodeR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamInviteGetInviteCodeR>(param);
    return mock_send("" + 22005 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 22006 is independent of 22005.
/// </summary>
public bool mock_send_invite_get_invite_code_info_r(CGameClientProtocol.CJsonMockSendParamInviteGetInviteCodeInfoR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamInviteGetInviteCodeInfoR>(param);
    return mock_send("" + 22006 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Returns true whatever is requested.
/// </summary>
public virtual bool mock_recv_collection_shop_get_exchange_info(CGameClientProtocol.CJsonMockRecvParamCollectionShopGetExchangeInfo param) {
    return true;
}

/// <summary>
/// Emits 23001.
/// </summary>
public bool mock_send_collection_shop_get_exchange_info_r(CGameClientProtocol.CJsonMockSendParamCollectionShopGetExchangeInfoR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamCollectionShopGetExchangeInfoR>(param);
    return mock_send("" + 23001 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 23002.
/// </summary>
public bool mock_send_collection_shop_exchange_info_r(CGameClientProtocol.CJsonMockSendParamCollectionShopExchangeInfoR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamCollectionShopExchangeInfoR>(param);
    return mock_send("" + 23002 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The exchange hook accepts by default, so any refusal needs an override.
/// </summary>
public virtual bool mock_recv_collection_shop_exchange_item(CGameClientProtocol.CJsonMockRecvParamCollectionShopExchangeItem param) {
    return true;
}

/// <summary>
/// Sends 23011.
/// </summary>
public bool mock_send_collection_shop_exchange_item_r(CGameClientProtocol.CJsonMockSendParamCollectionShopExchangeItemR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamCollectionShopExchangeItemR>(param);
    return mock_send("" + 23011 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The commission list hook ignores param and returns true.
/// </summary>
public virtual bool mock_recv_commission_get_list(CGameClientProtocol.CJsonMockRecvParamCommissionGetList param) {
    return true;
}

/// <summary>
/// Frame 24001.
/// </summary>
public bool mock_send_commission_get_list_r(CGameClientProtocol.CJsonMockSendParamCommissionGetListR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamCommissionGetListR>(param);
    return mock_send("" + 24001 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Frame 24002 stands alone.
/// </summary>
public bool mock_send_commission_list_r(CGameClientProtocol.CJsonMockSendParamCommissionListR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamCommissionListR>(param);
    return mock_send("" + 24002 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// The reward hook accepts any argument.
/// </summary>
public virtual bool mock_recv_commission_reward_receive(CGameClientProtocol.CJsonMockRecvParamCommissionRewardReceive param) {
    return true;
}

/// <summary>
/// Emits 24011.
/// </summary>
public bool mock_send_commission_reward_receive_r(CGameClientProtocol.CJsonMockSendParamCommissionRewardReceiveR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamCommissionRewardReceiveR>(param);
    return mock_send("" + 24011 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

/// <summary>
/// Returns true and reads nothing from param.
/// </summary>
public virtual bool mock_recv_mpf_check(CGameClientProtocol.CJsonMockRecvParamMpfCheck param) {
    return true;
}

/// <summary>
/// The last send method, 25001, is built the same way as the first.
/// </summary>
public bool mock_send_mpf_check_r(CGameClientProtocol.CJsonMockSendParamMpfCheckR param) {
    string json = SydeRel.CJSONDataManager.toJSONData<CGameClientProtocol.CJsonMockSendParamMpfCheckR>(param);
    // Example: with JSON J the frame is "25001;" + Encode(J) + "#", and whatever bool mock_send
    // returns is what the caller receives.
    return mock_send("" + 25001 + ";" + SydeRel.Base64Encoder.Encode(json) + "#");
}

}}
