/*
 * Pairs a shop prize id with the number of times it has been exchanged.
 */
namespace LordaNia
{
	public class JsonCollectionShopExchangeInfo
	{
	    public uint shop_prize_id;
	    public uint exchange_count;
	}
}
