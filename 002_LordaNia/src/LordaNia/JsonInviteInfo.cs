/*
 * Holds a byte flag for existence and an unsigned invite count.
 */
namespace LordaNia
{
	public class JsonInviteInfo
	{
	    public byte is_exists;
	    public uint invite_count;
	}
}
