/*
 * Holds three unsigned coin counts: the total, the paid coins and the free coins.
 */
namespace LordaNia
{
	public class JsonPointDetailsInfo
	{
	    public uint has_coins;
	    public uint has_paid_coins;
	    public uint has_free_coins;
	}
}
