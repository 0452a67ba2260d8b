/*
 * Wraps a player summary with a signed relation type, a count of friend points and a byte favorite
 * flag.
 */
namespace LordaNia
{
	public class JsonRentalPlayerInfo
	{
	    public int player_relation_type;
	    public JsonPlayerSummaryInfo player_summary_info;
	    public uint friend_point;
	    public byte is_favorite;
	}
}
