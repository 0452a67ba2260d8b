/*
 * Holds a lineup id, the item's name as a string and an unsigned amount.
 */
namespace LordaNia
{
	public class JsonShopLineupInfo
	{
	    public uint shop_lineup_id;
	    public string shop_item_name;
	    public uint amount;
	}
}
