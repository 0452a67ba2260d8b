using UnityEngine;
using SydeRel;


namespace LordaNia
{
    public partial class CGameClientProtocol : CBaseWWWProtocol
{
/// <summary>
/// Version and name are compile-time constants shared by every instance of this protocol.
/// </summary>
private const string PROTOCOL_VER = "0.1";
/// <summary>
/// Protocol ids as FTBSClientProtocol compares them: keep-alive and session creation with the
/// request code a send carries, the rest with the reply code recvPrepare is given.
/// </summary>
// The values follow ErrorCheckList: each is the reply code of the function whose handler takes that entry's result codes.
public enum PROTOCOL_ID
{
	PID_KEEP_ALIVE = (int)FUNCTIONS.PING,
	PID_SESSION_CREATE = (int)FUNCTIONS.SESSION_CREATE,
	PID_LOGIN = (int)FUNCTIONS.ERROR_NOTIFY,
	PID_USER_CREATE = (int)FUNCTIONS.USER_CREATE_R,
	PID_USER_INFO = (int)FUNCTIONS.TEAM_UPDATE_R,
	PID_PLAYER_INSERT = (int)FUNCTIONS.LOGIN_R,
	PID_PLAYER_MAX_UNIT_UPDATE = (int)FUNCTIONS.PRESENT_RECEIVE_R,
	PID_UNIT_SELL = (int)FUNCTIONS.FRIEND_REQUEST_R,
	PID_UNIT_COMBINE_EVOLVE = (int)FUNCTIONS.FRIEND_REQUEST_APPLY_R,
	PID_TEAM_UPDATE = (int)FUNCTIONS.PLAYER_NAME_CHECK_R,
	PID_ITEM_SELL = (int)FUNCTIONS.PLAYER_INSERT_R,
	PID_ITEM_USE = (int)FUNCTIONS.PLAYER_NAME_UPDATE_R,
	PID_FRIEND_REQUEST = (int)FUNCTIONS.BILLING_SEND_BIRTH_YEAR_MONTH_R,
	PID_FRIEND_APPLY_REQUEST = (int)FUNCTIONS.BILLING_GET_TRANS_ID_R,
	PID_FRIEND_REJECT_REQUEST = (int)FUNCTIONS.SERIAL_CODE_GET_REWARD_R,
	PID_GACHA_RUN = (int)FUNCTIONS.SHOP_BUY_R,
	PID_SHOP_BUY = (int)FUNCTIONS.ITEM_USE_R,
	PID_BILLING_GET_PRODUCT_INFO = (int)FUNCTIONS.COLLECTION_SHOP_EXCHANGE_ITEM_R,
	PID_BILLING_GET_TRANS_ID = (int)FUNCTIONS.ITEM_SHOP_BUY_R,
	PID_BILLING_DEPOSIT_IOS = (int)FUNCTIONS.RAID_POINT_RECOVERY_R,
	PID_BILLING_POINT_DETAILS_INFO = (int)FUNCTIONS.RAID_BOSS_BATTLE_BEGIN_R,
	PID_COMEBACK_BONUS_CHECK = (int)FUNCTIONS.BILLING_DEPOSIT_IOS_R,
	PID_COMEBACK_BONUS_INFO = (int)FUNCTIONS.BILLING_DEPOSIT_ANDROID_R,
	PID_SERIAL_CODE_GET_REWARD = (int)FUNCTIONS.MPF_BATTLE_BEGIN_R,
	PID_BINDING_START = (int)FUNCTIONS.QUEST_RECEIVE_R,
}
private const string PROTOCOL_NAME = "game";

private string mUrl;
private int mSeq;
private string mSessionID;

/// <summary>
/// Starts with an empty address and session id and sequence zero, so nothing holds a value from an
/// earlier instance.
/// </summary>
public CGameClientProtocol()
{
    mUrl = string.Empty;
    mSeq = 0;
    mSessionID = string.Empty;
}
}
}
