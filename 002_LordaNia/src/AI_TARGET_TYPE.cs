/// <summary>
/// Numbers target choices from NONE = 0 upward; SIZEOF comes last at 8, the count of members before
/// it.
/// </summary>
public enum AI_TARGET_TYPE {
	NONE,
	SELF,
	HP_HIGHT,
	HP_LOW,
	RANDOM,
	NORMAL,
	WEAK,
	RESIST,
	SIZEOF,
}
