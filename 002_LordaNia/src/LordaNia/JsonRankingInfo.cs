/*
 * Ties a rank and a double-precision point value to one player summary.
 */
namespace LordaNia
{
	public class JsonRankingInfo
	{
	    public uint rank;
	    public double point;
	    
	    public JsonPlayerSummaryInfo player_summary_info;
	}
}
