/// <summary>
/// Inserting PREMIUM_10 and EVENT_10 shifts values: EVENT is 4 and TICKET 6, so SIZEOF is 7.
/// </summary>
public enum GACHA_PLAY_KIND {
	NONE,
	NORMAL,
	PREMIUM,
	PREMIUM_10,
	EVENT,
	EVENT_10,
	TICKET,
	SIZEOF,
}
