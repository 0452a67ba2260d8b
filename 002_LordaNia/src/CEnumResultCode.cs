/// <summary>
/// Maps RESULT_CODE between two spellings. fromString reads PascalCase keys such as "ErrorSession"
/// and returns the matching member. toString takes an int, casts it to RESULT_CODE and returns the
/// upper-case member name such as "ERROR_SESSION". The two switches are separate tables listing the
/// same members in the same order, so adding a member means adding a case to both. Neither
/// direction accepts the other's output: toString text fed to fromString yields the parse error
/// value, and unknown ints print as "_ERROR".
/// </summary>
public class CEnumResultCode
{
    /// <summary>
    /// Public sentinel for a failed parse. fromString casts it to RESULT_CODE, so callers detect
    /// failure by comparing the result with (RESULT_CODE)_ERR_PARSE rather than with a named
    /// member.
    /// </summary>
    public const int _ERR_PARSE = -1;

    // 文字列からenum変換

    public static RESULT_CODE fromString(string str)
    {
        // A string switch compares whole strings with case-sensitive ordinal equality, so
        // "success", " Success" and "SUCCESS" all miss every case. A null str also matches nothing
        // and reaches the final return instead of throwing.
        switch(str) {
        // Success is the one key without the Error prefix; every other key starts with "Error",
        // mirroring the ERROR_ prefix of its member.
        case "Success":
            return RESULT_CODE.SUCCESS;
        // Each key is the member name with underscores dropped and each segment written as a
        // capitalised word, so ERROR_GENERIC becomes "Error" + "Generic". A key that differs by
        // one letter from the incoming text makes that code parse as _ERR_PARSE.
        case "ErrorGeneric":
            return RESULT_CODE.ERROR_GENERIC;
        case "ErrorMaintenance":
            return RESULT_CODE.ERROR_MAINTENANCE;
        case "ErrorNotCompliant":
            return RESULT_CODE.ERROR_NOT_COMPLIANT;
        case "ErrorDataMismatch":
            return RESULT_CODE.ERROR_DATA_MISMATCH;
        case "ErrorGameVersionMismatch":
            return RESULT_CODE.ERROR_GAME_VERSION_MISMATCH;
        case "ErrorEventVersionMismatch":
            return RESULT_CODE.ERROR_EVENT_VERSION_MISMATCH;
        case "ErrorSession":
            return RESULT_CODE.ERROR_SESSION;
        case "ErrorProtocolIrregularity":
            return RESULT_CODE.ERROR_PROTOCOL_IRREGULARITY;
        case "ErrorAlreadyLoaded":
            return RESULT_CODE.ERROR_ALREADY_LOADED;
        case "ErrorShortageStamina":
            return RESULT_CODE.ERROR_SHORTAGE_STAMINA;
        case "ErrorShortageMoney":
            return RESULT_CODE.ERROR_SHORTAGE_MONEY;
        case "ErrorShortagePoint":
            return RESULT_CODE.ERROR_SHORTAGE_POINT;
        case "ErrorShortageItem":
            return RESULT_CODE.ERROR_SHORTAGE_ITEM;
        // Longer names follow the same rule: ERROR_SHORTAGE_BILLING_POINT splits into Error,
        // Shortage, Billing and Point, which join to "ErrorShortageBillingPoint".
        case "ErrorShortageBillingPoint":
            return RESULT_CODE.ERROR_SHORTAGE_BILLING_POINT;
        case "ErrorShortageRaidPoint":
            return RESULT_CODE.ERROR_SHORTAGE_RAID_POINT;
        case "ErrorUnitEquipDuplicate":
            return RESULT_CODE.ERROR_UNIT_EQUIP_DUPLICATE;
        // Idx stays one segment, so the key is "ErrorUnitEquipSlotIdx" and the member ends in
        // SLOT_IDX; "ErrorUnitEquipSlotIndex" would not match.
        case "ErrorUnitEquipSlotIdx":
            return RESULT_CODE.ERROR_UNIT_EQUIP_SLOT_IDX;
        case "ErrorUnitEvolveUnable":
            return RESULT_CODE.ERROR_UNIT_EVOLVE_UNABLE;
        case "ErrorUnitEvolveBaseInfoNotFound":
            return RESULT_CODE.ERROR_UNIT_EVOLVE_BASE_INFO_NOT_FOUND;
        case "ErrorUnitSellNotExists":
            return RESULT_CODE.ERROR_UNIT_SELL_NOT_EXISTS;
        case "ErrorUnitIsLocked":
            return RESULT_CODE.ERROR_UNIT_IS_LOCKED;
        case "ErrorUnitIsMax":
            return RESULT_CODE.ERROR_UNIT_IS_MAX;
        case "ErrorUnitExtension":
            return RESULT_CODE.ERROR_UNIT_EXTENSION;
        case "ErrorQuestReceiveAlready":
            return RESULT_CODE.ERROR_QUEST_RECEIVE_ALREADY;
        case "ErrorQuestContinueUnable":
            return RESULT_CODE.ERROR_QUEST_CONTINUE_UNABLE;
        // C# rejects two case labels with the same string, so a key cannot be listed twice in this
        // switch. Two different keys could still return one member.
        case "ErrorPlayerStaminaUpdateIllegal":
            return RESULT_CODE.ERROR_PLAYER_STAMINA_UPDATE_ILLEGAL;
        case "ErrorPlayerMoneyUpdateIllegal":
            return RESULT_CODE.ERROR_PLAYER_MONEY_UPDATE_ILLEGAL;
        case "ErrorPlayerStaminaIsMax":
            return RESULT_CODE.ERROR_PLAYER_STAMINA_IS_MAX;
        case "ErrorPlayerRaidPointIsMax":
            return RESULT_CODE.ERROR_PLAYER_RAID_POINT_IS_MAX;
        case "ErrorItemSellUnable":
            return RESULT_CODE.ERROR_ITEM_SELL_UNABLE;
        case "ErrorItemUseUnable":
            return RESULT_CODE.ERROR_ITEM_USE_UNABLE;
        case "ErrorItemIsEquip":
            return RESULT_CODE.ERROR_ITEM_IS_EQUIP;
        case "ErrorItemIsMax":
            return RESULT_CODE.ERROR_ITEM_IS_MAX;
        case "ErrorItemStackIsMax":
            return RESULT_CODE.ERROR_ITEM_STACK_IS_MAX;
        case "ErrorItemExtension":
            return RESULT_CODE.ERROR_ITEM_EXTENSION;
        case "ErrorUserCreateDuplicate":
            return RESULT_CODE.ERROR_USER_CREATE_DUPLICATE;
        case "ErrorUserNothing":
            return RESULT_CODE.ERROR_USER_NOTHING;
        // Error appears twice in this key, once as the prefix and once inside LoginErrorBanned,
        // and both copies carry into ERROR_USER_LOGIN_ERROR_BANNED.
        case "ErrorUserLoginErrorBanned":
            return RESULT_CODE.ERROR_USER_LOGIN_ERROR_BANNED;
        // The keys from here up to the Team entries carry the longer prefix "ErrorOauthError",
        // matching members that start ERROR_OAUTH_ERROR_. The bare "ErrorOauthError" key itself
        // returns ERROR_OAUTH_ERROR.
        case "ErrorOauthError":
            return RESULT_CODE.ERROR_OAUTH_ERROR;
        // Insideruser is written as a single word, which is why the member reads INSIDERUSER
        // without an underscore; a key spelled "InsiderUser" would miss this case.
        case "ErrorOauthErrorInsideruserNotFound":
            return RESULT_CODE.ERROR_OAUTH_ERROR_INSIDERUSER_NOT_FOUND;
        // Gameid and Worldid are likewise single words, giving GAMEID and WORLDID.
        case "ErrorOauthErrorGameidNotFound":
            return RESULT_CODE.ERROR_OAUTH_ERROR_GAMEID_NOT_FOUND;
        case "ErrorOauthErrorWorldidNotFound":
            return RESULT_CODE.ERROR_OAUTH_ERROR_WORLDID_NOT_FOUND;
        // Here UserId is two capitalised words, so the member has USER_ID. The underscores follow
        // the capitals of each key exactly as written.
        case "ErrorOauthErrorNativeUserIdCannotCreate":
            return RESULT_CODE.ERROR_OAUTH_ERROR_NATIVE_USER_ID_CANNOT_CREATE;
        case "ErrorOauthErrorIllegalInviteCode":
            return RESULT_CODE.ERROR_OAUTH_ERROR_ILLEGAL_INVITE_CODE;
        case "ErrorOauthErrorUserProfileInfoCannotGet":
            return RESULT_CODE.ERROR_OAUTH_ERROR_USER_PROFILE_INFO_CANNOT_GET;
        case "ErrorOauthErrorWorldidCannotCreate":
            return RESULT_CODE.ERROR_OAUTH_ERROR_WORLDID_CANNOT_CREATE;
        case "ErrorOauthErrorNativeUserIdCannotGet":
            return RESULT_CODE.ERROR_OAUTH_ERROR_NATIVE_USER_ID_CANNOT_GET;
        case "ErrorOauthErrorPayment":
            return RESULT_CODE.ERROR_OAUTH_ERROR_PAYMENT;
        // Matching is on the whole string, so "ErrorOauthErrorPayment" returns
        // ERROR_OAUTH_ERROR_PAYMENT and never this longer entry, whatever order the cases are in.
        case "ErrorOauthErrorPaymentShortMoney":
            return RESULT_CODE.ERROR_OAUTH_ERROR_PAYMENT_SHORT_MONEY;
        case "ErrorOauthErrorBridgeTransIdCannotGet":
            return RESULT_CODE.ERROR_OAUTH_ERROR_BRIDGE_TRANS_ID_CANNOT_GET;
        case "ErrorOauthErrorDeposit":
            return RESULT_CODE.ERROR_OAUTH_ERROR_DEPOSIT;
        // Ios becomes IOS by the same capital-letter split as the other words.
        case "ErrorOauthErrorDepositIos":
            return RESULT_CODE.ERROR_OAUTH_ERROR_DEPOSIT_IOS;
        case "ErrorOauthErrorDepositAndroid":
            return RESULT_CODE.ERROR_OAUTH_ERROR_DEPOSIT_ANDROID;
        // Cesa is a single segment, so the member ends in DEPOSIT_CESA_LIMIT.
        case "ErrorOauthErrorDepositCesaLimit":
            return RESULT_CODE.ERROR_OAUTH_ERROR_DEPOSIT_CESA_LIMIT;
        case "ErrorOauthErrorBillingPointGet":
            return RESULT_CODE.ERROR_OAUTH_ERROR_BILLING_POINT_GET;
        case "ErrorOauthErrorUpdateBirthYearMonth":
            return RESULT_CODE.ERROR_OAUTH_ERROR_UPDATE_BIRTH_YEAR_MONTH;
        case "ErrorTeamUpdateIllegal":
            return RESULT_CODE.ERROR_TEAM_UPDATE_ILLEGAL;
        case "ErrorTeamCostOver":
            return RESULT_CODE.ERROR_TEAM_COST_OVER;
        case "ErrorFriendApplyAlreadyRequest":
            return RESULT_CODE.ERROR_FRIEND_APPLY_ALREADY_REQUEST;
        case "ErrorFriendApplyAlreadyReceive":
            return RESULT_CODE.ERROR_FRIEND_APPLY_ALREADY_RECEIVE;
        case "ErrorFriendApplyAlreadyFriend":
            return RESULT_CODE.ERROR_FRIEND_APPLY_ALREADY_FRIEND;
        case "ErrorFriendIsMaxSelf":
            return RESULT_CODE.ERROR_FRIEND_IS_MAX_SELF;
        case "ErrorFriendIsMaxOthers":
            return RESULT_CODE.ERROR_FRIEND_IS_MAX_OTHERS;
        // Each key maps to exactly one member, and no two keys here name the same member.
        // fromString and toString therefore pair up one to one, apart from the change of spelling.
        case "ErrorGiftSendDailyMax":
            return RESULT_CODE.ERROR_GIFT_SEND_DAILY_MAX;
        case "ErrorLoginBonusAlreadyToday":
            return RESULT_CODE.ERROR_LOGIN_BONUS_ALREADY_TODAY;
        case "ErrorRaidBossAlreadyDefeat":
            return RESULT_CODE.ERROR_RAID_BOSS_ALREADY_DEFEAT;
        case "ErrorInviteEventNothing":
            return RESULT_CODE.ERROR_INVITE_EVENT_NOTHING;
        case "ErrorEventAchievementAlreadyRewardReceive":
            return RESULT_CODE.ERROR_EVENT_ACHIEVEMENT_ALREADY_REWARD_RECEIVE;
        case "ErrorSerialCodeAlreadyUsed":
            return RESULT_CODE.ERROR_SERIAL_CODE_ALREADY_USED;
        case "ErrorSerialCodeWrong":
            return RESULT_CODE.ERROR_SERIAL_CODE_WRONG;
        case "ErrorSerialCodeExpiration":
            return RESULT_CODE.ERROR_SERIAL_CODE_EXPIRATION;
        case "ErrorSerialCodeRewardGetCountOver":
            return RESULT_CODE.ERROR_SERIAL_CODE_REWARD_GET_COUNT_OVER;
        // Ngword is one segment, giving NGWORD rather than NG_WORD.
        case "ErrorNgwordUse":
            return RESULT_CODE.ERROR_NGWORD_USE;
        case "ErrorCollectionShopClosed":
            return RESULT_CODE.ERROR_COLLECTION_SHOP_CLOSED;
        case "ErrorCollectionShopItemShortage":
            return RESULT_CODE.ERROR_COLLECTION_SHOP_ITEM_SHORTAGE;
        case "ErrorCollectionShopExchangeLimit":
            return RESULT_CODE.ERROR_COLLECTION_SHOP_EXCHANGE_LIMIT;
        case "ErrorCommissionNotAchieve":
            return RESULT_CODE.ERROR_COMMISSION_NOT_ACHIEVE;
        case "ErrorCommissionRewardAlreadyReceive":
            return RESULT_CODE.ERROR_COMMISSION_REWARD_ALREADY_RECEIVE;
        case "ErrorItemShopLineupEnd":
            return RESULT_CODE.ERROR_ITEM_SHOP_LINEUP_END;
        case "ErrorItemShopLimitAmount":
            return RESULT_CODE.ERROR_ITEM_SHOP_LIMIT_AMOUNT;
        // The entries from here on sit after the Commission and shop groups rather than beside the
        // other Shortage and Player keys. Order within a string switch has no effect on which case
        // matches.
        case "ErrorShortageMagicPoint":
            return RESULT_CODE.ERROR_SHORTAGE_MAGIC_POINT;
        case "ErrorPlayerMagicPointIsMax":
            return RESULT_CODE.ERROR_PLAYER_MAGIC_POINT_IS_MAX;
        // Mpf is one segment, so both MPF_WEEK_STATUS members keep MPF intact.
        case "ErrorMpfWeekStatusIsEnd":
            return RESULT_CODE.ERROR_MPF_WEEK_STATUS_IS_END;
        case "ErrorMpfWeekStatusIsResult":
            return RESULT_CODE.ERROR_MPF_WEEK_STATUS_IS_RESULT;
        // Dramevio is one segment here, so the member reads DRAMEVIO_TRANS_ID_CANNOT_GET, the same
        // shape as the Bridge entry above.
        case "ErrorOauthErrorDramevioTransIdCannotGet":
            return RESULT_CODE.ERROR_OAUTH_ERROR_DRAMEVIO_TRANS_ID_CANNOT_GET;
        // Amazon is appended as a further segment, giving DEPOSIT_ANDROID_AMAZON.
        // "ErrorOauthErrorDepositAndroid" still returns the shorter member, because only whole
        // strings match.
        case "ErrorOauthErrorDepositAndroidAmazon":
            return RESULT_CODE.ERROR_OAUTH_ERROR_DEPOSIT_ANDROID_AMAZON;
        }
        // Unmatched, null and empty input all end here with -1 cast to RESULT_CODE; the cast does
        // not check that -1 is a declared member.
        return (RESULT_CODE)(_ERR_PARSE);
    }

