/// <summary>
/// Battle kinds count up from NONE = 0 to MPF = 3, so SIZEOF is 4.
/// </summary>
public enum BATTLE_KIND {
	NONE,
	QUEST,
	RAID_BOSS,
	MPF,
	SIZEOF,
}
