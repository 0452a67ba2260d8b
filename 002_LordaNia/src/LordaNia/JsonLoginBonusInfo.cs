/*
 * Holds a byte existence flag plus the total and consecutive login counts.
 */
namespace LordaNia
{
	public class JsonLoginBonusInfo
	{
	    public byte is_exists;
	    public uint login_count;
	    public uint consecutive_count;
	}
}
