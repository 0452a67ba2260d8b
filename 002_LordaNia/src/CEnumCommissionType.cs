/// <summary>
/// Translates between PascalCase text and COMMISSION_TYPE members, and from integer values to upper
/// snake case names. Parsing and naming use different spellings, so the output of toString cannot
/// be fed back to fromString: "QuestClear" parses to QUEST_CLEAR, which prints as "QUEST_CLEAR",
/// and parsing that yields -1.
/// </summary>
public class CEnumCommissionType
{
	public const int _ERR_PARSE = -1;

	private static System.Collections.Generic.Dictionary<string, int> switchMap;

	public CEnumCommissionType()
	{
	}

	public static COMMISSION_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return COMMISSION_TYPE.NONE;
		case "Login":
			return COMMISSION_TYPE.LOGIN;
		case "QuestClear":
			return COMMISSION_TYPE.QUEST_CLEAR;
		case "UnitBook":
			return COMMISSION_TYPE.UNIT_BOOK;
		case "UnitSell":
			return COMMISSION_TYPE.UNIT_SELL;
		case "UnitCombineStrength":
			return COMMISSION_TYPE.UNIT_COMBINE_STRENGTH;
		case "UnitCombineEvolve":
			return COMMISSION_TYPE.UNIT_COMBINE_EVOLVE;
		case "UnitCombineEvolveRank":
			return COMMISSION_TYPE.UNIT_COMBINE_EVOLVE_RANK;
		case "GachaNormal":
			return COMMISSION_TYPE.GACHA_NORMAL;
		case "GachaPremium":
			return COMMISSION_TYPE.GACHA_PREMIUM;
		// "GachaPremium10" is a separate case from "GachaPremium". The switch compares whole
		// strings, so each name reaches only its own branch.
		case "GachaPremium10":
			return COMMISSION_TYPE.GACHA_PREMIUM_10;
		default:
			return (COMMISSION_TYPE)(-1);
		}
	}

	/// <summary>
	/// The int is cast without a range check, so any value outside the listed members returns
	/// "_ERROR". This includes the -1 that a failed parse produces.
	/// </summary>
	public static string toString(int val)
	{
		switch ((COMMISSION_TYPE)val)
		{
		case COMMISSION_TYPE.NONE:
			return "NONE";
		case COMMISSION_TYPE.LOGIN:
			return "LOGIN";
		case COMMISSION_TYPE.QUEST_CLEAR:
			return "QUEST_CLEAR";
		case COMMISSION_TYPE.UNIT_BOOK:
			return "UNIT_BOOK";
		case COMMISSION_TYPE.UNIT_SELL:
			return "UNIT_SELL";
		case COMMISSION_TYPE.UNIT_COMBINE_STRENGTH:
			return "UNIT_COMBINE_STRENGTH";
		case COMMISSION_TYPE.UNIT_COMBINE_EVOLVE:
			return "UNIT_COMBINE_EVOLVE";
		case COMMISSION_TYPE.UNIT_COMBINE_EVOLVE_RANK:
			return "UNIT_COMBINE_EVOLVE_RANK";
		case COMMISSION_TYPE.GACHA_NORMAL:
			return "GACHA_NORMAL";
		case COMMISSION_TYPE.GACHA_PREMIUM:
			return "GACHA_PREMIUM";
		case COMMISSION_TYPE.GACHA_PREMIUM_10:
			return "GACHA_PREMIUM_10";
		default:
			return "_ERROR";
		}
	}
}
