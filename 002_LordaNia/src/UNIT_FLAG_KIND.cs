/// <summary>
/// NONE is 0, LEARN_SKILL 1 and LEARN_SPECIAL 2, so SIZEOF is 3.
/// </summary>
public enum UNIT_FLAG_KIND
{
	NONE,
	LEARN_SKILL,
	LEARN_SPECIAL,
	SIZEOF
}
