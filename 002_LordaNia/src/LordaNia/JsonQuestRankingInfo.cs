/*
 * Ties a rank and a score to one player summary.
 */
namespace LordaNia
{
	public class JsonQuestRankingInfo
	{
	    public uint rank;
	    public uint score;
	    
	    public JsonPlayerSummaryInfo player_summary_info;
	}
}
