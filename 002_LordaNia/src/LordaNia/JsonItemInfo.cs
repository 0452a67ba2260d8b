/*
 * Describes one held item by its string unique id, numeric id, amount, the unique id of the unit
 * it is equipped on, and a byte flag for new.
 */
namespace LordaNia
{
	public class JsonItemInfo
	{
	    public string item_uniqid;
	    public uint item_id;
	    public uint amount;
	    public string equip_unit_uniqid;
	    public byte is_new;
	}
}
