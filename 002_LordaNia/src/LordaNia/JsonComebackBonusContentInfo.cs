/*
 * Holds two item set ids: the current one and the next one.
 */
namespace LordaNia
{
	public class JsonComebackBonusContentInfo
	{
	    public uint current_item_set_id;
	    public uint next_item_set_id;
	}
}
