/// <summary>
/// Parses MISSION_STATUS from "None", "Occur", "Achieve" or "Clear" and names status values in
/// upper case. The two directions use different spellings, so "Occur" parses to OCCUR, but toString
/// gives "OCCUR", which parses back as -1.
/// </summary>
public class CEnumMissionStatus
{
	public const int _ERR_PARSE = -1;

	private static System.Collections.Generic.Dictionary<string, int> switchMap;

	public CEnumMissionStatus()
	{
	}

	public static MISSION_STATUS fromString(string str)
	{
		switch (str)
		{
		case "None":
			return MISSION_STATUS.NONE;
		case "Occur":
			return MISSION_STATUS.OCCUR;
		case "Achieve":
			return MISSION_STATUS.ACHIEVE;
		case "Clear":
			return MISSION_STATUS.CLEAR;
		default:
			return (MISSION_STATUS)(-1);
		}
	}

	public static string toString(int val)
	{
		switch ((MISSION_STATUS)val)
		{
		case MISSION_STATUS.NONE:
			return "NONE";
		case MISSION_STATUS.OCCUR:
			return "OCCUR";
		case MISSION_STATUS.ACHIEVE:
			return "ACHIEVE";
		case MISSION_STATUS.CLEAR:
			return "CLEAR";
		default:
			return "_ERROR";
		}
	}
}
