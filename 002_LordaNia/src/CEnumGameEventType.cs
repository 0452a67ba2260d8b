/// <summary>
/// Converts GAME_EVENT_TYPE between PascalCase input names and upper snake case output names
/// through two static switches that share no state. Matching is exact and case sensitive, so
/// "loginBonus" or "LOGIN_BONUS" falls to the default and parses as -1, the value of _ERR_PARSE.
/// </summary>
public class CEnumGameEventType
{
	public const int _ERR_PARSE = -1;

	private static System.Collections.Generic.Dictionary<string, int> switchMap;

	public CEnumGameEventType()
	{
	}

	public static GAME_EVENT_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return GAME_EVENT_TYPE.NONE;
		case "LoginBonus":
			return GAME_EVENT_TYPE.LOGIN_BONUS;
		case "RaidBoss":
			return GAME_EVENT_TYPE.RAID_BOSS;
		case "Invite":
			return GAME_EVENT_TYPE.INVITE;
		case "DailyBonus":
			return GAME_EVENT_TYPE.DAILY_BONUS;
		case "Collection":
			return GAME_EVENT_TYPE.COLLECTION;
		case "GachaPremiumFreeDaily":
			return GAME_EVENT_TYPE.GACHA_PREMIUM_FREE_DAILY;
		case "QuestObtainRatio":
			return GAME_EVENT_TYPE.QUEST_OBTAIN_RATIO;
		case "ComebackBonus":
			return GAME_EVENT_TYPE.COMEBACK_BONUS;
		case "Mpf":
			return GAME_EVENT_TYPE.MPF;
		default:
			return (GAME_EVENT_TYPE)(-1);
		}
	}

	/// <summary>
	/// Takes a raw int rather than the enum. A value with no listed member, such as a failed parse
	/// result, comes back as "_ERROR".
	/// </summary>
	public static string toString(int val)
	{
		switch ((GAME_EVENT_TYPE)val)
		{
		case GAME_EVENT_TYPE.NONE:
			return "NONE";
		case GAME_EVENT_TYPE.LOGIN_BONUS:
			return "LOGIN_BONUS";
		case GAME_EVENT_TYPE.RAID_BOSS:
			return "RAID_BOSS";
		case GAME_EVENT_TYPE.INVITE:
			return "INVITE";
		case GAME_EVENT_TYPE.DAILY_BONUS:
			return "DAILY_BONUS";
		case GAME_EVENT_TYPE.COLLECTION:
			return "COLLECTION";
		case GAME_EVENT_TYPE.GACHA_PREMIUM_FREE_DAILY:
			return "GACHA_PREMIUM_FREE_DAILY";
		case GAME_EVENT_TYPE.QUEST_OBTAIN_RATIO:
			return "QUEST_OBTAIN_RATIO";
		case GAME_EVENT_TYPE.COMEBACK_BONUS:
			return "COMEBACK_BONUS";
		case GAME_EVENT_TYPE.MPF:
			return "MPF";
		default:
			return "_ERROR";
		}
	}
}
