/// <summary>
/// Statuses count NONE = 0, OCCUR 1, ACHIEVE 2, CLEAR 3, so SIZEOF is 4.
/// </summary>
public enum MISSION_STATUS {
	NONE,
	OCCUR,
	ACHIEVE,
	CLEAR,
	SIZEOF,
}
