/// <summary>
/// Parses MISSION_KIND from "None", "Quest" or "Battle" and names kind values as "NONE", "QUEST" or
/// "BATTLE". Other input yields -1 when parsing and "_ERROR" when naming.
/// </summary>
public class CEnumMissionKind
{
	public const int _ERR_PARSE = -1;

	private static System.Collections.Generic.Dictionary<string, int> switchMap;

	public CEnumMissionKind()
	{
	}

	public static MISSION_KIND fromString(string str)
	{
		switch (str)
		{
		case "None":
			return MISSION_KIND.NONE;
		case "Quest":
			return MISSION_KIND.QUEST;
		case "Battle":
			return MISSION_KIND.BATTLE;
		default:
			return (MISSION_KIND)(-1);
		}
	}

	public static string toString(int val)
	{
		switch ((MISSION_KIND)val)
		{
		case MISSION_KIND.NONE:
			return "NONE";
		case MISSION_KIND.QUEST:
			return "QUEST";
		case MISSION_KIND.BATTLE:
			return "BATTLE";
		default:
			return "_ERROR";
		}
	}
}
