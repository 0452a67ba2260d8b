/// <summary>
/// Parses RAID_BOSS_APPEAR_TYPE from "None", "Encount" or "Help" and names its values in upper
/// case. "Encount" is matched exactly as spelled, so longer or differently cased text parses as -1,
/// and unknown values print as "_ERROR".
/// </summary>
public class CEnumRaidBossAppearType
{
	public const int _ERR_PARSE = -1;

	private static System.Collections.Generic.Dictionary<string, int> switchMap;

	public CEnumRaidBossAppearType()
	{
	}

	public static RAID_BOSS_APPEAR_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return RAID_BOSS_APPEAR_TYPE.NONE;
		case "Encount":
			return RAID_BOSS_APPEAR_TYPE.ENCOUNT;
		case "Help":
			return RAID_BOSS_APPEAR_TYPE.HELP;
		default:
			return (RAID_BOSS_APPEAR_TYPE)(-1);
		}
	}

	public static string toString(int val)
	{
		switch ((RAID_BOSS_APPEAR_TYPE)val)
		{
		case RAID_BOSS_APPEAR_TYPE.NONE:
			return "NONE";
		case RAID_BOSS_APPEAR_TYPE.ENCOUNT:
			return "ENCOUNT";
		case RAID_BOSS_APPEAR_TYPE.HELP:
			return "HELP";
		default:
			return "_ERROR";
		}
	}
}
