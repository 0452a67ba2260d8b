/*
 * Wraps a player summary with a signed status code and two byte flags, one for favorite and one
 * for gift sent.
 */
namespace LordaNia
{
	public class JsonFriendInfo
	{
	    public JsonPlayerSummaryInfo player_summary_info;
	    public int status;
	    public byte is_favorite;
	    public byte is_gift_send;
	}
}
