/*
 * Compact view of a player: their name, level and last play time, plus the leader unit's ids, its
 * levels and its equipped item ids.
 */
namespace LordaNia
{
	public class JsonPlayerSummaryInfo
	{
	    public string player_uniqid;
	    public string player_name;
	    public uint player_level;
	    public string leader_unit_uniqid;
	    public uint leader_unit_id;
	    public uint leader_unit_level;
	    public uint leader_unit_special_level;
	    public uint[] leader_unit_equip_item;
	    public uint last_play_time;
	}
}
