/*
 * Turns a query-string style request into an RPC number and a JSON payload, then passes that
 * payload to a matching mock_recv_ handler of this partial class. mock_dispatch splits the text
 * into key=value pairs and keeps the rpc number and the Base64-decoded param text. It switches on
 * the number cast to FUNCTIONS. Each case parses the same param text into its own
 * CJsonMockRecvParam type through SydeRel.CJSONDataManager.parseJSONData and passes the result to
 * its handler. The method returns true on every path that finishes without an exception, whether
 * or not a case matched.
 */
namespace LordaNia
{
	public partial class CGameClientProtocol : SydeRel.CBaseWWWProtocol
	{
		/// <summary>
		/// Overrides the base protocol's dispatch hook with input shaped like
		/// act=x&amp;rpc=5&amp;param=abc%3d, where only rpc and param affect the outcome. A null
		/// data throws NullReferenceException at the first Split, before anything is parsed or
		/// dispatched.
		/// </summary>
		public override bool mock_dispatch(string data)
		{
			// Starts at -1 so that a string with no rpc key still reaches the switch. There -1
			// selects a case only if some FUNCTIONS member has that value; otherwise nothing is
			// dispatched.
			int rpc = -1;
			// Stays empty when no param key is present, and that empty text is still passed to
			// whichever parser the rpc number selects.
			string param = string.Empty;

			// Split keeps empty pieces, so a trailing '&' or a doubled '&&' yields an empty entry.
			// That entry's first field is an empty string, which matches no key and is skipped.
			string[] info = data.Split('&');

			// Pairs are read left to right and each match overwrites the earlier value, so with
			// rpc=3&rpc=7 the number used is 7. Every param occurrence is decoded as it is met, so
			// a bad earlier param can throw even when a later one would decode.
			for (int i = 0; i < info.Length; i++)
			{
				// Splitting on every '=' means a value cannot hold a raw '='. For param=ab=c only
				// ab is kept. A piece with no '=' gives a one-element array: that is harmless for
				// act or unknown keys, but reading info2[1] for rpc or param then throws
				// IndexOutOfRangeException.
				string[] info2 = info[i].Split('=');

				// Keys are matched exactly and case-sensitively, so RPC or Param count as unknown
				// keys and are ignored without error.
				switch (info2[0])
				{
				// The act value is read by no code here and has no effect on which handler runs.
				case "act":
					break;

                case "rpc":
				    // int.Parse allows surrounding whitespace and a leading sign, so rpc=-1 is
				    // accepted. Non-numeric text throws FormatException, and a number outside the
				    // Int32 range throws OverflowException.
				    rpc = int.Parse(info2[1]);
				    break;

				case "param":
					// Base64 padding is made of '=' characters, which the split above would cut
					// off. They therefore arrive as %3d and are restored before decoding: a value
					// ending in %3d%3d ends in == when decoded. Only the lowercase form is
					// replaced, so %3D and any other percent escape reach the decoder unchanged.
					param = SydeRel.Base64Encoder.Decode(info2[1].Replace("%3d", "="));
					break;
				}
			}

			// The int is cast to FUNCTIONS without a range check, since C# accepts any int in an
			// enum cast. A number with no matching case falls through the switch with nothing
			// dispatched. Case labels must be distinct constants, so two members sharing a value
			// could not both appear here.
			switch ((FUNCTIONS)rpc)
			{
			// Every case takes the same two steps: parse param into the payload type named for the
			// function, then call the handler with the matching lowercase name. The braces give
			// each jsonData its own scope, which lets every case reuse that variable name with a
			// different type.
			case FUNCTIONS.GET_ERROR_MESSAGE:
				{
					// parseJSONData receives the decoded text directly. Its result for empty or
					// malformed JSON is decided inside SydeRel, and that result goes to the
					// handler without a null check here.
					CJsonMockRecvParamGetErrorMessage jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamGetErrorMessage>(param);
					mock_recv_get_error_message(jsonData);
				}
				break;

			// The generic argument alone picks the payload type. The handler call compiles only if
			// the handler's parameter accepts that type, and that is what ties each payload type
			// to its handler.
			case FUNCTIONS.PING:
				{
					CJsonMockRecvParamPing jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamPing>(param);
					mock_recv_ping(jsonData);
				}
				break;

			// Handlers run synchronously on the caller's thread. mock_dispatch returns only after
			// the chosen mock_recv_ method returns, and any exception it throws passes straight
			// out to the caller.
			case FUNCTIONS.SERVER_UTC:
				{
					CJsonMockRecvParamServerUtc jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamServerUtc>(param);
					mock_recv_server_utc(jsonData);
				}
				break;

			case FUNCTIONS.CLIENT_LOG:
				{
					CJsonMockRecvParamClientLog jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamClientLog>(param);
					mock_recv_client_log(jsonData);
				}
				break;

			case FUNCTIONS.REQUEST_TEMPORARY_CREDENTIAL:
				{
					CJsonMockRecvParamRequestTemporaryCredential jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamRequestTemporaryCredential>(param);
					mock_recv_request_temporary_credential(jsonData);
				}
				break;

			case FUNCTIONS.REQUEST_TOKEN_CREDENTIAL:
				{
					CJsonMockRecvParamRequestTokenCredential jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamRequestTokenCredential>(param);
					mock_recv_request_token_credential(jsonData);
				}
				break;

			// Case order does not affect which handler runs, because each label is a distinct
			// constant. Cases can be moved or regrouped without changing routing.
			case FUNCTIONS.SESSION_CREATE:
				{
					CJsonMockRecvParamSessionCreate jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamSessionCreate>(param);
					mock_recv_session_create(jsonData);
				}
				break;

			case FUNCTIONS.GET_ANDROID_VERSION:
				{
					CJsonMockRecvParamGetAndroidVersion jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamGetAndroidVersion>(param);
					mock_recv_get_android_version(jsonData);
				}
				break;

			case FUNCTIONS.GET_IOS_VERSION:
				{
					CJsonMockRecvParamGetIosVersion jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamGetIosVersion>(param);
					mock_recv_get_ios_version(jsonData);
				}
				break;

			case FUNCTIONS.GET_SOUND_VERSION:
				{
					CJsonMockRecvParamGetSoundVersion jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamGetSoundVersion>(param);
					mock_recv_get_sound_version(jsonData);
				}
				break;

			// A FUNCTIONS value with no case here passes the cast, is ignored and still yields
			// true. Supporting a new function takes a new case with its own payload type and
			// handler.
			case FUNCTIONS.USER_CREATE:
				{
					CJsonMockRecvParamUserCreate jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamUserCreate>(param);
					mock_recv_user_create(jsonData);
				}
				break;

			case FUNCTIONS.LOGIN:
				{
					CJsonMockRecvParamLogin jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamLogin>(param);
					mock_recv_login(jsonData);
				}
				break;

			case FUNCTIONS.LOGIN_CHECK:
				{
					CJsonMockRecvParamLoginCheck jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamLoginCheck>(param);
					mock_recv_login_check(jsonData);
				}
				break;

			case FUNCTIONS.LOGIN_CHECK_ONCE:
				{
					CJsonMockRecvParamLoginCheckOnce jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamLoginCheckOnce>(param);
					mock_recv_login_check_once(jsonData);
				}
				break;

			// The param text is parsed once per call, and only by the selected case. Payload types
			// belonging to other cases are never constructed for that request.
			case FUNCTIONS.CHEAT_COMMAND:
				{
					CJsonMockRecvParamCheatCommand jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamCheatCommand>(param);
					mock_recv_cheat_command(jsonData);
				}
				break;

			case FUNCTIONS.DEVICE_INFO:
				{
					CJsonMockRecvParamDeviceInfo jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamDeviceInfo>(param);
					mock_recv_device_info(jsonData);
				}
				break;

			case FUNCTIONS.LOAD:
				{
					CJsonMockRecvParamLoad jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamLoad>(param);
					mock_recv_load(jsonData);
				}
				break;

			case FUNCTIONS.UNIT_LOCKED_UPDATE:
				{
					CJsonMockRecvParamUnitLockedUpdate jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamUnitLockedUpdate>(param);
					mock_recv_unit_locked_update(jsonData);
				}
				break;

			case FUNCTIONS.UNIT_EQUIP_UPDATE:
				{
					CJsonMockRecvParamUnitEquipUpdate jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamUnitEquipUpdate>(param);
					mock_recv_unit_equip_update(jsonData);
				}
				break;

			case FUNCTIONS.UNIT_VIEW_DETAIL:
				{
					CJsonMockRecvParamUnitViewDetail jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamUnitViewDetail>(param);
					mock_recv_unit_view_detail(jsonData);
				}
				break;

			case FUNCTIONS.UNIT_COMBINE_STRENGTH:
				{
					CJsonMockRecvParamUnitCombineStrength jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamUnitCombineStrength>(param);
					mock_recv_unit_combine_strength(jsonData);
				}
				break;

			case FUNCTIONS.UNIT_COMBINE_EVOLVE:
				{
					CJsonMockRecvParamUnitCombineEvolve jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamUnitCombineEvolve>(param);
					mock_recv_unit_combine_evolve(jsonData);
				}
				break;

			case FUNCTIONS.UNIT_SELL:
				{
					CJsonMockRecvParamUnitSell jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamUnitSell>(param);
					mock_recv_unit_sell(jsonData);
				}
				break;

			case FUNCTIONS.QUEST_CHECK:
				{
					CJsonMockRecvParamQuestCheck jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamQuestCheck>(param);
					mock_recv_quest_check(jsonData);
				}
				break;

			case FUNCTIONS.QUEST_RECEIVE:
				{
					CJsonMockRecvParamQuestReceive jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamQuestReceive>(param);
					mock_recv_quest_receive(jsonData);
				}
				break;

			case FUNCTIONS.QUEST_RETIRE:
				{
					CJsonMockRecvParamQuestRetire jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamQuestRetire>(param);
					mock_recv_quest_retire(jsonData);
				}
				break;

			case FUNCTIONS.QUEST_CLEAR:
				{
					CJsonMockRecvParamQuestClear jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamQuestClear>(param);
					mock_recv_quest_clear(jsonData);
				}
				break;

			case FUNCTIONS.QUEST_CONTINUE:
				{
					CJsonMockRecvParamQuestContinue jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamQuestContinue>(param);
					mock_recv_quest_continue(jsonData);
				}
				break;

			case FUNCTIONS.QUEST_RANKING_GET:
				{
					CJsonMockRecvParamQuestRankingGet jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamQuestRankingGet>(param);
					mock_recv_quest_ranking_get(jsonData);
				}
				break;

			case FUNCTIONS.QUEST_FRIEND_RANKING_GET:
				{
					CJsonMockRecvParamQuestFriendRankingGet jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamQuestFriendRankingGet>(param);
					mock_recv_quest_friend_ranking_get(jsonData);
				}
				break;

			case FUNCTIONS.PLAYER_INSERT:
				{
					CJsonMockRecvParamPlayerInsert jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamPlayerInsert>(param);
					mock_recv_player_insert(jsonData);
				}
				break;

			case FUNCTIONS.PLAYER_NAME_UPDATE:
				{
					CJsonMockRecvParamPlayerNameUpdate jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamPlayerNameUpdate>(param);
					mock_recv_player_name_update(jsonData);
				}
				break;

			case FUNCTIONS.PLAYER_NAME_CHECK:
				{
					CJsonMockRecvParamPlayerNameCheck jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamPlayerNameCheck>(param);
					mock_recv_player_name_check(jsonData);
				}
				break;

			case FUNCTIONS.PLAYER_GET_RENTAL:
				{
					CJsonMockRecvParamPlayerGetRental jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamPlayerGetRental>(param);
					mock_recv_player_get_rental(jsonData);
				}
				break;

			case FUNCTIONS.FRIEND_GET_LIST:
				{
					CJsonMockRecvParamFriendGetList jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamFriendGetList>(param);
					mock_recv_friend_get_list(jsonData);
				}
				break;

			case FUNCTIONS.FRIEND_GET_RECEIVE_COUNT:
				{
					CJsonMockRecvParamFriendGetReceiveCount jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamFriendGetReceiveCount>(param);
					mock_recv_friend_get_receive_count(jsonData);
				}
				break;

			case FUNCTIONS.FRIEND_SEARCH_RECOMMEND:
				{
					CJsonMockRecvParamFriendSearchRecommend jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamFriendSearchRecommend>(param);
					mock_recv_friend_search_recommend(jsonData);
				}
				break;

			case FUNCTIONS.FRIEND_SEARCH_ID:
				{
					CJsonMockRecvParamFriendSearchId jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamFriendSearchId>(param);
					mock_recv_friend_search_id(jsonData);
				}
				break;

			case FUNCTIONS.FRIEND_SEARCH_NAME:
				{
					CJsonMockRecvParamFriendSearchName jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamFriendSearchName>(param);
					mock_recv_friend_search_name(jsonData);
				}
				break;

			case FUNCTIONS.FRIEND_REQUEST:
				{
					CJsonMockRecvParamFriendRequest jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamFriendRequest>(param);
					mock_recv_friend_request(jsonData);
				}
				break;

			case FUNCTIONS.FRIEND_REQUEST_APPLY:
				{
					CJsonMockRecvParamFriendRequestApply jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamFriendRequestApply>(param);
					mock_recv_friend_request_apply(jsonData);
				}
				break;

			case FUNCTIONS.FRIEND_REQUEST_REJECT:
				{
					CJsonMockRecvParamFriendRequestReject jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamFriendRequestReject>(param);
					mock_recv_friend_request_reject(jsonData);
				}
				break;

			case FUNCTIONS.FRIEND_DELETE:
				{
					CJsonMockRecvParamFriendDelete jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamFriendDelete>(param);
					mock_recv_friend_delete(jsonData);
				}
				break;

			case FUNCTIONS.FRIEND_FAVORITE:
				{
					CJsonMockRecvParamFriendFavorite jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamFriendFavorite>(param);
					mock_recv_friend_favorite(jsonData);
				}
				break;

			// Each case ends in break because C# does not let control fall from one non-empty case
			// section into the next. Removing a break is a compile error rather than a silent
			// change in routing.
			case FUNCTIONS.BATTLE_END:
				{
					CJsonMockRecvParamBattleEnd jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamBattleEnd>(param);
					mock_recv_battle_end(jsonData);
				}
				break;

			case FUNCTIONS.ITEM_VIEW_DETAIL:
				{
					CJsonMockRecvParamItemViewDetail jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamItemViewDetail>(param);
					mock_recv_item_view_detail(jsonData);
				}
				break;

			case FUNCTIONS.ITEM_SELL:
				{
					CJsonMockRecvParamItemSell jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamItemSell>(param);
					mock_recv_item_sell(jsonData);
				}
				break;

			case FUNCTIONS.ITEM_USE:
				{
					CJsonMockRecvParamItemUse jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamItemUse>(param);
					mock_recv_item_use(jsonData);
				}
				break;

			case FUNCTIONS.TEAM_UPDATE:
				{
					CJsonMockRecvParamTeamUpdate jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamTeamUpdate>(param);
					mock_recv_team_update(jsonData);
				}
				break;

			case FUNCTIONS.GACHA_GET_LIST:
				{
					CJsonMockRecvParamGachaGetList jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamGachaGetList>(param);
					mock_recv_gacha_get_list(jsonData);
				}
				break;

			case FUNCTIONS.GACHA_RUN:
				{
					CJsonMockRecvParamGachaRun jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamGachaRun>(param);
					mock_recv_gacha_run(jsonData);
				}
				break;

			// A request carries one effective rpc, so one call to mock_dispatch runs at most one
			// handler. Several functions need one call each.
			case FUNCTIONS.PRESENT_RECEIVE:
				{
					CJsonMockRecvParamPresentReceive jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamPresentReceive>(param);
					mock_recv_present_receive(jsonData);
				}
				break;

			case FUNCTIONS.PRESENT_DELETE:
				{
					CJsonMockRecvParamPresentDelete jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamPresentDelete>(param);
					mock_recv_present_delete(jsonData);
				}
				break;

			case FUNCTIONS.PRESENT_READ:
				{
					CJsonMockRecvParamPresentRead jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamPresentRead>(param);
					mock_recv_present_read(jsonData);
				}
				break;

			case FUNCTIONS.PRESENT_GET_LIST:
				{
					CJsonMockRecvParamPresentGetList jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamPresentGetList>(param);
					mock_recv_present_get_list(jsonData);
				}
				break;

			case FUNCTIONS.PRESENT_GET_AMOUNT:
				{
					CJsonMockRecvParamPresentGetAmount jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamPresentGetAmount>(param);
					mock_recv_present_get_amount(jsonData);
				}
				break;

			case FUNCTIONS.SHOP_LINEUP_GET_LIST:
				{
					CJsonMockRecvParamShopLineupGetList jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamShopLineupGetList>(param);
					mock_recv_shop_lineup_get_list(jsonData);
				}
				break;

			case FUNCTIONS.SHOP_BUY:
				{
					CJsonMockRecvParamShopBuy jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamShopBuy>(param);
					mock_recv_shop_buy(jsonData);
				}
				break;

			case FUNCTIONS.ITEM_SHOP_LINEUP_GET_LIST:
				{
					CJsonMockRecvParamItemShopLineupGetList jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamItemShopLineupGetList>(param);
					mock_recv_item_shop_lineup_get_list(jsonData);
				}
				break;

			case FUNCTIONS.ITEM_SHOP_BUY:
				{
					CJsonMockRecvParamItemShopBuy jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamItemShopBuy>(param);
					mock_recv_item_shop_buy(jsonData);
				}
				break;

			// This method applies no check of its own to billing payloads, or to any other, before
			// the handler receives them.
			case FUNCTIONS.BILLING_SEND_BIRTH_YEAR_MONTH:
				{
					CJsonMockRecvParamBillingSendBirthYearMonth jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamBillingSendBirthYearMonth>(param);
					mock_recv_billing_send_birth_year_month(jsonData);
				}
				break;

			case FUNCTIONS.BILLING_GET_PRODUCT_INFO:
				{
					CJsonMockRecvParamBillingGetProductInfo jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamBillingGetProductInfo>(param);
					mock_recv_billing_get_product_info(jsonData);
				}
				break;

			case FUNCTIONS.BILLING_GET_TRANS_ID:
				{
					CJsonMockRecvParamBillingGetTransId jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamBillingGetTransId>(param);
					mock_recv_billing_get_trans_id(jsonData);
				}
				break;

			case FUNCTIONS.BILLING_DEPOSIT_IOS:
				{
					CJsonMockRecvParamBillingDepositIos jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamBillingDepositIos>(param);
					mock_recv_billing_deposit_ios(jsonData);
				}
				break;

			case FUNCTIONS.BILLING_DEPOSIT_ANDROID:
				{
					CJsonMockRecvParamBillingDepositAndroid jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamBillingDepositAndroid>(param);
					mock_recv_billing_deposit_android(jsonData);
				}
				break;

			case FUNCTIONS.BILLING_GET_CHARGE_MONEY_THIS_MONTH:
				{
					CJsonMockRecvParamBillingGetChargeMoneyThisMonth jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamBillingGetChargeMoneyThisMonth>(param);
					mock_recv_billing_get_charge_money_this_month(jsonData);
				}
				break;

			case FUNCTIONS.BILLING_GET_POINT_DETAILS:
				{
					CJsonMockRecvParamBillingGetPointDetails jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamBillingGetPointDetails>(param);
					mock_recv_billing_get_point_details(jsonData);
				}
				break;

			case FUNCTIONS.BILLING_STEP:
				{
					CJsonMockRecvParamBillingStep jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamBillingStep>(param);
					mock_recv_billing_step(jsonData);
				}
				break;

			case FUNCTIONS.BILLING_DEPOSIT_ANDROID_AMAZON:
				{
					CJsonMockRecvParamBillingDepositAndroidAmazon jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamBillingDepositAndroidAmazon>(param);
					mock_recv_billing_deposit_android_amazon(jsonData);
				}
				break;

			case FUNCTIONS.MISSION_CHECK:
				{
					CJsonMockRecvParamMissionCheck jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamMissionCheck>(param);
					mock_recv_mission_check(jsonData);
				}
				break;

			case FUNCTIONS.EVENT_BANNER_GET_LIST:
				{
					CJsonMockRecvParamEventBannerGetList jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamEventBannerGetList>(param);
					mock_recv_event_banner_get_list(jsonData);
				}
				break;

			case FUNCTIONS.GAME_EVENT_GET_LIST:
				{
					CJsonMockRecvParamGameEventGetList jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamGameEventGetList>(param);
					mock_recv_game_event_get_list(jsonData);
				}
				break;

			case FUNCTIONS.LOGIN_BONUS_CHECK:
				{
					CJsonMockRecvParamLoginBonusCheck jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamLoginBonusCheck>(param);
					mock_recv_login_bonus_check(jsonData);
				}
				break;

			case FUNCTIONS.LOGIN_BONUS_SELECT:
				{
					CJsonMockRecvParamLoginBonusSelect jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamLoginBonusSelect>(param);
					mock_recv_login_bonus_select(jsonData);
				}
				break;

			case FUNCTIONS.COMEBACK_BONUS_CHECK:
				{
					CJsonMockRecvParamComebackBonusCheck jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamComebackBonusCheck>(param);
					mock_recv_comeback_bonus_check(jsonData);
				}
				break;

			case FUNCTIONS.DAILY_BONUS_CHECK:
				{
					CJsonMockRecvParamDailyBonusCheck jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamDailyBonusCheck>(param);
					mock_recv_daily_bonus_check(jsonData);
				}
				break;

			case FUNCTIONS.RAID_BOSS_GET_LIST:
				{
					CJsonMockRecvParamRaidBossGetList jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamRaidBossGetList>(param);
					mock_recv_raid_boss_get_list(jsonData);
				}
				break;

			case FUNCTIONS.RAID_BOSS_GET_INFO:
				{
					CJsonMockRecvParamRaidBossGetInfo jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamRaidBossGetInfo>(param);
					mock_recv_raid_boss_get_info(jsonData);
				}
				break;

			// Begin and end requests are dispatched independently. This method records nothing
			// between calls, so it cannot tell whether a begin came before an end.
			case FUNCTIONS.RAID_BOSS_BATTLE_BEGIN:
				{
					CJsonMockRecvParamRaidBossBattleBegin jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamRaidBossBattleBegin>(param);
					mock_recv_raid_boss_battle_begin(jsonData);
				}
				break;

			case FUNCTIONS.RAID_BOSS_BATTLE_END:
				{
					CJsonMockRecvParamRaidBossBattleEnd jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamRaidBossBattleEnd>(param);
					mock_recv_raid_boss_battle_end(jsonData);
				}
				break;

			case FUNCTIONS.RAID_BOSS_REWARD_RECEIVE:
				{
					CJsonMockRecvParamRaidBossRewardReceive jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamRaidBossRewardReceive>(param);
					mock_recv_raid_boss_reward_receive(jsonData);
				}
				break;

			// One param string could be valid JSON for several payload types; only the rpc number
			// decides which type it is read as.
			case FUNCTIONS.RAID_JOIN_GET_LIST:
				{
					CJsonMockRecvParamRaidJoinGetList jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamRaidJoinGetList>(param);
					mock_recv_raid_join_get_list(jsonData);
				}
				break;

			case FUNCTIONS.RAID_POINT_RECOVERY:
				{
					CJsonMockRecvParamRaidPointRecovery jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamRaidPointRecovery>(param);
					mock_recv_raid_point_recovery(jsonData);
				}
				break;

			case FUNCTIONS.EVENT_RANKING_GET_LIST:
				{
					CJsonMockRecvParamEventRankingGetList jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamEventRankingGetList>(param);
					mock_recv_event_ranking_get_list(jsonData);
				}
				break;

			case FUNCTIONS.EVENT_POINT_GET:
				{
					CJsonMockRecvParamEventPointGet jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamEventPointGet>(param);
					mock_recv_event_point_get(jsonData);
				}
				break;

			case FUNCTIONS.EVENT_ACHIEVEMENT_GET_REWARD_RECEIVE_INFO:
				{
					CJsonMockRecvParamEventAchievementGetRewardReceiveInfo jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamEventAchievementGetRewardReceiveInfo>(param);
					mock_recv_event_achievement_get_reward_receive_info(jsonData);
				}
				break;

			case FUNCTIONS.EVENT_ACHIEVEMENT_REWARD_RECEIVE:
				{
					CJsonMockRecvParamEventAchievementRewardReceive jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamEventAchievementRewardReceive>(param);
					mock_recv_event_achievement_reward_receive(jsonData);
				}
				break;

			case FUNCTIONS.SERIAL_CODE_GET_REWARD:
				{
					CJsonMockRecvParamSerialCodeGetReward jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamSerialCodeGetReward>(param);
					mock_recv_serial_code_get_reward(jsonData);
				}
				break;

			case FUNCTIONS.TUTORIAL_GET_RENTAL_PLAYER:
				{
					CJsonMockRecvParamTutorialGetRentalPlayer jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamTutorialGetRentalPlayer>(param);
					mock_recv_tutorial_get_rental_player(jsonData);
				}
				break;

			case FUNCTIONS.TUTORIAL_CLEAR:
				{
					CJsonMockRecvParamTutorialClear jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamTutorialClear>(param);
					mock_recv_tutorial_clear(jsonData);
				}
				break;

			// This method keeps no reference to jsonData once the handler returns. Whatever must
			// last beyond the call has to be held by the handler itself.
			case FUNCTIONS.INVITE_GET_INVITE_COUNT:
				{
					CJsonMockRecvParamInviteGetInviteCount jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamInviteGetInviteCount>(param);
					mock_recv_invite_get_invite_count(jsonData);
				}
				break;

			case FUNCTIONS.INVITE_GET_INVITE_CODE:
				{
					CJsonMockRecvParamInviteGetInviteCode jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamInviteGetInviteCode>(param);
					mock_recv_invite_get_invite_code(jsonData);
				}
				break;

			case FUNCTIONS.COLLECTION_SHOP_GET_EXCHANGE_INFO:
				{
					CJsonMockRecvParamCollectionShopGetExchangeInfo jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamCollectionShopGetExchangeInfo>(param);
					mock_recv_collection_shop_get_exchange_info(jsonData);
				}
				break;

			case FUNCTIONS.COLLECTION_SHOP_EXCHANGE_ITEM:
				{
					CJsonMockRecvParamCollectionShopExchangeItem jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamCollectionShopExchangeItem>(param);
					mock_recv_collection_shop_exchange_item(jsonData);
				}
				break;

			case FUNCTIONS.COMMISSION_GET_LIST:
				{
					CJsonMockRecvParamCommissionGetList jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamCommissionGetList>(param);
					mock_recv_commission_get_list(jsonData);
				}
				break;

			case FUNCTIONS.COMMISSION_REWARD_RECEIVE:
				{
					CJsonMockRecvParamCommissionRewardReceive jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamCommissionRewardReceive>(param);
					mock_recv_commission_reward_receive(jsonData);
				}
				break;

			case FUNCTIONS.MPF_CHECK:
				{
					CJsonMockRecvParamMpfCheck jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamMpfCheck>(param);
					mock_recv_mpf_check(jsonData);
				}
				break;

			case FUNCTIONS.MPF_GET_WEEK_INFO:
				{
					CJsonMockRecvParamMpfGetWeekInfo jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamMpfGetWeekInfo>(param);
					mock_recv_mpf_get_week_info(jsonData);
				}
				break;

			case FUNCTIONS.MPF_REWARD_INFO_GET_LIST:
				{
					CJsonMockRecvParamMpfRewardInfoGetList jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamMpfRewardInfoGetList>(param);
					mock_recv_mpf_reward_info_get_list(jsonData);
				}
				break;

			case FUNCTIONS.MPF_BATTLE_BEGIN:
				{
					CJsonMockRecvParamMpfBattleBegin jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamMpfBattleBegin>(param);
					mock_recv_mpf_battle_begin(jsonData);
				}
				break;

			case FUNCTIONS.MPF_BATTLE_END:
				{
					CJsonMockRecvParamMpfBattleEnd jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamMpfBattleEnd>(param);
					mock_recv_mpf_battle_end(jsonData);
				}
				break;

			case FUNCTIONS.MAGIC_POINT_RECOVERY:
				{
					CJsonMockRecvParamMagicPointRecovery jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamMagicPointRecovery>(param);
					mock_recv_magic_point_recovery(jsonData);
				}
				break;

			case FUNCTIONS.MPF_RANKING_GET_LIST:
				{
					CJsonMockRecvParamMpfRankingGetList jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamMpfRankingGetList>(param);
					mock_recv_mpf_ranking_get_list(jsonData);
				}
				break;

			// NONE_PROTOCOL is routed like every other value, through its own payload type and
			// handler, rather than being skipped. It is reached only when rpc parses to that
			// member's value.
			case FUNCTIONS.NONE_PROTOCOL:
				{
					CJsonMockRecvParamNoneProtocol jsonData = SydeRel.CJSONDataManager.parseJSONData<CJsonMockRecvParamNoneProtocol>(param);
					mock_recv_none_protocol(jsonData);
				}
				break;
			}
			// True comes back whether a handler ran or not, so the result cannot tell an unmatched
			// rpc from a handled one. Failures show up only as exceptions from splitting, number
			// parsing, decoding, JSON parsing or a handler.
			return true;
		}
	}
}
