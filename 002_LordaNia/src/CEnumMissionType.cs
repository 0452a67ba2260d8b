/// <summary>
/// Translates MISSION_TYPE between the PascalCase names read by fromString and the upper snake case
/// names written by toString. The two switches hold no state and list the same members in the same
/// order. A member given a case in only one of them parses as -1 or prints as "_ERROR".
/// </summary>
public class CEnumMissionType
{
	public const int _ERR_PARSE = -1;

	private static System.Collections.Generic.Dictionary<string, int> switchMap;

	public CEnumMissionType()
	{
	}

	public static MISSION_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return MISSION_TYPE.NONE;
		case "QuestClear":
			return MISSION_TYPE.QUEST_CLEAR;
		case "HeatMax":
			return MISSION_TYPE.HEAT_MAX;
		case "UnisonRaid":
			return MISSION_TYPE.UNISON_RAID;
		case "Combo":
			return MISSION_TYPE.COMBO;
		case "Chain":
			return MISSION_TYPE.CHAIN;
		case "Special":
			return MISSION_TYPE.SPECIAL;
		case "EnemySubdue":
			return MISSION_TYPE.ENEMY_SUBDUE;
		case "LacrymaErase":
			return MISSION_TYPE.LACRYMA_ERASE;
		case "MoneyObtain":
			return MISSION_TYPE.MONEY_OBTAIN;
		case "StaminaConsumption":
			return MISSION_TYPE.STAMINA_CONSUMPTION;
		default:
			return (MISSION_TYPE)(-1);
		}
	}

	/// <summary>
	/// Any int not equal to one of these members returns "_ERROR" rather than throwing, including
	/// the -1 that a failed parse produces.
	/// </summary>
	public static string toString(int val)
	{
		switch ((MISSION_TYPE)val)
		{
		case MISSION_TYPE.NONE:
			return "NONE";
		case MISSION_TYPE.QUEST_CLEAR:
			return "QUEST_CLEAR";
		case MISSION_TYPE.HEAT_MAX:
			return "HEAT_MAX";
		case MISSION_TYPE.UNISON_RAID:
			return "UNISON_RAID";
		case MISSION_TYPE.COMBO:
			return "COMBO";
		case MISSION_TYPE.CHAIN:
			return "CHAIN";
		case MISSION_TYPE.SPECIAL:
			return "SPECIAL";
		case MISSION_TYPE.ENEMY_SUBDUE:
			return "ENEMY_SUBDUE";
		case MISSION_TYPE.LACRYMA_ERASE:
			return "LACRYMA_ERASE";
		case MISSION_TYPE.MONEY_OBTAIN:
			return "MONEY_OBTAIN";
		case MISSION_TYPE.STAMINA_CONSUMPTION:
			return "STAMINA_CONSUMPTION";
		default:
			return "_ERROR";
		}
	}
}
