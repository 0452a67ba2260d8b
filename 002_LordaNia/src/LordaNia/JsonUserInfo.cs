/*
 * Holds a user's native id, a birth year-and-month string, an unsigned age limit value and an
 * invite code.
 */
namespace LordaNia
{
	public class JsonUserInfo
	{
	    public string native_user_id;
	    public string birth_year_month;
	    public uint cesa_limit_age;
	    public string invite_code;
	}
}
