/// <summary>
/// NONE is 0 and so the default value; with two uses after it, SIZEOF is 3.
/// </summary>
public enum BILLING_USE_KIND {
	NONE,
	RAID_POINT_RECOVERY,
	MAGIC_POINT_RECOVERY,
	SIZEOF,
}