    // enumから文字列変換

    public static string toString(int val)
    {
        // val is cast without validation, so any int is accepted. Callers holding a RESULT_CODE
        // pass (int)code; for example, toString((int)RESULT_CODE.ERROR_SESSION) returns
        // "ERROR_SESSION".
        switch((RESULT_CODE)(val))
        {
        // Each literal below equals its member's own name, so the output uses upper-case
        // underscores and differs from the PascalCase keys that fromString reads.
        case RESULT_CODE.SUCCESS:
            return "SUCCESS";
        // If two listed members shared one numeric value, the compiler would reject this switch
        // for duplicate case labels, so each member listed here has a distinct value.
        case RESULT_CODE.ERROR_GENERIC:
            return "ERROR_GENERIC";
        case RESULT_CODE.ERROR_MAINTENANCE:
            return "ERROR_MAINTENANCE";
        case RESULT_CODE.ERROR_NOT_COMPLIANT:
            return "ERROR_NOT_COMPLIANT";
        case RESULT_CODE.ERROR_DATA_MISMATCH:
            return "ERROR_DATA_MISMATCH";
        case RESULT_CODE.ERROR_GAME_VERSION_MISMATCH:
            return "ERROR_GAME_VERSION_MISMATCH";
        case RESULT_CODE.ERROR_EVENT_VERSION_MISMATCH:
            return "ERROR_EVENT_VERSION_MISMATCH";
        case RESULT_CODE.ERROR_SESSION:
            return "ERROR_SESSION";
        case RESULT_CODE.ERROR_PROTOCOL_IRREGULARITY:
            return "ERROR_PROTOCOL_IRREGULARITY";
        case RESULT_CODE.ERROR_ALREADY_LOADED:
            return "ERROR_ALREADY_LOADED";
        case RESULT_CODE.ERROR_SHORTAGE_STAMINA:
            return "ERROR_SHORTAGE_STAMINA";
        case RESULT_CODE.ERROR_SHORTAGE_MONEY:
            return "ERROR_SHORTAGE_MONEY";
        case RESULT_CODE.ERROR_SHORTAGE_POINT:
            return "ERROR_SHORTAGE_POINT";
        case RESULT_CODE.ERROR_SHORTAGE_ITEM:
            return "ERROR_SHORTAGE_ITEM";
        case RESULT_CODE.ERROR_SHORTAGE_BILLING_POINT:
            return "ERROR_SHORTAGE_BILLING_POINT";
        case RESULT_CODE.ERROR_SHORTAGE_RAID_POINT:
            return "ERROR_SHORTAGE_RAID_POINT";
        // This switch lists the same members in the same order as fromString. A member added to
        // only one switch either parses but prints as "_ERROR", or prints but never parses.
        case RESULT_CODE.ERROR_UNIT_EQUIP_DUPLICATE:
            return "ERROR_UNIT_EQUIP_DUPLICATE";
        case RESULT_CODE.ERROR_UNIT_EQUIP_SLOT_IDX:
            return "ERROR_UNIT_EQUIP_SLOT_IDX";
        case RESULT_CODE.ERROR_UNIT_EVOLVE_UNABLE:
            return "ERROR_UNIT_EVOLVE_UNABLE";
        case RESULT_CODE.ERROR_UNIT_EVOLVE_BASE_INFO_NOT_FOUND:
            return "ERROR_UNIT_EVOLVE_BASE_INFO_NOT_FOUND";
        case RESULT_CODE.ERROR_UNIT_SELL_NOT_EXISTS:
            return "ERROR_UNIT_SELL_NOT_EXISTS";
        case RESULT_CODE.ERROR_UNIT_IS_LOCKED:
            return "ERROR_UNIT_IS_LOCKED";
        case RESULT_CODE.ERROR_UNIT_IS_MAX:
            return "ERROR_UNIT_IS_MAX";
        case RESULT_CODE.ERROR_UNIT_EXTENSION:
            return "ERROR_UNIT_EXTENSION";
        case RESULT_CODE.ERROR_QUEST_RECEIVE_ALREADY:
            return "ERROR_QUEST_RECEIVE_ALREADY";
        case RESULT_CODE.ERROR_QUEST_CONTINUE_UNABLE:
            return "ERROR_QUEST_CONTINUE_UNABLE";
        case RESULT_CODE.ERROR_PLAYER_STAMINA_UPDATE_ILLEGAL:
            return "ERROR_PLAYER_STAMINA_UPDATE_ILLEGAL";
        case RESULT_CODE.ERROR_PLAYER_MONEY_UPDATE_ILLEGAL:
            return "ERROR_PLAYER_MONEY_UPDATE_ILLEGAL";
        case RESULT_CODE.ERROR_PLAYER_STAMINA_IS_MAX:
            return "ERROR_PLAYER_STAMINA_IS_MAX";
        case RESULT_CODE.ERROR_PLAYER_RAID_POINT_IS_MAX:
            return "ERROR_PLAYER_RAID_POINT_IS_MAX";
        case RESULT_CODE.ERROR_ITEM_SELL_UNABLE:
            return "ERROR_ITEM_SELL_UNABLE";
        case RESULT_CODE.ERROR_ITEM_USE_UNABLE:
            return "ERROR_ITEM_USE_UNABLE";
        case RESULT_CODE.ERROR_ITEM_IS_EQUIP:
            return "ERROR_ITEM_IS_EQUIP";
        case RESULT_CODE.ERROR_ITEM_IS_MAX:
            return "ERROR_ITEM_IS_MAX";
        case RESULT_CODE.ERROR_ITEM_STACK_IS_MAX:
            return "ERROR_ITEM_STACK_IS_MAX";
        case RESULT_CODE.ERROR_ITEM_EXTENSION:
            return "ERROR_ITEM_EXTENSION";
        case RESULT_CODE.ERROR_USER_CREATE_DUPLICATE:
            return "ERROR_USER_CREATE_DUPLICATE";
        case RESULT_CODE.ERROR_USER_NOTHING:
            return "ERROR_USER_NOTHING";
        case RESULT_CODE.ERROR_USER_LOGIN_ERROR_BANNED:
            return "ERROR_USER_LOGIN_ERROR_BANNED";
        // Printing adds and strips no prefixes: ERROR_OAUTH_ERROR prints as itself, as do the
        // longer ERROR_OAUTH_ERROR_ members that follow.
        case RESULT_CODE.ERROR_OAUTH_ERROR:
            return "ERROR_OAUTH_ERROR";
        case RESULT_CODE.ERROR_OAUTH_ERROR_INSIDERUSER_NOT_FOUND:
            return "ERROR_OAUTH_ERROR_INSIDERUSER_NOT_FOUND";
        case RESULT_CODE.ERROR_OAUTH_ERROR_GAMEID_NOT_FOUND:
            return "ERROR_OAUTH_ERROR_GAMEID_NOT_FOUND";
        case RESULT_CODE.ERROR_OAUTH_ERROR_WORLDID_NOT_FOUND:
            return "ERROR_OAUTH_ERROR_WORLDID_NOT_FOUND";
        case RESULT_CODE.ERROR_OAUTH_ERROR_NATIVE_USER_ID_CANNOT_CREATE:
            return "ERROR_OAUTH_ERROR_NATIVE_USER_ID_CANNOT_CREATE";
        case RESULT_CODE.ERROR_OAUTH_ERROR_ILLEGAL_INVITE_CODE:
            return "ERROR_OAUTH_ERROR_ILLEGAL_INVITE_CODE";
        case RESULT_CODE.ERROR_OAUTH_ERROR_USER_PROFILE_INFO_CANNOT_GET:
            return "ERROR_OAUTH_ERROR_USER_PROFILE_INFO_CANNOT_GET";
        case RESULT_CODE.ERROR_OAUTH_ERROR_WORLDID_CANNOT_CREATE:
            return "ERROR_OAUTH_ERROR_WORLDID_CANNOT_CREATE";
        case RESULT_CODE.ERROR_OAUTH_ERROR_NATIVE_USER_ID_CANNOT_GET:
            return "ERROR_OAUTH_ERROR_NATIVE_USER_ID_CANNOT_GET";
        case RESULT_CODE.ERROR_OAUTH_ERROR_PAYMENT:
            return "ERROR_OAUTH_ERROR_PAYMENT";
        case RESULT_CODE.ERROR_OAUTH_ERROR_PAYMENT_SHORT_MONEY:
            return "ERROR_OAUTH_ERROR_PAYMENT_SHORT_MONEY";
        case RESULT_CODE.ERROR_OAUTH_ERROR_BRIDGE_TRANS_ID_CANNOT_GET:
            return "ERROR_OAUTH_ERROR_BRIDGE_TRANS_ID_CANNOT_GET";
        case RESULT_CODE.ERROR_OAUTH_ERROR_DEPOSIT:
            return "ERROR_OAUTH_ERROR_DEPOSIT";
        // Feeding this output back through fromString fails, because
        // "ERROR_OAUTH_ERROR_DEPOSIT_IOS" does not equal the key "ErrorOauthErrorDepositIos"; the
        // result is the _ERR_PARSE value.
        case RESULT_CODE.ERROR_OAUTH_ERROR_DEPOSIT_IOS:
            return "ERROR_OAUTH_ERROR_DEPOSIT_IOS";
        case RESULT_CODE.ERROR_OAUTH_ERROR_DEPOSIT_ANDROID:
            return "ERROR_OAUTH_ERROR_DEPOSIT_ANDROID";
        case RESULT_CODE.ERROR_OAUTH_ERROR_DEPOSIT_CESA_LIMIT:
            return "ERROR_OAUTH_ERROR_DEPOSIT_CESA_LIMIT";
        case RESULT_CODE.ERROR_OAUTH_ERROR_BILLING_POINT_GET:
            return "ERROR_OAUTH_ERROR_BILLING_POINT_GET";
        case RESULT_CODE.ERROR_OAUTH_ERROR_UPDATE_BIRTH_YEAR_MONTH:
            return "ERROR_OAUTH_ERROR_UPDATE_BIRTH_YEAR_MONTH";
        case RESULT_CODE.ERROR_TEAM_UPDATE_ILLEGAL:
            return "ERROR_TEAM_UPDATE_ILLEGAL";
        case RESULT_CODE.ERROR_TEAM_COST_OVER:
            return "ERROR_TEAM_COST_OVER";
        case RESULT_CODE.ERROR_FRIEND_APPLY_ALREADY_REQUEST:
            return "ERROR_FRIEND_APPLY_ALREADY_REQUEST";
        case RESULT_CODE.ERROR_FRIEND_APPLY_ALREADY_RECEIVE:
            return "ERROR_FRIEND_APPLY_ALREADY_RECEIVE";
        case RESULT_CODE.ERROR_FRIEND_APPLY_ALREADY_FRIEND:
            return "ERROR_FRIEND_APPLY_ALREADY_FRIEND";
        case RESULT_CODE.ERROR_FRIEND_IS_MAX_SELF:
            return "ERROR_FRIEND_IS_MAX_SELF";
        case RESULT_CODE.ERROR_FRIEND_IS_MAX_OTHERS:
            return "ERROR_FRIEND_IS_MAX_OTHERS";
        case RESULT_CODE.ERROR_GIFT_SEND_DAILY_MAX:
            return "ERROR_GIFT_SEND_DAILY_MAX";
        case RESULT_CODE.ERROR_LOGIN_BONUS_ALREADY_TODAY:
            return "ERROR_LOGIN_BONUS_ALREADY_TODAY";
        case RESULT_CODE.ERROR_RAID_BOSS_ALREADY_DEFEAT:
            return "ERROR_RAID_BOSS_ALREADY_DEFEAT";
        case RESULT_CODE.ERROR_INVITE_EVENT_NOTHING:
            return "ERROR_INVITE_EVENT_NOTHING";
        case RESULT_CODE.ERROR_EVENT_ACHIEVEMENT_ALREADY_REWARD_RECEIVE:
            return "ERROR_EVENT_ACHIEVEMENT_ALREADY_REWARD_RECEIVE";
        case RESULT_CODE.ERROR_SERIAL_CODE_ALREADY_USED:
            return "ERROR_SERIAL_CODE_ALREADY_USED";
        case RESULT_CODE.ERROR_SERIAL_CODE_WRONG:
            return "ERROR_SERIAL_CODE_WRONG";
        case RESULT_CODE.ERROR_SERIAL_CODE_EXPIRATION:
            return "ERROR_SERIAL_CODE_EXPIRATION";
        case RESULT_CODE.ERROR_SERIAL_CODE_REWARD_GET_COUNT_OVER:
            return "ERROR_SERIAL_CODE_REWARD_GET_COUNT_OVER";
        // NGWORD and MPF stay single segments in the printed names as well, matching the member
        // spelling exactly.
        case RESULT_CODE.ERROR_NGWORD_USE:
            return "ERROR_NGWORD_USE";
        case RESULT_CODE.ERROR_COLLECTION_SHOP_CLOSED:
            return "ERROR_COLLECTION_SHOP_CLOSED";
        case RESULT_CODE.ERROR_COLLECTION_SHOP_ITEM_SHORTAGE:
            return "ERROR_COLLECTION_SHOP_ITEM_SHORTAGE";
        case RESULT_CODE.ERROR_COLLECTION_SHOP_EXCHANGE_LIMIT:
            return "ERROR_COLLECTION_SHOP_EXCHANGE_LIMIT";
        case RESULT_CODE.ERROR_COMMISSION_NOT_ACHIEVE:
            return "ERROR_COMMISSION_NOT_ACHIEVE";
        case RESULT_CODE.ERROR_COMMISSION_REWARD_ALREADY_RECEIVE:
            return "ERROR_COMMISSION_REWARD_ALREADY_RECEIVE";
        case RESULT_CODE.ERROR_ITEM_SHOP_LINEUP_END:
            return "ERROR_ITEM_SHOP_LINEUP_END";
        case RESULT_CODE.ERROR_ITEM_SHOP_LIMIT_AMOUNT:
            return "ERROR_ITEM_SHOP_LIMIT_AMOUNT";
        case RESULT_CODE.ERROR_SHORTAGE_MAGIC_POINT:
            return "ERROR_SHORTAGE_MAGIC_POINT";
        case RESULT_CODE.ERROR_PLAYER_MAGIC_POINT_IS_MAX:
            return "ERROR_PLAYER_MAGIC_POINT_IS_MAX";
        case RESULT_CODE.ERROR_MPF_WEEK_STATUS_IS_END:
            return "ERROR_MPF_WEEK_STATUS_IS_END";
        case RESULT_CODE.ERROR_MPF_WEEK_STATUS_IS_RESULT:
            return "ERROR_MPF_WEEK_STATUS_IS_RESULT";
        case RESULT_CODE.ERROR_OAUTH_ERROR_DRAMEVIO_TRANS_ID_CANNOT_GET:
            return "ERROR_OAUTH_ERROR_DRAMEVIO_TRANS_ID_CANNOT_GET";
        // This final case matches the final fromString key, keeping the two tables aligned to the
        // end.
        case RESULT_CODE.ERROR_OAUTH_ERROR_DEPOSIT_ANDROID_AMAZON:
            return "ERROR_OAUTH_ERROR_DEPOSIT_ANDROID_AMAZON";
        }
        // Ints that match no listed member end here, and callers get a marker string rather than
        // an exception. This includes a failed parse passed back in as
        // (int)(RESULT_CODE)_ERR_PARSE, unless some listed member has the value -1.
        return "_ERROR";
    }
}
