/// <summary>
/// Three members precede SIZEOF, so it is 3; an unset field defaults to NONE.
/// </summary>
public enum APPEND_TYPE {
	NONE,
	UNIT_INVENTORY,
	ITEM_INVENTORY,
	SIZEOF,
}
