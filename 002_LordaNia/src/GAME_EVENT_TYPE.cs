/// <summary>
/// Event types number from NONE = 0 to MPF = 9, which leaves SIZEOF at 10.
/// </summary>
public enum GAME_EVENT_TYPE {
	NONE,
	LOGIN_BONUS,
	RAID_BOSS,
	INVITE,
	DAILY_BONUS,
	COLLECTION,
	GACHA_PREMIUM_FREE_DAILY,
	QUEST_OBTAIN_RATIO,
	COMEBACK_BONUS,
	MPF,
	SIZEOF,
}
