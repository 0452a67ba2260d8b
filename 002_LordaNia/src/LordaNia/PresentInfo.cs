/*
 * Two data records for presents: the outer record carries the id, kind, amount, message subject
 * and body, sender, send time and read flag, and it nests an array of unit entries, each with a
 * unit id and levels.
 */
namespace LordaNia
{
	public class JsonPresentUnitInfo
	{
	    public uint unit_id;
	    public uint level;
	    public uint special_level;
	}

	public class JsonPresentInfo
	{
	    public string present_uniqid;
	    public int present_kind;
	    public string present_id;
	    public uint present_amount;
	    public string message_subject;
	    public string message_body;
	    public string sender_name;
	    public uint send_time;
	    public byte is_read;
	    
	    public JsonPresentUnitInfo[] present_unit;
	}
}
