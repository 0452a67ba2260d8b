/// <summary>
/// Gacha kinds span NONE = 0 to TICKET = 4; EVENT is 3 here but 4 in GACHA_PLAY_KIND.
/// </summary>
public enum GACHA_KIND {
	NONE,
	NORMAL,
	PREMIUM,
	EVENT,
	TICKET,
	SIZEOF,
}
