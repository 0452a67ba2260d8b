namespace LordaNia
{
	public class JsonRaidBossBattleInfo
	{
	    /// <summary>
	    /// raid_boss_uniqid names one boss instance; raid_boss_id names its kind.
	    /// </summary>
	    public uint battle_id;			// バトルID
	    public string raid_boss_uniqid;	// レイドボス固有ID
	    public uint raid_boss_id;		// レイドボスID
	    public uint enemy_id;			// 敵ID
	    public uint level;				// レベル
	    public uint current_hp;			// 現在HP
	}
}
