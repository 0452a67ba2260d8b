/// <summary>
/// Friend states count from NONE = 0 to FRIEND = 3, so SIZEOF equals 4.
/// </summary>
public enum FRIEND_STATUS {
	NONE,
	REQUEST,
	RECEIVE,
	FRIEND,
	SIZEOF,
}
