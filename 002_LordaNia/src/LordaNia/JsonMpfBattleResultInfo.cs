/*
 * Data record of a battle's outcome: the score and rank from before the battle, two update flags
 * of different integer types, and the score, rank and summary of the overtaken player.
 */
namespace LordaNia
{
	public class JsonMpfBattleResultInfo
	{
		// 戦闘前ユーザーのハイスコア
	    public uint high_score;
	    // 戦闘前ユーザーの順位
	    public uint rank;
	    // ハイスコアを更新したかどうか
	    public byte is_update_high_score;
		// 順位を更新したかどうか
	    public uint is_update_rank;
	    // 何位抜きしたか
	    public uint overtaken_player_high_score;
	    public uint overtaken_player_rank;
	    public JsonPlayerSummaryInfo overtaken_player_summary_info;
	}
}
