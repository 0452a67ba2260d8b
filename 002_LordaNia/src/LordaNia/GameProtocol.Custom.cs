/*
 * Builds and sends one request per server function for Amazon billing, missions, event banners,
 * timed events, login, comeback and daily bonuses, raid bosses, rankings and event points, and
 * declares a receive hook for each reply or server notice. Every send follows one recipe: create a
 * network parameter, attach the session cookie, fill rpc number, function name, "act", "rpc" and
 * "seq", serialize a typed send object to JSON, Base64-encode it into "param", copy all form data
 * into the form and call send. The methods share mSessionID, the engine's sequence counter and
 * mSeq. Each receive hook returns true without using its argument; a derived class can override
 * it.
 */
using SydeRel;
using UnityEngine;

namespace LordaNia
{
	public partial class CGameClientProtocol : CBaseWWWProtocol 
	{
		//------------------------------------------------------------------------------------
		// Android Amazon 課金  チャージ通知送信
		//------------------------------------------------------------------------------------
		public bool send_billing_deposit_android_amazon_sync(uint billing_trans_id, string amazon_user_id, string receipt_id, bool isSync)
		{

			if (isSync)
			{
			}
			// Each call builds its own network parameter bound to this protocol object, so no
			// request data is carried over between sends.
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			// The Cookie header is attached only when mSessionID differs from the empty string;
			// otherwise the request goes out with no Cookie header at all.
			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// The numeric rpc id and the FUNCTIONS name travel together; 12020 pairs with
			// BILLING_DEPOSIT_ANDROID_AMAZON, and changing one without the other would make the
			// number and the name disagree.
			param.rpc = 12020;
			param.rpc_str = FUNCTIONS.BILLING_DEPOSIT_ANDROID_AMAZON.ToString();
			// The four form keys in this file are always "act", "rpc", "seq" and, added later,
			// "param"; "act" is the constant 1 for every request here.
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			// Two counters advance on each send: the engine's sequence, whose returned value goes
			// into the form, and this object's mSeq, which is only incremented here and is not
			// written into the request.
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamBillingDepositAndroidAmazon jsonSendparam = new CJsonSendParamBillingDepositAndroidAmazon();
			// The Amazon user id and the receipt id are both passed to push_string with 256 as the
			// second argument, while the transaction id goes through push_uint32.
			jsonSendparam.billing_trans_id = GameSerializer.push_uint32(billing_trans_id);
			jsonSendparam.amazon_user_id = GameSerializer.push_string(amazon_user_id, 256);
			jsonSendparam.receipt_id = GameSerializer.push_string(receipt_id, 256);


			// The debug hook receives the plain JSON text with the rpc number before it is
			// Base64-encoded, so what it sees is the readable payload.
			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(12020, dstdata);

			// The JSON is Base64-encoded before it becomes the "param" field; this must be added
			// before the copy loop below, or the payload would never reach the form.
			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			// Every form-data entry is turned into text with ToString, so integers are sent as
			// decimal strings; for this request "rpc" becomes "12020" and "act" becomes "1".
			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			// The result is whatever send reports for this parameter; nothing else in this method
			// can return false.
			return send(param);
		}
		// recv:Android Amazon 課金 ステータス応答 取得
		public virtual bool recv_billing_deposit_android_amazon_r(CGameClientProtocol.CJsonRecvParamBillingDepositAndroidAmazonR param)
		{ 
			// Reply hook for the Amazon deposit; the default accepts any reply by returning true.
			return true;
		}
		//------------------------------------------------------------------------------------
		// ミッションお知らせ通知
		//------------------------------------------------------------------------------------
		// recv:ミッション発生通知 取得
		public virtual bool recv_mission_occur_r(CGameClientProtocol.CJsonRecvParamMissionOccurR param)
		{ 
			// Server notices about missions arrive through these four hooks; none of them has a
			// send method in this file, and each default returns true.
			return true;
		}
		// recv:ミッション削除通知 取得
		public virtual bool recv_mission_remove_r(CGameClientProtocol.CJsonRecvParamMissionRemoveR param)
		{ 
			return true;
		}
		// recv:ミッション状態更新通知 取得
		public virtual bool recv_mission_update_status_r(CGameClientProtocol.CJsonRecvParamMissionUpdateStatusR param)
		{ 
			return true;
		}
		// recv:進行カウント更新通知 取得
		public virtual bool recv_mission_update_progress_count_r(CGameClientProtocol.CJsonRecvParamMissionUpdateProgressCountR param)
		{ 
			return true;
		}
		//------------------------------------------------------------------------------------
		// ミッションお知らせ確認
		//------------------------------------------------------------------------------------
		public bool send_mission_check()
		{
			// Convenience form that always forwards isSync as true to the method below.
			return send_mission_check_sync(true);
		}
		public bool send_mission_check_sync(bool isSync)
		{

			if (isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// Mission check uses rpc 13100 and MISSION_CHECK.
			param.rpc = 13100;
			param.rpc_str = FUNCTIONS.MISSION_CHECK.ToString();
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamMissionCheck jsonSendparam = new CJsonSendParamMissionCheck();


			// The mission-check send object is serialized with no fields set, so the payload still
			// goes through JSON and Base64 even though it carries only the empty object.
			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(13100, dstdata);

			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			return send(param);
		}
		// recv:ミッションお知らせ確認 応答
		public virtual bool recv_mission_check_r(CGameClientProtocol.CJsonRecvParamMissionCheckR param)
		{ 
			// Single reply hook for the mission check; the default returns true.
			return true;
		}
		//------------------------------------------------------------------------------------
		// イベントバナーリストデータ要求
		//------------------------------------------------------------------------------------
		public bool send_event_banner_get_list()
		{
			// Passes true for isSync; the event banner request takes no arguments.
			return send_event_banner_get_list_sync(true);
		}
		public bool send_event_banner_get_list_sync(bool isSync)
		{

			if (isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// Event banner list uses rpc 14000.
			param.rpc = 14000;
			param.rpc_str = FUNCTIONS.EVENT_BANNER_GET_LIST.ToString();
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamEventBannerGetList jsonSendparam = new CJsonSendParamEventBannerGetList();


			// As with the mission check, the banner request has no fields, so only the header
			// values and the sequence distinguish one call from another.
			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(14000, dstdata);

			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			return send(param);
		}
		// recv:イベントバナーリストデータ要求 応答
		public virtual bool recv_event_banner_get_list_r(CGameClientProtocol.CJsonRecvParamEventBannerGetListR param)
		{ 
			// Two hooks follow: one for the direct reply to the request and one for the list the
			// server sends; both default to true.
			return true;
		}
		// recv:イベントバナーリスト送信
		public virtual bool recv_event_banner_list_r(CGameClientProtocol.CJsonRecvParamEventBannerListR param)
		{ 
			return true;
		}
		//------------------------------------------------------------------------------------
		// 期間限定イベントリストデータ要求
		//------------------------------------------------------------------------------------
		public bool send_game_event_get_list()
		{
			// Forwards to the sync form with isSync set to true.
			return send_game_event_get_list_sync(true);
		}
		public bool send_game_event_get_list_sync(bool isSync)
		{

			if (isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// Timed event list uses rpc 14500 and carries an empty send object, the same shape as
			// the banner request.
			param.rpc = 14500;
			param.rpc_str = FUNCTIONS.GAME_EVENT_GET_LIST.ToString();
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamGameEventGetList jsonSendparam = new CJsonSendParamGameEventGetList();


			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(14500, dstdata);

			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			return send(param);
		}
		// recv:期間限定イベントリストデータ要求 応答
		public virtual bool recv_game_event_get_list_r(CGameClientProtocol.CJsonRecvParamGameEventGetListR param)
		{ 
			// Reply and list hooks for the timed event request; each returns true by default.
			return true;
		}
		// recv:期間限定イベントリスト送信
		public virtual bool recv_game_event_list_r(CGameClientProtocol.CJsonRecvParamGameEventListR param)
		{ 
			return true;
		}
		//------------------------------------------------------------------------------------
		// ログインボーナス確認
		//------------------------------------------------------------------------------------
		public bool send_login_bonus_check(uint event_id)
		{
			// Login bonus check needs an event id, which is passed through unchanged with isSync
			// true.
			return send_login_bonus_check_sync(event_id, true);
		}
		public bool send_login_bonus_check_sync(uint event_id, bool isSync)
		{

			if (isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// Login bonus check uses rpc 15000; the select request below uses 15010.
			param.rpc = 15000;
			param.rpc_str = FUNCTIONS.LOGIN_BONUS_CHECK.ToString();
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamLoginBonusCheck jsonSendparam = new CJsonSendParamLoginBonusCheck();
			// The event id is the only payload field and goes through push_uint32.
			jsonSendparam.event_id = GameSerializer.push_uint32(event_id);


			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(15000, dstdata);

			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			return send(param);
		}
		// recv:ログインボーナス確認 応答
		public virtual bool recv_login_bonus_check_r(CGameClientProtocol.CJsonRecvParamLoginBonusCheckR param)
		{ 
			// Reply hook and a separate info hook for login bonuses; both default to true.
			return true;
		}
		// recv:ログインボーナス情報 送信
		public virtual bool recv_login_bonus_info_r(CGameClientProtocol.CJsonRecvParamLoginBonusInfoR param)
		{ 
			return true;
		}
		//------------------------------------------------------------------------------------
		// ログインボーナス受取選択
		//------------------------------------------------------------------------------------
		public bool send_login_bonus_select(uint event_id, uint[] select_index)
		{
			// Passes the event id and the array of selection indexes straight to the sync form.
			return send_login_bonus_select_sync(event_id, select_index, true);
		}
		public bool send_login_bonus_select_sync(uint event_id, uint[] select_index, bool isSync)
		{

			if (isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// Login bonus selection uses rpc 15010 and LOGIN_BONUS_SELECT.
			param.rpc = 15010;
			param.rpc_str = FUNCTIONS.LOGIN_BONUS_SELECT.ToString();
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamLoginBonusSelect jsonSendparam = new CJsonSendParamLoginBonusSelect();
			jsonSendparam.event_id = GameSerializer.push_uint32(event_id);
			// The index array is handed to push_array with a converter that runs push_uint32 on
			// each element, so every uint index gets the same encoding as a single uint field; for
			// select_index {0, 2} the converter is called for 0 and then for 2.
			jsonSendparam.select_index = GameSerializer.push_array(select_index, (obj) =>
			{
				return GameSerializer.push_uint32(obj);
			});


			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(15010, dstdata);

			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			return send(param);
		}
		// recv:ログインボーナス受取選択 応答
		public virtual bool recv_login_bonus_select_r(CGameClientProtocol.CJsonRecvParamLoginBonusSelectR param)
		{ 
			// Reply hook for the selection, plus a hook for the content list the server sends;
			// both return true by default.
			return true;
		}
		// recv:ログインボーナス内容リスト送信
		public virtual bool recv_login_bonus_content_list_r(CGameClientProtocol.CJsonRecvParamLoginBonusContentListR param)
		{ 
			return true;
		}
		//------------------------------------------------------------------------------------
		// お帰りボーナス確認
		//------------------------------------------------------------------------------------
		public bool send_comeback_bonus_check(uint event_id)
		{
			// Comeback bonus check forwards its event id with isSync true.
			return send_comeback_bonus_check_sync(event_id, true);
		}
		public bool send_comeback_bonus_check_sync(uint event_id, bool isSync)
		{

			if (isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// Comeback bonus check uses rpc 15100; its payload, like the login bonus check, holds
			// only the event id.
			param.rpc = 15100;
			param.rpc_str = FUNCTIONS.COMEBACK_BONUS_CHECK.ToString();
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamComebackBonusCheck jsonSendparam = new CJsonSendParamComebackBonusCheck();
			jsonSendparam.event_id = GameSerializer.push_uint32(event_id);


			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(15100, dstdata);

			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			return send(param);
		}
		// recv:お帰りボーナス確認 応答
		public virtual bool recv_comeback_bonus_check_r(CGameClientProtocol.CJsonRecvParamComebackBonusCheckR param)
		{ 
			// Three hooks serve the comeback bonus: the check reply, the info notice and the
			// content detail notice; each default returns true.
			return true;
		}
		// recv:お帰りボーナス情報 送信
		public virtual bool recv_comeback_bonus_info_r(CGameClientProtocol.CJsonRecvParamComebackBonusInfoR param)
		{ 
			return true;
		}
		// recv:お帰りボーナス詳細情報 送信
		public virtual bool recv_comeback_bonus_content_info_r(CGameClientProtocol.CJsonRecvParamComebackBonusContentInfoR param)
		{ 
			return true;
		}
		//------------------------------------------------------------------------------------
		// デイリーボーナス確認
		//------------------------------------------------------------------------------------
		public bool send_daily_bonus_check(uint event_id)
		{
			// Daily bonus check forwards its event id with isSync true.
			return send_daily_bonus_check_sync(event_id, true);
		}
		public bool send_daily_bonus_check_sync(uint event_id, bool isSync)
		{

			if (isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// Daily bonus check uses rpc 15500 and DAILY_BONUS_CHECK.
			param.rpc = 15500;
			param.rpc_str = FUNCTIONS.DAILY_BONUS_CHECK.ToString();
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamDailyBonusCheck jsonSendparam = new CJsonSendParamDailyBonusCheck();
			jsonSendparam.event_id = GameSerializer.push_uint32(event_id);


			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(15500, dstdata);

			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			return send(param);
		}
		// recv:デイリーボーナス確認 応答
		public virtual bool recv_daily_bonus_check_r(CGameClientProtocol.CJsonRecvParamDailyBonusCheckR param)
		{ 
			// Only one reply hook exists for the daily bonus; it returns true by default.
			return true;
		}
		//------------------------------------------------------------------------------------
		// レイドBoss出現通知
		//------------------------------------------------------------------------------------
		// recv:レイドBoss発見通知 取得
		public virtual bool recv_raid_boss_appear_r(CGameClientProtocol.CJsonRecvParamRaidBossAppearR param)
		{ 
			// Raid boss appearance is a server notice with no matching send method here; the
			// default hook returns true.
			return true;
		}
		//------------------------------------------------------------------------------------
		// レイドBossリスト取得
		//------------------------------------------------------------------------------------
		public bool send_raid_boss_get_list(uint event_id)
		{
			// Raid boss list is requested per event id, passed through with isSync true.
			return send_raid_boss_get_list_sync(event_id, true);
		}
		public bool send_raid_boss_get_list_sync(uint event_id, bool isSync)
		{

			if (isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// Raid requests occupy rpc 16010 through 16600 in this file; the list request is
			// 16010.
			param.rpc = 16010;
			param.rpc_str = FUNCTIONS.RAID_BOSS_GET_LIST.ToString();
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamRaidBossGetList jsonSendparam = new CJsonSendParamRaidBossGetList();
			// The raid list request, like the bonus checks, sends only the event id as a uint.
			jsonSendparam.event_id = GameSerializer.push_uint32(event_id);


			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(16010, dstdata);

			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			return send(param);
		}
		// recv:レイドBossリスト取得 応答
		public virtual bool recv_raid_boss_get_list_r(CGameClientProtocol.CJsonRecvParamRaidBossGetListR param)
		{ 
			// Reply hook and list hook for the raid boss list; both return true by default.
			return true;
		}
		// recv:レイドBossリスト送信
		public virtual bool recv_raid_boss_list_r(CGameClientProtocol.CJsonRecvParamRaidBossListR param)
		{ 
			return true;
		}
		//------------------------------------------------------------------------------------
		// レイドBoss情報取得
		//------------------------------------------------------------------------------------
		public bool send_raid_boss_get_info(ulong raid_boss_uniqid)
		{
			// Raid boss info is requested by the boss's 64-bit unique id rather than an event id.
			return send_raid_boss_get_info_sync(raid_boss_uniqid, true);
		}
		public bool send_raid_boss_get_info_sync(ulong raid_boss_uniqid, bool isSync)		{

			if (isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// Raid boss info uses rpc 16020 and RAID_BOSS_GET_INFO.
			param.rpc = 16020;
			param.rpc_str = FUNCTIONS.RAID_BOSS_GET_INFO.ToString();
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamRaidBossGetInfo jsonSendparam = new CJsonSendParamRaidBossGetInfo();
			// The unique id is a ulong, so it goes through push_uint64 instead of push_uint32.
			jsonSendparam.raid_boss_uniqid = GameSerializer.push_uint64(raid_boss_uniqid);


			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(16020, dstdata);

			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			return send(param);
		}
		// recv:レイドBoss情報取得 応答
		public virtual bool recv_raid_boss_get_info_r(CGameClientProtocol.CJsonRecvParamRaidBossGetInfoR param)
		{ 
			// Reply hook and info hook for a single raid boss; both default to true.
			return true;
		}
		// recv:レイドBoss情報送信
		public virtual bool recv_raid_boss_info_r(CGameClientProtocol.CJsonRecvParamRaidBossInfoR param)
		{ 
			return true;
		}
		//------------------------------------------------------------------------------------
		// レイドBoss戦開始
		//------------------------------------------------------------------------------------
		public bool send_raid_boss_battle_begin(ulong raid_boss_uniqid, uint team_idx)
		{
			// Battle start takes the boss unique id and a team index and forwards both with isSync
			// true.
			return send_raid_boss_battle_begin_sync(raid_boss_uniqid, team_idx, true);
		}
		public bool send_raid_boss_battle_begin_sync(ulong raid_boss_uniqid, uint team_idx, bool isSync)		{

			if (isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// Battle start uses rpc 16100; battle end uses 16110.
			param.rpc = 16100;
			param.rpc_str = FUNCTIONS.RAID_BOSS_BATTLE_BEGIN.ToString();
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamRaidBossBattleBegin jsonSendparam = new CJsonSendParamRaidBossBattleBegin();
			// The payload pairs the 64-bit boss id with a 32-bit team index, each encoded by the
			// serializer method matching its width.
			jsonSendparam.raid_boss_uniqid = GameSerializer.push_uint64(raid_boss_uniqid);
			jsonSendparam.team_idx = GameSerializer.push_uint32(team_idx);


			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(16100, dstdata);

			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			return send(param);
		}
		// recv:レイドBoss戦開始 応答
		public virtual bool recv_raid_boss_battle_begin_r(CGameClientProtocol.CJsonRecvParamRaidBossBattleBeginR param)
		{ 
			// Reply hook for battle start; returns true by default.
			return true;
		}
		//------------------------------------------------------------------------------------
		// レイドBoss戦終了
		//------------------------------------------------------------------------------------
		public bool send_raid_boss_battle_end(ulong raid_boss_uniqid, uint damage, uint score, string battle_log)
		{
			// Battle end carries the boss id, damage, score and a battle log string, all forwarded
			// with isSync true.
			return send_raid_boss_battle_end_sync(raid_boss_uniqid, damage, score, battle_log, true);
		}
		public bool send_raid_boss_battle_end_sync(ulong raid_boss_uniqid, uint damage, uint score, string battle_log, bool isSync)		{

			if (isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// Battle end uses rpc 16110 and RAID_BOSS_BATTLE_END.
			param.rpc = 16110;
			param.rpc_str = FUNCTIONS.RAID_BOSS_BATTLE_END.ToString();
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamRaidBossBattleEnd jsonSendparam = new CJsonSendParamRaidBossBattleEnd();
			// Damage and score are sent as separate uint fields; the battle log is passed to
			// push_string with 4000 as its second argument, unlike the 256 used for the Amazon
			// strings.
			jsonSendparam.raid_boss_uniqid = GameSerializer.push_uint64(raid_boss_uniqid);
			jsonSendparam.damage = GameSerializer.push_uint32(damage);
			jsonSendparam.score = GameSerializer.push_uint32(score);
			jsonSendparam.battle_log = GameSerializer.push_string(battle_log, 4000);


			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(16110, dstdata);

			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			return send(param);
		}
		// recv:レイドBoss戦終了 応答
		public virtual bool recv_raid_boss_battle_end_r(CGameClientProtocol.CJsonRecvParamRaidBossBattleEndR param)
		{ 
			// Reply hook for battle end; the default returns true.
			return true;
		}
		//------------------------------------------------------------------------------------
		// レイド報酬受け取り
		//------------------------------------------------------------------------------------
		public bool send_raid_boss_reward_receive(ulong raid_boss_uniqid)
		{
			// Reward receipt for a raid is keyed by the boss unique id and forwarded with isSync
			// true.
			return send_raid_boss_reward_receive_sync(raid_boss_uniqid, true);
		}
		public bool send_raid_boss_reward_receive_sync(ulong raid_boss_uniqid, bool isSync)		{

			if (isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// Reward receipt uses rpc 16200.
			param.rpc = 16200;
			param.rpc_str = FUNCTIONS.RAID_BOSS_REWARD_RECEIVE.ToString();
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamRaidBossRewardReceive jsonSendparam = new CJsonSendParamRaidBossRewardReceive();
			// Only the 64-bit boss id is sent for a reward claim.
			jsonSendparam.raid_boss_uniqid = GameSerializer.push_uint64(raid_boss_uniqid);


			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(16200, dstdata);

			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			return send(param);
		}
		// recv:レイド報酬受け取り 応答
		public virtual bool recv_raid_boss_reward_receive_r(CGameClientProtocol.CJsonRecvParamRaidBossRewardReceiveR param)
		{ 
			// Reply hook for the claim and a hook for the reward info notice; both return true by
			// default.
			return true;
		}
		// recv:レイド報酬情報送信
		public virtual bool recv_raid_boss_reward_info_r(CGameClientProtocol.CJsonRecvParamRaidBossRewardInfoR param)
		{ 
			return true;
		}
		//------------------------------------------------------------------------------------
		// レイド参加者のリスト取得
		//------------------------------------------------------------------------------------
		public bool send_raid_join_get_list(ulong raid_boss_uniqid)
		{
			// The participant list is requested per boss unique id.
			return send_raid_join_get_list_sync(raid_boss_uniqid, true);
		}
		public bool send_raid_join_get_list_sync(ulong raid_boss_uniqid, bool isSync)		{

			if (isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// Participant list uses rpc 16500 and RAID_JOIN_GET_LIST.
			param.rpc = 16500;
			param.rpc_str = FUNCTIONS.RAID_JOIN_GET_LIST.ToString();
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamRaidJoinGetList jsonSendparam = new CJsonSendParamRaidJoinGetList();
			jsonSendparam.raid_boss_uniqid = GameSerializer.push_uint64(raid_boss_uniqid);


			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(16500, dstdata);

			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			return send(param);
		}
		// recv:レイド参加者のリスト取得 応答
		public virtual bool recv_raid_join_get_list_r(CGameClientProtocol.CJsonRecvParamRaidJoinGetListR param)
		{ 
			// Reply hook and list hook for raid participants; both default to true.
			return true;
		}
		// recv:レイド参加者のリスト送信
		public virtual bool recv_raid_join_list_r(CGameClientProtocol.CJsonRecvParamRaidJoinListR param)
		{ 
			return true;
		}
		//------------------------------------------------------------------------------------
		// レイドBossポイント回復要求
		//------------------------------------------------------------------------------------
		public bool send_raid_point_recovery()
		{
			// Raid point recovery takes no arguments and forwards isSync true.
			return send_raid_point_recovery_sync(true);
		}
		public bool send_raid_point_recovery_sync(bool isSync)
		{

			if (isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// Raid point recovery uses rpc 16600, the highest raid number in this file.
			param.rpc = 16600;
			param.rpc_str = FUNCTIONS.RAID_POINT_RECOVERY.ToString();
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamRaidPointRecovery jsonSendparam = new CJsonSendParamRaidPointRecovery();


			// The recovery payload is an empty send object, so only the header and form fields
			// identify the request.
			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(16600, dstdata);

			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			return send(param);
		}
		// recv:レイドBossポイント回復 応答
		public virtual bool recv_raid_point_recovery_r(CGameClientProtocol.CJsonRecvParamRaidPointRecoveryR param)
		{ 
			// Reply hook for raid point recovery; returns true by default.
			return true;
		}
		//------------------------------------------------------------------------------------
		// イベントランキング情報取得
		//------------------------------------------------------------------------------------
		public bool send_event_ranking_get_list(uint event_id, int ranking_type)
		{
			// Ranking request takes an event id and a ranking type given as an int.
			return send_event_ranking_get_list_sync(event_id, ranking_type, true);
		}
		public bool send_event_ranking_get_list_sync(uint event_id, int ranking_type, bool isSync)
		{

			if (isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// Event ranking uses rpc 17000 and EVENT_RANKING_GET_LIST.
			param.rpc = 17000;
			param.rpc_str = FUNCTIONS.EVENT_RANKING_GET_LIST.ToString();
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamEventRankingGetList jsonSendparam = new CJsonSendParamEventRankingGetList();
			jsonSendparam.event_id = GameSerializer.push_uint32(event_id);
			// The ranking type is encoded with push_enum rather than push_uint32, although the
			// method receives it as a plain int.
			jsonSendparam.ranking_type = GameSerializer.push_enum(ranking_type);


			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(17000, dstdata);

			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			return send(param);
		}
		// recv:イベントランキング情報取得 応答
		public virtual bool recv_event_ranking_get_list_r(CGameClientProtocol.CJsonRecvParamEventRankingGetListR param)
		{ 
			// Reply hook and list hook for the ranking request; both default to true.
			return true;
		}
		// recv:イベントランキング情報送信
		public virtual bool recv_event_ranking_list_r(CGameClientProtocol.CJsonRecvParamEventRankingListR param)
		{ 
			return true;
		}
		//------------------------------------------------------------------------------------
		// イベントポイント情報取得
		//------------------------------------------------------------------------------------
		public bool send_event_point_get(uint event_id)
		{
			// Event point request forwards its event id with isSync true.
			return send_event_point_get_sync(event_id, true);
		}
		public bool send_event_point_get_sync(uint event_id, bool isSync)		{

			if (isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if (mSessionID != "")
			{
				param.header["Cookie"] = mSessionID;
			}
			// Event point request uses rpc 17100 and EVENT_POINT_GET.
			param.rpc = 17100;
			param.rpc_str = FUNCTIONS.EVENT_POINT_GET.ToString();
			param.formdata.Add("act", 1);
			param.formdata.Add("rpc", param.rpc);
			param.formdata.Add("seq", getEngine().incrementSeq());
			mSeq += 1;
			// json送信パラメータ
			CJsonSendParamEventPointGet jsonSendparam = new CJsonSendParamEventPointGet();
			jsonSendparam.event_id = GameSerializer.push_uint32(event_id);


			var dstdata = CJSONDataManager.toJSONData(jsonSendparam);
			onDebugSend(17100, dstdata);

			param.formdata.Add("param", SydeRel.Base64Encoder.Encode(dstdata));

			foreach (System.Collections.DictionaryEntry item in param.formdata)
			{
				param.form.AddField(item.Key.ToString(), item.Value.ToString());
			}
			return send(param);
		}
		// recv:イベントポイント情報取得 応答
		public virtual bool recv_event_point_get_r(CGameClientProtocol.CJsonRecvParamEventPointGetR param)
		{ 
			// Reply hook for the point request and a hook for the point notice the server sends;
			// both return true by default.
			return true;
		}
		// recv:イベントポイント情報送信
		public virtual bool recv_event_point_r(CGameClientProtocol.CJsonRecvParamEventPointR param)
		{ 
			return true;
		}
		//------------------------------------------------------------------------------------
		// イベント達成報酬全件受取情報取得
		//------------------------------------------------------------------------------------
		public bool send_event_achievement_get_reward_receive_info(uint event_id)
		{
			// Forwards the event id to the sync form with isSync true, in the same way as the
			// other wrappers.
			return send_event_achievement_get_reward_receive_info_sync(event_id, true);
		}
	}
}
