/*
 * Pairs an index with an item set id; it has no logic.
 */
namespace LordaNia
{
	public class JsonLoginBonusContentInfo
	{
	    public uint index;
	    public uint item_set_id;
	}
}
