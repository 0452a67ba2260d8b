/*
 * Describes a borrowed unit: the relation type, the unit's ids, its levels and an array of
 * equipped item ids.
 */
namespace LordaNia
{
	public class JsonRentalUnitInfo
	{
	    public int player_relation_type;
	    public string unit_uniqid;
	    public uint unit_id;
	    public uint level;
	    public uint special_level;
	    public uint[] equip_item;
	}
}
