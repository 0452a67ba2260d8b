/// <summary>
/// NONE = 0 through EVENT = 3 leave SIZEOF at 4, one past the last kind.
/// </summary>
public enum BATTLE_TYPE {
	NONE,
	NORMAL,
	BOSS,
	EVENT,
	SIZEOF,
}
