/// <summary>
/// Parses MISSION_CONDITION from PascalCase text and names its values in upper snake case, using
/// one static switch in each direction with no shared state. Unknown text becomes -1, the value of
/// _ERR_PARSE, and unknown values become "_ERROR". Neither method throws for such input, and a null
/// string also reaches the default.
/// </summary>
public class CEnumMissionCondition
{
	public const int _ERR_PARSE = -1;

	private static System.Collections.Generic.Dictionary<string, int> switchMap;

	public CEnumMissionCondition()
	{
	}

	public static MISSION_CONDITION fromString(string str)
	{
		switch (str)
		{
		case "None":
			return MISSION_CONDITION.NONE;
		case "Sun":
			return MISSION_CONDITION.SUN;
		case "Moon":
			return MISSION_CONDITION.MOON;
		case "Earth":
			return MISSION_CONDITION.EARTH;
		case "Star":
			return MISSION_CONDITION.STAR;
		case "Heal":
			return MISSION_CONDITION.HEAL;
		case "Male":
			return MISSION_CONDITION.MALE;
		case "Female":
			return MISSION_CONDITION.FEMALE;
		// Each count from one to four has an exact name and a "More" name, and the two parse to
		// separate members. "PersonTwo" and "PersonTwoMore", for example, never share a result.
		case "PersonOne":
			return MISSION_CONDITION.PERSON_ONE;
		case "PersonOneMore":
			return MISSION_CONDITION.PERSON_ONE_MORE;
		case "PersonTwo":
			return MISSION_CONDITION.PERSON_TWO;
		case "PersonTwoMore":
			return MISSION_CONDITION.PERSON_TWO_MORE;
		case "PersonThree":
			return MISSION_CONDITION.PERSON_THREE;
		case "PersonThreeMore":
			return MISSION_CONDITION.PERSON_THREE_MORE;
		case "PersonFour":
			return MISSION_CONDITION.PERSON_FOUR;
		case "PersonFourMore":
			return MISSION_CONDITION.PERSON_FOUR_MORE;
		// Five has only the exact form here, so "PersonFiveMore" is not matched and parses as -1.
		case "PersonFive":
			return MISSION_CONDITION.PERSON_FIVE;
		case "Battle":
			return MISSION_CONDITION.BATTLE;
		case "Team":
			return MISSION_CONDITION.TEAM;
		case "Unit":
			return MISSION_CONDITION.UNIT;
		// Comparison is on the whole string, so "SumQuest" reaches its own case and is not taken
		// as "Sum".
		case "Sum":
			return MISSION_CONDITION.SUM;
		case "SumQuest":
			return MISSION_CONDITION.SUM_QUEST;
		default:
			return (MISSION_CONDITION)(-1);
		}
	}

	/// <summary>
	/// The int is cast without a range check, so values that match no listed member reach the
	/// default. For example, toString(-1) returns "_ERROR".
	/// </summary>
	public static string toString(int val)
	{
		switch ((MISSION_CONDITION)val)
		{
		case MISSION_CONDITION.NONE:
			return "NONE";
		case MISSION_CONDITION.SUN:
			return "SUN";
		case MISSION_CONDITION.MOON:
			return "MOON";
		case MISSION_CONDITION.EARTH:
			return "EARTH";
		case MISSION_CONDITION.STAR:
			return "STAR";
		case MISSION_CONDITION.HEAL:
			return "HEAL";
		case MISSION_CONDITION.MALE:
			return "MALE";
		case MISSION_CONDITION.FEMALE:
			return "FEMALE";
		case MISSION_CONDITION.PERSON_ONE:
			return "PERSON_ONE";
		case MISSION_CONDITION.PERSON_ONE_MORE:
			return "PERSON_ONE_MORE";
		case MISSION_CONDITION.PERSON_TWO:
			return "PERSON_TWO";
		case MISSION_CONDITION.PERSON_TWO_MORE:
			return "PERSON_TWO_MORE";
		case MISSION_CONDITION.PERSON_THREE:
			return "PERSON_THREE";
		case MISSION_CONDITION.PERSON_THREE_MORE:
			return "PERSON_THREE_MORE";
		case MISSION_CONDITION.PERSON_FOUR:
			return "PERSON_FOUR";
		case MISSION_CONDITION.PERSON_FOUR_MORE:
			return "PERSON_FOUR_MORE";
		case MISSION_CONDITION.PERSON_FIVE:
			return "PERSON_FIVE";
		case MISSION_CONDITION.BATTLE:
			return "BATTLE";
		case MISSION_CONDITION.TEAM:
			return "TEAM";
		case MISSION_CONDITION.UNIT:
			return "UNIT";
		case MISSION_CONDITION.SUM:
			return "SUM";
		case MISSION_CONDITION.SUM_QUEST:
			return "SUM_QUEST";
		default:
			return "_ERROR";
		}
	}
}
