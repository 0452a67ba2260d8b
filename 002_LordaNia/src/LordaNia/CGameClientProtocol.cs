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
public enum PROTOCOL_ID
{
	PID_KEEP_ALIVE = (int)FUNCTIONS.PING,
	PID_SESSION_CREATE = (int)FUNCTIONS.SESSION_CREATE,
	PID_LOGIN = (int)FUNCTIONS.LOGIN_R,
	PID_USER_CREATE = (int)FUNCTIONS.USER_CREATE_R,
	PID_USER_INFO = (int)FUNCTIONS.USER_INFO_R,
	PID_PLAYER_INSERT = (int)FUNCTIONS.PLAYER_INSERT_R,
	PID_PLAYER_MAX_UNIT_UPDATE = (int)FUNCTIONS.PLAYER_MAX_UNIT_UPDATE_R,
	PID_UNIT_SELL = (int)FUNCTIONS.UNIT_SELL_R,
	PID_UNIT_COMBINE_EVOLVE = (int)FUNCTIONS.UNIT_COMBINE_EVOLVE_R,
	PID_TEAM_UPDATE = (int)FUNCTIONS.TEAM_UPDATE_R,
	PID_ITEM_SELL = (int)FUNCTIONS.ITEM_SELL_R,
	PID_ITEM_USE = (int)FUNCTIONS.ITEM_USE_R,
	PID_FRIEND_REQUEST = (int)FUNCTIONS.FRIEND_REQUEST_R,
	PID_FRIEND_APPLY_REQUEST = (int)FUNCTIONS.FRIEND_REQUEST_APPLY_R,
	PID_FRIEND_REJECT_REQUEST = (int)FUNCTIONS.FRIEND_REQUEST_REJECT_R,
	PID_GACHA_RUN = (int)FUNCTIONS.GACHA_RUN_R,
	PID_SHOP_BUY = (int)FUNCTIONS.SHOP_BUY_R,
	PID_BILLING_GET_PRODUCT_INFO = (int)FUNCTIONS.BILLING_GET_PRODUCT_INFO_R,
	PID_BILLING_GET_TRANS_ID = (int)FUNCTIONS.BILLING_GET_TRANS_ID_R,
	PID_BILLING_DEPOSIT_IOS = (int)FUNCTIONS.BILLING_DEPOSIT_IOS_R,
	PID_BILLING_POINT_DETAILS_INFO = (int)FUNCTIONS.BILLING_POINT_DETAILS_INFO_R,
	PID_COMEBACK_BONUS_CHECK = (int)FUNCTIONS.COMEBACK_BONUS_CHECK_R,
	PID_COMEBACK_BONUS_INFO = (int)FUNCTIONS.COMEBACK_BONUS_INFO_R,
	PID_SERIAL_CODE_GET_REWARD = (int)FUNCTIONS.SERIAL_CODE_GET_REWARD_R,
	PID_BINDING_START = 0,	// no function of this protocol has it, so no reply matches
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
