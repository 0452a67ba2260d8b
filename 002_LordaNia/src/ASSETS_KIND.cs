/// <summary>
/// Asset kinds run from NONE = 0 through ITEM_GACHA_TICKET = 5, which leaves SIZEOF at 6.
/// </summary>
public enum ASSETS_KIND {
	NONE,
	POINT_FRIEND,
	MONEY_FREE,
	MONEY_EVENT,
	MONEY_BILLING,
	ITEM_GACHA_TICKET,
	SIZEOF,
}
