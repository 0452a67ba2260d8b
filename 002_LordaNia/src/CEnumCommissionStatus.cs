/// <summary>
/// Parses COMMISSION_STATUS from the text "None" or "Achieve" and names status values in upper
/// case, falling back to -1 or "_ERROR" for anything unmatched.
/// </summary>
public class CEnumCommissionStatus
{
	public const int _ERR_PARSE = -1;

	private static System.Collections.Generic.Dictionary<string, int> switchMap;

	public CEnumCommissionStatus()
	{
	}

	public static COMMISSION_STATUS fromString(string str)
	{
		switch (str)
		{
		case "None":
			return COMMISSION_STATUS.NONE;
		case "Achieve":
			return COMMISSION_STATUS.ACHIEVE;
		default:
			return (COMMISSION_STATUS)(-1);
		}
	}

	public static string toString(int val)
	{
		switch ((COMMISSION_STATUS)val)
		{
		case COMMISSION_STATUS.NONE:
			return "NONE";
		case COMMISSION_STATUS.ACHIEVE:
			return "ACHIEVE";
		default:
			return "_ERROR";
		}
	}
}
