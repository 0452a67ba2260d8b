/*
 * Describes a purchasable product for one device type: its price in yen, its paid and free coin
 * counts, and the display names for both kinds of coin.
 */
namespace LordaNia
{
	public class JsonProductInfo
	{
	    public int device_type;
	    public string product_id;
	    public uint yen;
	    public uint coin;
	    public uint coin_free;
	    public string coin_name;
	    public string coin_free_name;
	}
}
