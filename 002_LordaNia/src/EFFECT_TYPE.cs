/// <summary>
/// Nine effect members, NONE = 0 to MAGIC_POINT_RECOVERY_MAX = 8, put SIZEOF at 9.
/// </summary>
public enum EFFECT_TYPE {
	NONE,
	ITEM_LOTTERY,
	STAMINA_RECOVERY,
	STAMINA_RECOVERY_MAX,
	RAID_POINT_RECOVERY,
	RAID_POINT_RECOVERY_MAX,
	APPEND,
	MAGIC_POINT_RECOVERY,
	MAGIC_POINT_RECOVERY_MAX,
	SIZEOF,
}
