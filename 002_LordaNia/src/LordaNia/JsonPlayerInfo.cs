/*
 * Holds a player's profile: ids, name, experience as a double, level, stamina and raid points with
 * their update times, capacity limits, the main team index, and arrays of money, points and flags.
 */
namespace LordaNia
{
	public class JsonPlayerInfo
	{
	    public string player_uniqid;
	    public string player_id;
	    public string name;
	    public double exp;
	    public uint level;
	    public uint stamina;
	    public uint stamina_update_time;
	    public uint raid_point;
	    public uint raid_point_update_time;
	    public uint max_unit;
	    public uint max_item;
	    public uint max_friend;
	    public uint main_team_idx;
	    
	    public JsonMoneyInfo[] money;
	    public JsonPointInfo[] point;
	    public uint[] flag;
	}
}
