/*
 * Ties a rank and a point total to one player summary.
 */
namespace LordaNia
{
	public class JsonMpfRankingInfo
	{
	    public uint rank;
	    public uint point;
	    
	    public JsonPlayerSummaryInfo player_summary_info;
	}
}
