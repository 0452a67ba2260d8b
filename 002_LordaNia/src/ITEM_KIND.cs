/// <summary>
/// Item kinds go from NONE = 0 to COLLECTION = 4, setting SIZEOF to 5.
/// </summary>
public enum ITEM_KIND {
	NONE,
	CONSUMABLE,
	EQUIP,
	MATERIAL,
	COLLECTION,
	SIZEOF,
}
