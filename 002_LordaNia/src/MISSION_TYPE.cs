/// <summary>
/// Mission types run NONE = 0 to STAMINA_CONSUMPTION = 10, leaving SIZEOF at 11.
/// </summary>
public enum MISSION_TYPE {
	NONE,
	QUEST_CLEAR,
	HEAT_MAX,
	UNISON_RAID,
	COMBO,
	CHAIN,
	SPECIAL,
	ENEMY_SUBDUE,
	LACRYMA_ERASE,
	MONEY_OBTAIN,
	STAMINA_CONSUMPTION,
	SIZEOF,
}
