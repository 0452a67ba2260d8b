/*
 * Names an item by its string unique id, together with the amount to sell.
 */
namespace LordaNia
{
	public class JsonItemSellInfo
	{
	    public string item_uniqid;
	    public uint amount;
	}
}
