/// <summary>
/// Results run NONE = 0, NORMAL 1, GREAT 2, SUPER 3, putting SIZEOF at 4.
/// </summary>
public enum COMBINE_SUCCESS_TYPE {
	NONE,
	NORMAL,
	GREAT,
	SUPER,
	SIZEOF,
}
