/// <summary>
/// Converts RANKING_TYPE between the PascalCase names "None", "AllTop", "AllNear", "FriendTop",
/// "FriendNear" and "Self" and upper snake case output names. Text that matches no case parses as
/// -1, including toString output such as "ALL_TOP", and unmatched values print as "_ERROR".
/// </summary>
public class CEnumRankingType
{
	public const int _ERR_PARSE = -1;

	private static System.Collections.Generic.Dictionary<string, int> switchMap;

	public CEnumRankingType()
	{
	}

	public static RANKING_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return RANKING_TYPE.NONE;
		case "AllTop":
			return RANKING_TYPE.ALL_TOP;
		case "AllNear":
			return RANKING_TYPE.ALL_NEAR;
		case "FriendTop":
			return RANKING_TYPE.FRIEND_TOP;
		case "FriendNear":
			return RANKING_TYPE.FRIEND_NEAR;
		case "Self":
			return RANKING_TYPE.SELF;
		default:
			return (RANKING_TYPE)(-1);
		}
	}

	public static string toString(int val)
	{
		switch ((RANKING_TYPE)val)
		{
		case RANKING_TYPE.NONE:
			return "NONE";
		case RANKING_TYPE.ALL_TOP:
			return "ALL_TOP";
		case RANKING_TYPE.ALL_NEAR:
			return "ALL_NEAR";
		case RANKING_TYPE.FRIEND_TOP:
			return "FRIEND_TOP";
		case RANKING_TYPE.FRIEND_NEAR:
			return "FRIEND_NEAR";
		case RANKING_TYPE.SELF:
			return "SELF";
		default:
			return "_ERROR";
		}
	}
}
