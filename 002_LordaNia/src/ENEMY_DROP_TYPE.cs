/// <summary>
/// NONE = 0, UNIT = 1 and ITEM = 2 place SIZEOF at 3.
/// </summary>
public enum ENEMY_DROP_TYPE {
	NONE,
	UNIT,
	ITEM,
	SIZEOF,
}
