/*
 * Describes one raid boss: its ids, the owner's name, its level and current HP, its end time, byte
 * flags for defeat and for reward receipt, and a signed appear type.
 */
namespace LordaNia
{
	public class JsonRaidBossInfo
	{
	    public string raid_boss_uniqid;
	    public uint event_id;
	    public string player_name;
	    public uint raid_boss_id;
	    public uint enemy_id;
	    public uint level;
	    public uint current_hp;
	    public uint end_time;
	    public byte is_defeat;
		public int appear_type;
		public byte can_reward_receive;
	}
}
