/*
 * Holds one battle's count and id together with an array of enemy entries; it has no methods.
 */
namespace LordaNia
{
	public class JsonBattleInfo
	{
	    public uint battle_count;
	    public uint battle_id;
	    
	    public JsonEnemyInfo[] enemy_info;
	}
}
