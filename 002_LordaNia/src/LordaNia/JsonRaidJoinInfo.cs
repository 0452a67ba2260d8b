/*
 * Ties one player summary to the total damage dealt and the number of attacks made.
 */
namespace LordaNia
{
	public class JsonRaidJoinInfo
	{
	    public JsonPlayerSummaryInfo player_summary_info;
	    public uint total_damage;
	    public uint attack_count;
	}
}
