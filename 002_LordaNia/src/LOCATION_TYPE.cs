/// <summary>
/// NONE = 0, HOME = 1, BATTLE = 2, so SIZEOF is 3.
/// </summary>
public enum LOCATION_TYPE {
	NONE,
	HOME,
	BATTLE,
	SIZEOF,
}
