/*
 * Data record for one week of an event: the event and week ids, a byte status code, three period
 * strings, the player's own high score and rank, the shared opponent id, the battle time limit and
 * the name of the top image.
 */
namespace LordaNia
{
	public class JsonMpfWeekInfo
	{
	    // イベントID/週ID
	    public uint event_id;
	    public uint week_id;
	    // 0:開催前/1:頑張る（開催中）/2:見守る（開催中）/3:結果発表
	    public byte status;
	    // 2016-12-08 18:00:00～2016-12-12 17:59:59
	    public string period;
	    // 2016-12-08 18:00:00
	    public string period_start;
	    // 2016-12-12 17:59:59
	    public string period_end;
	    // ◆現在倒したスコアの情報（プレイヤー固有）
	    // ハイスコア
	    public uint high_score;
	    // ◆順位情報（プレイヤー固有）
	    // 順位
	    public uint rank;
	    // ◆対戦相手情報（イベント共通）
	    public uint enemy_id;
	    // バトル制限時間（秒）
	    public uint battle_time;
	    // トップ画像
	    public string top_image_name;
	}
}
