/*
 * Holds an event id, with its begin and end times stored as unsigned integers.
 */
namespace LordaNia
{
	public class JsonGameEventInfo
	{
	    public uint event_id;
	    public uint begin_time;
	    public uint end_time;
	}
}
