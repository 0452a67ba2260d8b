/*
 * Plain data record for a comeback bonus, with a byte existence flag and four unsigned counters.
 */
namespace LordaNia
{
	public class JsonComebackBonusInfo
	{
	    public byte is_exists;
	    public uint login_count;
		public uint consecutive_count;
		public uint remain_days;
		public uint bonus_days;
	}
}
