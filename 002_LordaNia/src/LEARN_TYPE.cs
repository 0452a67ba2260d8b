/// <summary>
/// Learn types NONE = 0 to AWAKE = 3 put SIZEOF at 4.
/// </summary>
public enum LEARN_TYPE {
	NONE,
	INITIAL,
	LEVEL,
	AWAKE,
	SIZEOF,
}
