/*
 * Three unsigned fields that together describe one battle setup; it has no methods.
 */
namespace LordaNia
{
	public class JsonMpfBattleInfo
	{
	    // イベントID
	    public uint event_id;
	    // 対戦相手（敵ユニットID）
	    public uint enemy_id;
	    // バトル制限時間（秒）
	    public uint battle_time;
	}
}
