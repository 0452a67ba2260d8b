/*
 * Builds and posts client RPC requests for rentals, friends, battle end, items, teams and gacha,
 * and declares the overridable hooks for their replies. Each public send_x method calls its
 * send_x_sync twin with isSync set to true, and every sync method builds its request the same way.
 * It sets the session cookie, the RPC number and name, and the act, rpc and seq form fields, then
 * adds the call's arguments as Base64-encoded JSON under "param" and hands the finished form to
 * send. All requests share mSessionID, the engine's sequence counter and mSeq. Each recv_x method
 * is a virtual hook that returns true unless a subclass overrides it.
 */
using UnityEngine;
using System.Net;
using System.Collections;
using SydeRel;

namespace LordaNia
{

/// <summary>
/// Game client protocol.
/// </summary>
public partial class CGameClientProtocol : CBaseWWWProtocol
{
	/// <summary>
	/// Send player_get_rental synchonously.
	/// </summary>
	public bool send_player_get_rental_sync(bool isSync)
	{
		// The branch body is empty, so true and false for isSync build and send exactly the same
		// request.
		if (isSync == true)
		{
		}
		// A fresh parameter object is made on each call, so headers and form fields never carry
		// over from one request to the next.
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		// Only an exactly empty mSessionID skips the Cookie header; a null value still passes this
		// inequality test and is assigned.
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// The numeric RPC id goes both into the "rpc" form field and into param.rpc, which
		// onDebugSend also receives; rpc_str keeps the enum name next to it.
		param.rpc = 5200;
		param.rpc_str = FUNCTIONS.PLAYER_GET_RENTAL.ToString();
		// Form fields are added in the order act, rpc, seq and then param; "param" can only be
		// added after the JSON is built further down.
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		// incrementSeq is called once per request, before send, so the number is used up even if
		// send later returns false.
		param.formdata.Add("seq", getEngine().incrementSeq());
		// mSeq is this protocol's own count and is advanced together with the engine counter,
		// which supplies the value that is actually sent.
		mSeq ++;
		// This request takes no arguments, so an empty send-parameter object is serialized as the
		// JSON body.
		CJsonSendParamPlayerGetRental json = new CJsonSendParamPlayerGetRental();
		string str = CJSONDataManager.toJSONData<CJsonSendParamPlayerGetRental>(json);
		// onDebugSend gets the plain JSON text before encoding, so debug output shows readable
		// arguments rather than Base64.
		onDebugSend(param.rpc, str);
		// The JSON goes over the wire as Base64 text in the "param" field, not as raw JSON.
		param.formdata.Add("param", Base64Encoder.Encode(str));
		// Copying into the form must come after every formdata entry is added; an entry added
		// after this loop would never reach the request. Each key and value is turned into a
		// string, so rpc 5200 is posted as the text "5200".
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		// The return value is whatever send reports for posting the request; the reply arrives
		// later through the matching recv hook.
		return send(param);
	}
	/// <summary>
	/// Reply hooks are virtual and return true by default; a subclass overrides the ones it needs
	/// to act on the decoded reply object.
	/// </summary>
	public virtual bool recv_player_get_rental_r(CJsonRecvParamPlayerGetRentalR param) { return true; }
	public virtual bool recv_player_get_rental_info_r(CJsonRecvParamPlayerGetRentalInfoR param) { return true; }
	public virtual bool recv_friend_insert_r(CJsonRecvParamFriendInsertR param) { return true; }
	public virtual bool recv_friend_remove_r(CJsonRecvParamFriendRemoveR param) { return true; }
	public virtual bool recv_friend_list_r(CJsonRecvParamFriendListR param) { return true; }
	/// <summary>
	/// Argument-free wrapper that always passes isSync as true to the sync method.
	/// </summary>
	public bool send_friend_get_list()
	{
		return send_friend_get_list_sync(true);
	}
	/// <summary>
	/// Send friend_get_list synchonously.
	/// </summary>
	public bool send_friend_get_list_sync(bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 5510; apart from the number, name and JSON type, the build steps match
		// send_player_get_rental_sync.
		param.rpc = 5510;
		param.rpc_str = FUNCTIONS.FRIEND_GET_LIST.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamFriendGetList json = new CJsonSendParamFriendGetList();
		string str = CJSONDataManager.toJSONData<CJsonSendParamFriendGetList>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	/// <summary>
	/// Reply hook for the 5510 friend list request; recv_friend_list_r above takes a different
	/// reply type.
	/// </summary>
	public virtual bool recv_friend_get_list_r(CJsonRecvParamFriendGetListR param) { return true; }
	public bool send_friend_get_receive_count()
	{
		return send_friend_get_receive_count_sync(true);
	}
	/// <summary>
	/// Send friend_get_receive_count synchonously.
	/// </summary>
	public bool send_friend_get_receive_count_sync(bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 5512 with an empty JSON body, built the same way as the friend list request.
		param.rpc = 5512;
		param.rpc_str = FUNCTIONS.FRIEND_GET_RECEIVE_COUNT.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamFriendGetReceiveCount json = new CJsonSendParamFriendGetReceiveCount();
		string str = CJSONDataManager.toJSONData<CJsonSendParamFriendGetReceiveCount>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	public virtual bool recv_friend_get_receive_count_r(CJsonRecvParamFriendGetReceiveCountR param) { return true; }
	/// <summary>
	/// This hook and recv_friend_get_receive_count_r take different reply types, so a subclass
	/// overrides them separately.
	/// </summary>
	public virtual bool recv_friend_receive_count_r(CJsonRecvParamFriendReceiveCountR param) { return true; }
	public bool send_friend_search_recommend()
	{
		return send_friend_search_recommend_sync(true);
	}
	/// <summary>
	/// Send friend_search_recommend synchonously.
	/// </summary>
	public bool send_friend_search_recommend_sync(bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 5520 and sends an empty JSON body.
		param.rpc = 5520;
		param.rpc_str = FUNCTIONS.FRIEND_SEARCH_RECOMMEND.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamFriendSearchRecommend json = new CJsonSendParamFriendSearchRecommend();
		string str = CJSONDataManager.toJSONData<CJsonSendParamFriendSearchRecommend>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	public virtual bool recv_friend_search_recommend_r(CJsonRecvParamFriendSearchRecommendR param) { return true; }
	/// <summary>
	/// Wrapper that passes player_id on unchanged and sets isSync to true.
	/// </summary>
	public bool send_friend_search_id(string player_id)
	{
		return send_friend_search_id_sync(player_id, true);
	}
	/// <summary>
	/// Send friend_search_id synchonously.
	/// </summary>
	/// <param name="player_id"> is string max=100</param>
	public bool send_friend_search_id_sync(string player_id, bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 5522; for player_id "abc" the form holds act=1, rpc=5522, the next seq value
		// and param set to the Base64 of the JSON holding player_id.
		param.rpc = 5522;
		param.rpc_str = FUNCTIONS.FRIEND_SEARCH_ID.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamFriendSearchId json = new CJsonSendParamFriendSearchId();
		// The player id goes through push_string with the limit 100, the maximum given in the doc
		// comment above.
		json.player_id = GameSerializer.push_string(player_id, 100);
		string str = CJSONDataManager.toJSONData<CJsonSendParamFriendSearchId>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	public virtual bool recv_friend_search_id_r(CJsonRecvParamFriendSearchIdR param) { return true; }
	public bool send_friend_search_name(string player_name)
	{
		return send_friend_search_name_sync(player_name, true);
	}
	/// <summary>
	/// Send friend_search_name synchonously.
	/// </summary>
	/// <param name="player_name"> is string max=256</param>
	public bool send_friend_search_name_sync(string player_name, bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 5524; its one argument is the name string.
		param.rpc = 5524;
		param.rpc_str = FUNCTIONS.FRIEND_SEARCH_NAME.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamFriendSearchName json = new CJsonSendParamFriendSearchName();
		// The name goes through push_string with the limit 256, matching the max=256 in the doc
		// comment, which is larger than the 100 used for the id search.
		json.player_name = GameSerializer.push_string(player_name, 256);
		string str = CJSONDataManager.toJSONData<CJsonSendParamFriendSearchName>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	public virtual bool recv_friend_search_name_r(CJsonRecvParamFriendSearchNameR param) { return true; }
	/// <summary>
	/// Wrapper for a request keyed by a player's ulong unique id.
	/// </summary>
	public bool send_friend_request(ulong player_uniqid)
	{
		return send_friend_request_sync(player_uniqid, true);
	}
	/// <summary>
	/// Send friend_request synchonously.
	/// </summary>
	public bool send_friend_request_sync(ulong player_uniqid, bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 5530 with the player's unique id as its only argument.
		param.rpc = 5530;
		param.rpc_str = FUNCTIONS.FRIEND_REQUEST.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamFriendRequest json = new CJsonSendParamFriendRequest();
		// The 64-bit id is converted by push_uint64 before it goes into the JSON object, as every
		// ulong argument in these requests is.
		json.player_uniqid = GameSerializer.push_uint64(player_uniqid);
		string str = CJSONDataManager.toJSONData<CJsonSendParamFriendRequest>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	public virtual bool recv_friend_request_r(CJsonRecvParamFriendRequestR param) { return true; }
	public bool send_friend_request_apply(ulong player_uniqid)
	{
		return send_friend_request_apply_sync(player_uniqid, true);
	}
	/// <summary>
	/// Send friend_request_apply synchonously.
	/// </summary>
	public bool send_friend_request_apply_sync(ulong player_uniqid, bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 5540; the body matches the friend request, with the same single player_uniqid
		// field.
		param.rpc = 5540;
		param.rpc_str = FUNCTIONS.FRIEND_REQUEST_APPLY.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamFriendRequestApply json = new CJsonSendParamFriendRequestApply();
		json.player_uniqid = GameSerializer.push_uint64(player_uniqid);
		string str = CJSONDataManager.toJSONData<CJsonSendParamFriendRequestApply>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	public virtual bool recv_friend_request_apply_r(CJsonRecvParamFriendRequestApplyR param) { return true; }
	public bool send_friend_request_reject(ulong player_uniqid)
	{
		return send_friend_request_reject_sync(player_uniqid, true);
	}
	/// <summary>
	/// Send friend_request_reject synchonously.
	/// </summary>
	public bool send_friend_request_reject_sync(ulong player_uniqid, bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 5550; the body again carries only player_uniqid.
		param.rpc = 5550;
		param.rpc_str = FUNCTIONS.FRIEND_REQUEST_REJECT.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamFriendRequestReject json = new CJsonSendParamFriendRequestReject();
		json.player_uniqid = GameSerializer.push_uint64(player_uniqid);
		string str = CJSONDataManager.toJSONData<CJsonSendParamFriendRequestReject>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	public virtual bool recv_friend_request_reject_r(CJsonRecvParamFriendRequestRejectR param) { return true; }
	public bool send_friend_delete(ulong player_uniqid)
	{
		return send_friend_delete_sync(player_uniqid, true);
	}
	/// <summary>
	/// Send friend_delete synchonously.
	/// </summary>
	public bool send_friend_delete_sync(ulong player_uniqid, bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 5560; the build steps are the same as the other requests that send only a
		// player id.
		param.rpc = 5560;
		param.rpc_str = FUNCTIONS.FRIEND_DELETE.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamFriendDelete json = new CJsonSendParamFriendDelete();
		json.player_uniqid = GameSerializer.push_uint64(player_uniqid);
		string str = CJSONDataManager.toJSONData<CJsonSendParamFriendDelete>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	public virtual bool recv_friend_delete_r(CJsonRecvParamFriendDeleteR param) { return true; }
	/// <summary>
	/// is_favorite is a byte, and the caller passes it through unchanged to the sync method.
	/// </summary>
	public bool send_friend_favorite(ulong player_uniqid, byte is_favorite)
	{
		return send_friend_favorite_sync(player_uniqid, is_favorite, true);
	}
	/// <summary>
	/// Send friend_favorite synchonously.
	/// </summary>
	public bool send_friend_favorite_sync(ulong player_uniqid, byte is_favorite, bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 5570, the only friend request here that sends two fields.
		param.rpc = 5570;
		param.rpc_str = FUNCTIONS.FRIEND_FAVORITE.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamFriendFavorite json = new CJsonSendParamFriendFavorite();
		json.player_uniqid = GameSerializer.push_uint64(player_uniqid);
		// The byte flag goes through push_uint8, so it is written as an 8-bit value next to the
		// 64-bit player id.
		json.is_favorite = GameSerializer.push_uint8(is_favorite);
		string str = CJSONDataManager.toJSONData<CJsonSendParamFriendFavorite>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	public virtual bool recv_friend_favorite_r(CJsonRecvParamFriendFavoriteR param) { return true; }
	/// <summary>
	/// Battle info has a reply hook but no matching send method in this file.
	/// </summary>
	public virtual bool recv_battle_info_r(CJsonRecvParamBattleInfoR param) { return true; }
	public bool send_battle_end()
	{
		return send_battle_end_sync(true);
	}
	/// <summary>
	/// Send battle_end synchonously.
	/// </summary>
	public bool send_battle_end_sync(bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 6010 with an empty JSON body.
		param.rpc = 6010;
		param.rpc_str = FUNCTIONS.BATTLE_END.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamBattleEnd json = new CJsonSendParamBattleEnd();
		string str = CJSONDataManager.toJSONData<CJsonSendParamBattleEnd>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	public virtual bool recv_battle_end_r(CJsonRecvParamBattleEndR param) { return true; }
	/// <summary>
	/// The hooks from here to the next send method only receive replies; this file sends no
	/// requests for raid boss info or item insert, remove and update.
	/// </summary>
	public virtual bool recv_raid_boss_battle_info_r(CJsonRecvParamRaidBossBattleInfoR param) { return true; }
	public virtual bool recv_item_insert_r(CJsonRecvParamItemInsertR param) { return true; }
	public virtual bool recv_item_remove_r(CJsonRecvParamItemRemoveR param) { return true; }
	public virtual bool recv_item_amount_update_r(CJsonRecvParamItemAmountUpdateR param) { return true; }
	public virtual bool recv_item_is_equip_update_r(CJsonRecvParamItemIsEquipUpdateR param) { return true; }
	public virtual bool recv_item_equip_unit_uniqid_update_r(CJsonRecvParamItemEquipUnitUniqidUpdateR param) { return true; }
	/// <summary>
	/// Wrapper for a request that takes one item unique id.
	/// </summary>
	public bool send_item_view_detail(ulong item_uniqid)
	{
		return send_item_view_detail_sync(item_uniqid, true);
	}
	/// <summary>
	/// Send item_view_detail synchonously.
	/// </summary>
	public bool send_item_view_detail_sync(ulong item_uniqid, bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 7013 and sends the item's unique id.
		param.rpc = 7013;
		param.rpc_str = FUNCTIONS.ITEM_VIEW_DETAIL.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamItemViewDetail json = new CJsonSendParamItemViewDetail();
		json.item_uniqid = GameSerializer.push_uint64(item_uniqid);
		string str = CJSONDataManager.toJSONData<CJsonSendParamItemViewDetail>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	public virtual bool recv_item_view_detail_r(CJsonRecvParamItemViewDetailR param) { return true; }
	/// <summary>
	/// Takes an array of sell entries, which the caller passes unchanged.
	/// </summary>
	public bool send_item_sell(ItemSellInfo[] item_sell_info)
	{
		return send_item_sell_sync(item_sell_info, true);
	}
	/// <summary>
	/// Send item_sell synchonously.
	/// </summary>
	public bool send_item_sell_sync(ItemSellInfo[] item_sell_info, bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 7020; it is the one item request here whose argument is an array.
		param.rpc = 7020;
		param.rpc_str = FUNCTIONS.ITEM_SELL.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamItemSell json = new CJsonSendParamItemSell();
		// push_array maps each ItemSellInfo to a JsonItemSellInfo through push_item_sell_info, one
		// call per element, and the result becomes the item_sell_info field.
		json.item_sell_info = GameSerializer.push_array<ItemSellInfo, JsonItemSellInfo>(item_sell_info, (obj) => { return GameSerializer.push_item_sell_info(obj); });
		string str = CJSONDataManager.toJSONData<CJsonSendParamItemSell>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	public virtual bool recv_item_sell_r(CJsonRecvParamItemSellR param) { return true; }
	public bool send_item_use(ulong item_uniqid)
	{
		return send_item_use_sync(item_uniqid, true);
	}
	/// <summary>
	/// Send item_use synchonously.
	/// </summary>
	public bool send_item_use_sync(ulong item_uniqid, bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 7100 with the item's unique id, built the same way as the view-detail request.
		param.rpc = 7100;
		param.rpc_str = FUNCTIONS.ITEM_USE.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamItemUse json = new CJsonSendParamItemUse();
		json.item_uniqid = GameSerializer.push_uint64(item_uniqid);
		string str = CJSONDataManager.toJSONData<CJsonSendParamItemUse>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	public virtual bool recv_item_use_r(CJsonRecvParamItemUseR param) { return true; }
	/// <summary>
	/// Takes the main team index and the whole team array in one call.
	/// </summary>
	public bool send_team_update(uint main_team_idx, TeamInfo[] team_list)
	{
		return send_team_update_sync(main_team_idx, team_list, true);
	}
	/// <summary>
	/// Send team_update synchonously.
	/// </summary>
	public bool send_team_update_sync(uint main_team_idx, TeamInfo[] team_list, bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 8000, the only team request in this file.
		param.rpc = 8000;
		param.rpc_str = FUNCTIONS.TEAM_UPDATE.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamTeamUpdate json = new CJsonSendParamTeamUpdate();
		// main_team_idx is sent as a uint32 next to the list; nothing in this method checks that
		// it falls within team_list.
		json.main_team_idx = GameSerializer.push_uint32(main_team_idx);
		// Each TeamInfo is converted through push_team_info, the same way the sell entries are
		// converted above.
		json.team_list = GameSerializer.push_array<TeamInfo, JsonTeamInfo>(team_list, (obj) => { return GameSerializer.push_team_info(obj); });
		string str = CJSONDataManager.toJSONData<CJsonSendParamTeamUpdate>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	public virtual bool recv_team_update_r(CJsonRecvParamTeamUpdateR param) { return true; }
	public bool send_gacha_get_list()
	{
		return send_gacha_get_list_sync(true);
	}
	/// <summary>
	/// Send gacha_get_list synchonously.
	/// </summary>
	public bool send_gacha_get_list_sync(bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 9000 with an empty JSON body.
		param.rpc = 9000;
		param.rpc_str = FUNCTIONS.GACHA_GET_LIST.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamGachaGetList json = new CJsonSendParamGachaGetList();
		string str = CJSONDataManager.toJSONData<CJsonSendParamGachaGetList>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	public virtual bool recv_gacha_get_list_r(CJsonRecvParamGachaGetListR param) { return true; }
	/// <summary>
	/// Reply hook with its own reply type, separate from recv_gacha_get_list_r above.
	/// </summary>
	public virtual bool recv_gacha_list_r(CJsonRecvParamGachaListR param) { return true; }
	/// <summary>
	/// Takes the gacha id and a count and passes both to the sync method.
	/// </summary>
	public bool send_gacha_run(uint gacha_id, uint count)
	{
		return send_gacha_run_sync(gacha_id, count, true);
	}
	/// <summary>
	/// Send gacha_run synchonously.
	/// </summary>
	public bool send_gacha_run_sync(uint gacha_id, uint count, bool isSync)
	{
		if (isSync == true)
		{
		}
		CWWWNetworkParameter param = new CWWWNetworkParameter(this);
		if (mSessionID != string.Empty)
		{
			param.header ["Cookie"] = mSessionID;
		}
		// Uses RPC 9010; both arguments are uint32 values.
		param.rpc = 9010;
		param.rpc_str = FUNCTIONS.GACHA_RUN.ToString();
		param.formdata.Add("act", 1);
		param.formdata.Add("rpc", param.rpc);
		param.formdata.Add("seq", getEngine().incrementSeq());
		mSeq ++;
		CJsonSendParamGachaRun json = new CJsonSendParamGachaRun();
		// gacha_id and count each go through push_uint32 as separate fields; count is sent as
		// given, with no range check here.
		json.gacha_id = GameSerializer.push_uint32(gacha_id);
		json.count = GameSerializer.push_uint32(count);
		string str = CJSONDataManager.toJSONData<CJsonSendParamGachaRun>(json);
		onDebugSend(param.rpc, str);
		param.formdata.Add("param", Base64Encoder.Encode(str));
		foreach (DictionaryEntry kvp in param.formdata)
		{
			param.form.AddField(kvp.Key.ToString(), kvp.Value.ToString());
		}
		return send(param);
	}
	public virtual bool recv_gacha_run_r(CJsonRecvParamGachaRunR param) { return true; }
	/// <summary>
	/// Gacha result and present insert and remove only have reply hooks in this file, each
	/// returning true unless overridden.
	/// </summary>
	public virtual bool recv_gacha_result_r(CJsonRecvParamGachaResultR param) { return true; }
	public virtual bool recv_present_insert_r(CJsonRecvParamPresentInsertR param) { return true; }
	public virtual bool recv_present_remove_r(CJsonRecvParamPresentRemoveR param) { return true; }
}

}
