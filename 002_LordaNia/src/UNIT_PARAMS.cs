/// <summary>
/// The explicit NONE of 0 makes HP 1 and ATTACK 2, leaving SIZEOF at 3.
/// </summary>
public enum UNIT_PARAMS
{
	NONE = 0,
	HP,
	ATTACK,
	SIZEOF
}
