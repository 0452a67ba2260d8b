/*
 * Links a mission id to an array of reward data entries.
 */
namespace LordaNia
{
	public class JsonMissionRewardInfo
	{
	    public uint mission_id;
	    public JsonMissionRewardData[] reward_data;
	}
}
