/*
 * Describes one owned unit: its ids, experience as a double, its levels and evolve count, byte
 * flags for locked and for new, and an array of equip slots.
 */
namespace LordaNia
{
	public class JsonUnitInfo
	{
	    public string unit_uniqid;
	    public uint unit_id;
	    public double exp;
	    public uint level;
	    public uint special_level;
	    public uint evolve_count;
	    public byte is_locked;
	    public byte is_new;
	    
	    public JsonEquipSlotInfo[] equip;
	}
}
