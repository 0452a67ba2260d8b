/*
 * Records one mission's id, its signed status code, its progress count and its occurrence date as
 * a string.
 */
namespace LordaNia
{
	public class JsonMissionInfo
	{
	    public uint mission_id;
	    public int status;
	    public uint progress_count;
	    public string occur_date;
	}
}
