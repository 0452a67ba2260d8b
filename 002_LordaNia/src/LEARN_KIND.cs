/// <summary>
/// NONE = 0, SKILL = 1, SPECIAL = 2; SIZEOF therefore equals 3.
/// </summary>
public enum LEARN_KIND {
	NONE,
	SKILL,
	SPECIAL,
	SIZEOF,
}
