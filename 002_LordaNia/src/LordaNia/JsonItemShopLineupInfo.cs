/*
 * Describes one shop lineup entry; the amounts and limits are unsigned integers, while the end
 * date is kept as a string.
 */
namespace LordaNia
{
	public class JsonItemShopLineupInfo
	{
	    public uint item_shop_lineup_id;
	    public uint amount;
	    public uint limit_amount;
	    public string end_date;
	    public uint remain_amount;
	}
}
