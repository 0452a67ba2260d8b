/*
 * Describes one reward tier as an inclusive rank range paired with an item set id.
 */
namespace LordaNia
{
	public class JsonMpfRewardInfo
	{
	    // 順位下限
	    public uint rank_min;
	    // 順位上限
	    public uint rank_max;
	    // 報酬アイテムセットID
	    public uint item_set_id;
	}
}
