/// <summary>
/// Implicit numbering runs from NONE at 0 and SELF at 1 up to TEAM_GROUP at 7, so SIZEOF is 8.
/// </summary>
public enum TARGET_TYPE
{
	NONE = 0,
	SELF,
	ENEMY_ONE,
	ENEMY_RANDOM,
	ENEMY_ALL,
	TEAM_ALL,
	TEAM_ELEMENT,
	TEAM_GROUP,
	SIZEOF
}
