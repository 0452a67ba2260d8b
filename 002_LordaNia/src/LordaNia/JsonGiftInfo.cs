/*
 * Holds a gift's string unique id, its numeric gift id and the sender's name.
 */
namespace LordaNia
{
	public class JsonGiftInfo
	{
	    public string gift_uniqid;
	    public uint gift_id;
	    public string sender_name;
	}
}
