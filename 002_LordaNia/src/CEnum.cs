/// <summary>
/// Converts between text labels and game enum values, with one static class per enum type. Each
/// class holds the same three members. fromString matches an exact, case-sensitive PascalCase label
/// such as "Hp" and returns the matching member; when nothing matches, it returns the enum cast
/// from -1, which equals the class's _ERR_PARSE value. toString goes the other way: it casts an int
/// to the enum and returns the member's upper-case name such as "HP", or "_ERROR" for any value its
/// cases do not list. The two directions use different spellings, so a label read by fromString
/// does not come back unchanged from toString. Neither method keeps state, so calls need no
/// particular order.
/// </summary>
public class CEnumUnitParams
{
	/// <summary>
	/// fromString writes its failure value as the literal -1 rather than using this constant, so
	/// the two must be kept equal. Callers detect a failed parse by comparing (int)result with
	/// _ERR_PARSE.
	/// </summary>
	public const int _ERR_PARSE = -1;
	public static UNIT_PARAMS fromString(string str)
	{
		// A C# string switch compares ordinally and case-sensitively, so "hp" and "HP" both miss.
		// A null str matches no case and falls to default instead of throwing.
		switch (str)
		{
		case "None":
			return UNIT_PARAMS.NONE;
		case "Hp":
			return UNIT_PARAMS.HP;
		case "Attack":
			return UNIT_PARAMS.ATTACK;
		default:
			// No exception is raised; fromString("Speed") hands back (UNIT_PARAMS)(-1) as an
			// ordinary enum value, and the caller must check it.
			return (UNIT_PARAMS)(-1);
		}
	}
	/// <summary>
	/// The int is cast without a range check, and the cast itself cannot fail, so any number
	/// reaches the switch.
	/// </summary>
	public static string toString(int val)
	{
		switch ((UNIT_PARAMS)val)
		{
		case UNIT_PARAMS.NONE:
			return "NONE";
		case UNIT_PARAMS.HP:
			return "HP";
		case UNIT_PARAMS.ATTACK:
			return "ATTACK";
		// Any value not listed above lands here, including a failed fromString result cast back to
		// int, unless the enum gives -1 to a listed member.
		default:
			return "_ERROR";
		}
	}
}
public class CEnumGenderType
{
	public const int _ERR_PARSE = -1;
	/// <summary>
	/// Worked round trip: fromString("Female") gives GENDER_TYPE.FEMALE, and
	/// toString((int)GENDER_TYPE.FEMALE) gives "FEMALE", not the original "Female".
	/// </summary>
	public static GENDER_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return GENDER_TYPE.NONE;
		case "Male":
			return GENDER_TYPE.MALE;
		case "Female":
			return GENDER_TYPE.FEMALE;
		default:
			// Labels such as "male" or "F" miss every case and return the -1 value.
			return (GENDER_TYPE)(-1);
		}
	}
	public static string toString(int val)
	{
		switch ((GENDER_TYPE)val)
		{
		case GENDER_TYPE.NONE:
			return "NONE";
		case GENDER_TYPE.MALE:
			return "MALE";
		case GENDER_TYPE.FEMALE:
			return "FEMALE";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumElementType
{
	public const int _ERR_PARSE = -1;
	/// <summary>
	/// The labels "Moon", "Sun", "Star" and "Earth" are also accepted by CEnumLacrymaType, but the
	/// results are distinct enum types, so ELEMENT_TYPE.MOON and LACRYMA_TYPE.MOON are not
	/// interchangeable without a cast.
	/// </summary>
	public static ELEMENT_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return ELEMENT_TYPE.NONE;
		case "Moon":
			return ELEMENT_TYPE.MOON;
		case "Sun":
			return ELEMENT_TYPE.SUN;
		case "Star":
			return ELEMENT_TYPE.STAR;
		case "Earth":
			return ELEMENT_TYPE.EARTH;
		default:
			return (ELEMENT_TYPE)(-1);
		}
	}
	/// <summary>
	/// Only the five members named in the cases print a name; any other int prints "_ERROR".
	/// </summary>
	public static string toString(int val)
	{
		switch ((ELEMENT_TYPE)val)
		{
		case ELEMENT_TYPE.NONE:
			return "NONE";
		case ELEMENT_TYPE.MOON:
			return "MOON";
		case ELEMENT_TYPE.SUN:
			return "SUN";
		case ELEMENT_TYPE.STAR:
			return "STAR";
		case ELEMENT_TYPE.EARTH:
			return "EARTH";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumLacrymaType
{
	public const int _ERR_PARSE = -1;
	/// <summary>
	/// Accepts the element labels plus "Heal" and "Dust", giving seven recognised inputs counting
	/// "None".
	/// </summary>
	public static LACRYMA_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return LACRYMA_TYPE.NONE;
		case "Moon":
			return LACRYMA_TYPE.MOON;
		case "Sun":
			return LACRYMA_TYPE.SUN;
		case "Star":
			return LACRYMA_TYPE.STAR;
		case "Earth":
			return LACRYMA_TYPE.EARTH;
		case "Heal":
			return LACRYMA_TYPE.HEAL;
		case "Dust":
			return LACRYMA_TYPE.DUST;
		default:
			return (LACRYMA_TYPE)(-1);
		}
	}
	/// <summary>
	/// Each case returns the upper-case form of the member, so "Heal" parsed in and printed out
	/// becomes "HEAL".
	/// </summary>
	public static string toString(int val)
	{
		switch ((LACRYMA_TYPE)val)
		{
		case LACRYMA_TYPE.NONE:
			return "NONE";
		case LACRYMA_TYPE.MOON:
			return "MOON";
		case LACRYMA_TYPE.SUN:
			return "SUN";
		case LACRYMA_TYPE.STAR:
			return "STAR";
		case LACRYMA_TYPE.EARTH:
			return "EARTH";
		case LACRYMA_TYPE.HEAL:
			return "HEAL";
		case LACRYMA_TYPE.DUST:
			return "DUST";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumLacrymaSize
{
	public const int _ERR_PARSE = -1;
	public static LACRYMA_SIZE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return LACRYMA_SIZE.NONE;
		case "Small":
			return LACRYMA_SIZE.SMALL;
		// The label must be "Middle"; "Medium" or "Mid" falls to default and returns -1.
		case "Middle":
			return LACRYMA_SIZE.MIDDLE;
		case "Large":
			return LACRYMA_SIZE.LARGE;
		default:
			return (LACRYMA_SIZE)(-1);
		}
	}
	/// <summary>
	/// The output uses member spelling, so toString((int)LACRYMA_SIZE.MIDDLE) gives "MIDDLE".
	/// </summary>
	public static string toString(int val)
	{
		switch ((LACRYMA_SIZE)val)
		{
		case LACRYMA_SIZE.NONE:
			return "NONE";
		case LACRYMA_SIZE.SMALL:
			return "SMALL";
		case LACRYMA_SIZE.MIDDLE:
			return "MIDDLE";
		case LACRYMA_SIZE.LARGE:
			return "LARGE";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumNmlatkType
{
	public const int _ERR_PARSE = -1;
	public static NMLATK_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return NMLATK_TYPE.NONE;
		// Labels include a digit with no space: "Type2" parses to NMLATK_TYPE.TYPE2, while "Type
		// 2" and "type2" return -1.
		case "Type1":
			return NMLATK_TYPE.TYPE1;
		case "Type2":
			return NMLATK_TYPE.TYPE2;
		case "Type3":
			return NMLATK_TYPE.TYPE3;
		default:
			return (NMLATK_TYPE)(-1);
		}
	}
	public static string toString(int val)
	{
		switch ((NMLATK_TYPE)val)
		{
		case NMLATK_TYPE.NONE:
			return "NONE";
		case NMLATK_TYPE.TYPE1:
			return "TYPE1";
		case NMLATK_TYPE.TYPE2:
			return "TYPE2";
		case NMLATK_TYPE.TYPE3:
			return "TYPE3";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumLearnKind
{
	public const int _ERR_PARSE = -1;
	/// <summary>
	/// Only "None", "Skill" and "Special" are recognised; a plural such as "Skills" returns -1.
	/// </summary>
	public static LEARN_KIND fromString(string str)
	{
		switch (str)
		{
		case "None":
			return LEARN_KIND.NONE;
		case "Skill":
			return LEARN_KIND.SKILL;
		case "Special":
			return LEARN_KIND.SPECIAL;
		default:
			return (LEARN_KIND)(-1);
		}
	}
	public static string toString(int val)
	{
		switch ((LEARN_KIND)val)
		{
		case LEARN_KIND.NONE:
			return "NONE";
		case LEARN_KIND.SKILL:
			return "SKILL";
		case LEARN_KIND.SPECIAL:
			return "SPECIAL";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumLearnType
{
	public const int _ERR_PARSE = -1;
	/// <summary>
	/// "Initial", "Level" and "Awake" map one-to-one to their members, and any other text,
	/// including an empty string, takes the default branch.
	/// </summary>
	public static LEARN_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return LEARN_TYPE.NONE;
		case "Initial":
			return LEARN_TYPE.INITIAL;
		case "Level":
			return LEARN_TYPE.LEVEL;
		case "Awake":
			return LEARN_TYPE.AWAKE;
		default:
			return (LEARN_TYPE)(-1);
		}
	}
	public static string toString(int val)
	{
		switch ((LEARN_TYPE)val)
		{
		case LEARN_TYPE.NONE:
			return "NONE";
		case LEARN_TYPE.INITIAL:
			return "INITIAL";
		case LEARN_TYPE.LEVEL:
			return "LEVEL";
		case LEARN_TYPE.AWAKE:
			return "AWAKE";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumSkillType
{
	public const int _ERR_PARSE = -1;
	/// <summary>
	/// "Passive" and "Active" are exact matches, so a label with trailing whitespace such as
	/// "Active " returns -1; the input is not trimmed.
	/// </summary>
	public static SKILL_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return SKILL_TYPE.NONE;
		case "Passive":
			return SKILL_TYPE.PASSIVE;
		case "Active":
			return SKILL_TYPE.ACTIVE;
		default:
			return (SKILL_TYPE)(-1);
		}
	}
	public static string toString(int val)
	{
		switch ((SKILL_TYPE)val)
		{
		case SKILL_TYPE.NONE:
			return "NONE";
		case SKILL_TYPE.PASSIVE:
			return "PASSIVE";
		case SKILL_TYPE.ACTIVE:
			return "ACTIVE";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumTargetType
{
	public const int _ERR_PARSE = -1;
	public static TARGET_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return TARGET_TYPE.NONE;
		case "Self":
			return TARGET_TYPE.SELF;
		// Multi-word labels join words with no separator ("EnemyOne"), while toString inserts an
		// underscore ("ENEMY_ONE"). Passing toString output back into fromString therefore yields
		// -1.
		case "EnemyOne":
			return TARGET_TYPE.ENEMY_ONE;
		case "EnemyRandom":
			return TARGET_TYPE.ENEMY_RANDOM;
		case "EnemyAll":
			return TARGET_TYPE.ENEMY_ALL;
		case "TeamAll":
			return TARGET_TYPE.TEAM_ALL;
		case "TeamElement":
			return TARGET_TYPE.TEAM_ELEMENT;
		case "TeamGroup":
			return TARGET_TYPE.TEAM_GROUP;
		default:
			return (TARGET_TYPE)(-1);
		}
	}
	/// <summary>
	/// Eight members are listed here, mirroring the eight labels fromString accepts.
	/// </summary>
	public static string toString(int val)
	{
		switch ((TARGET_TYPE)val)
		{
		case TARGET_TYPE.NONE:
			return "NONE";
		case TARGET_TYPE.SELF:
			return "SELF";
		case TARGET_TYPE.ENEMY_ONE:
			return "ENEMY_ONE";
		case TARGET_TYPE.ENEMY_RANDOM:
			return "ENEMY_RANDOM";
		case TARGET_TYPE.ENEMY_ALL:
			return "ENEMY_ALL";
		case TARGET_TYPE.TEAM_ALL:
			return "TEAM_ALL";
		case TARGET_TYPE.TEAM_ELEMENT:
			return "TEAM_ELEMENT";
		case TARGET_TYPE.TEAM_GROUP:
			return "TEAM_GROUP";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumAiTargetType
{
	public const int _ERR_PARSE = -1;
	public static AI_TARGET_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return AI_TARGET_TYPE.NONE;
		case "Self":
			return AI_TARGET_TYPE.SELF;
		// The label is spelled "HpHight" and must be given exactly so; "HpHigh" misses and returns
		// -1.
		case "HpHight":
			return AI_TARGET_TYPE.HP_HIGHT;
		case "HpLow":
			return AI_TARGET_TYPE.HP_LOW;
		case "Random":
			return AI_TARGET_TYPE.RANDOM;
		case "Normal":
			return AI_TARGET_TYPE.NORMAL;
		case "Weak":
			return AI_TARGET_TYPE.WEAK;
		case "Resist":
			return AI_TARGET_TYPE.RESIST;
		default:
			return (AI_TARGET_TYPE)(-1);
		}
	}
	public static string toString(int val)
	{
		switch ((AI_TARGET_TYPE)val)
		{
		case AI_TARGET_TYPE.NONE:
			return "NONE";
		case AI_TARGET_TYPE.SELF:
			return "SELF";
		// The printed name keeps the same spelling as the member, "HP_HIGHT".
		case AI_TARGET_TYPE.HP_HIGHT:
			return "HP_HIGHT";
		case AI_TARGET_TYPE.HP_LOW:
			return "HP_LOW";
		case AI_TARGET_TYPE.RANDOM:
			return "RANDOM";
		case AI_TARGET_TYPE.NORMAL:
			return "NORMAL";
		case AI_TARGET_TYPE.WEAK:
			return "WEAK";
		case AI_TARGET_TYPE.RESIST:
			return "RESIST";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumAiTriggerType
{
	public const int _ERR_PARSE = -1;
	public static AI_TRIGGER_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return AI_TRIGGER_TYPE.NONE;
		// "HpDownRate" and "TurnElapsed" are whole-string matches; neither prefix "Hp" nor "Turn"
		// on its own selects them, because "Turn" maps to its own member.
		case "HpDownRate":
			return AI_TRIGGER_TYPE.HP_DOWN_RATE;
		case "Turn":
			return AI_TRIGGER_TYPE.TURN;
		case "TurnElapsed":
			return AI_TRIGGER_TYPE.TURN_ELAPSED;
		case "TriggerCount":
			return AI_TRIGGER_TYPE.TRIGGER_COUNT;
		default:
			return (AI_TRIGGER_TYPE)(-1);
		}
	}
	public static string toString(int val)
	{
		switch ((AI_TRIGGER_TYPE)val)
		{
		case AI_TRIGGER_TYPE.NONE:
			return "NONE";
		case AI_TRIGGER_TYPE.HP_DOWN_RATE:
			return "HP_DOWN_RATE";
		case AI_TRIGGER_TYPE.TURN:
			return "TURN";
		case AI_TRIGGER_TYPE.TURN_ELAPSED:
			return "TURN_ELAPSED";
		case AI_TRIGGER_TYPE.TRIGGER_COUNT:
			return "TRIGGER_COUNT";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumEffectType
{
	public const int _ERR_PARSE = -1;
	public static EFFECT_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return EFFECT_TYPE.NONE;
		case "ItemLottery":
			return EFFECT_TYPE.ITEM_LOTTERY;
		// "StaminaRecovery" and "StaminaRecoveryMax" are separate labels with no prefix matching,
		// so each maps only to its own member; the same holds for the raid point and magic point
		// pairs.
		case "StaminaRecovery":
			return EFFECT_TYPE.STAMINA_RECOVERY;
		case "StaminaRecoveryMax":
			return EFFECT_TYPE.STAMINA_RECOVERY_MAX;
		case "RaidPointRecovery":
			return EFFECT_TYPE.RAID_POINT_RECOVERY;
		case "RaidPointRecoveryMax":
			return EFFECT_TYPE.RAID_POINT_RECOVERY_MAX;
		case "Append":
			return EFFECT_TYPE.APPEND;
		case "MagicPointRecovery":
			return EFFECT_TYPE.MAGIC_POINT_RECOVERY;
		case "MagicPointRecoveryMax":
			return EFFECT_TYPE.MAGIC_POINT_RECOVERY_MAX;
		default:
			return (EFFECT_TYPE)(-1);
		}
	}
	/// <summary>
	/// Nine members are named in the cases, matching the nine labels fromString recognises.
	/// </summary>
	public static string toString(int val)
	{
		switch ((EFFECT_TYPE)val)
		{
		case EFFECT_TYPE.NONE:
			return "NONE";
		case EFFECT_TYPE.ITEM_LOTTERY:
			return "ITEM_LOTTERY";
		case EFFECT_TYPE.STAMINA_RECOVERY:
			return "STAMINA_RECOVERY";
		case EFFECT_TYPE.STAMINA_RECOVERY_MAX:
			return "STAMINA_RECOVERY_MAX";
		case EFFECT_TYPE.RAID_POINT_RECOVERY:
			return "RAID_POINT_RECOVERY";
		case EFFECT_TYPE.RAID_POINT_RECOVERY_MAX:
			return "RAID_POINT_RECOVERY_MAX";
		case EFFECT_TYPE.APPEND:
			return "APPEND";
		case EFFECT_TYPE.MAGIC_POINT_RECOVERY:
			return "MAGIC_POINT_RECOVERY";
		case EFFECT_TYPE.MAGIC_POINT_RECOVERY_MAX:
			return "MAGIC_POINT_RECOVERY_MAX";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumAppendType
{
	public const int _ERR_PARSE = -1;
	public static APPEND_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return APPEND_TYPE.NONE;
		// "UnitInventory" becomes APPEND_TYPE.UNIT_INVENTORY, and toString on that value gives
		// "UNIT_INVENTORY".
		case "UnitInventory":
			return APPEND_TYPE.UNIT_INVENTORY;
		case "ItemInventory":
			return APPEND_TYPE.ITEM_INVENTORY;
		default:
			return (APPEND_TYPE)(-1);
		}
	}
	public static string toString(int val)
	{
		switch ((APPEND_TYPE)val)
		{
		case APPEND_TYPE.NONE:
			return "NONE";
		case APPEND_TYPE.UNIT_INVENTORY:
			return "UNIT_INVENTORY";
		case APPEND_TYPE.ITEM_INVENTORY:
			return "ITEM_INVENTORY";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumUnitFlagKind
{
	public const int _ERR_PARSE = -1;
	public static UNIT_FLAG_KIND fromString(string str)
	{
		switch (str)
		{
		case "None":
			return UNIT_FLAG_KIND.NONE;
		// "LearnSkill" and "LearnSpecial" are separate whole labels; "Learn" alone returns -1.
		case "LearnSkill":
			return UNIT_FLAG_KIND.LEARN_SKILL;
		case "LearnSpecial":
			return UNIT_FLAG_KIND.LEARN_SPECIAL;
		default:
			return (UNIT_FLAG_KIND)(-1);
		}
	}
	public static string toString(int val)
	{
		switch ((UNIT_FLAG_KIND)val)
		{
		case UNIT_FLAG_KIND.NONE:
			return "NONE";
		case UNIT_FLAG_KIND.LEARN_SKILL:
			return "LEARN_SKILL";
		case UNIT_FLAG_KIND.LEARN_SPECIAL:
			return "LEARN_SPECIAL";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumCombineSuccessType
{
	public const int _ERR_PARSE = -1;
	public static COMBINE_SUCCESS_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return COMBINE_SUCCESS_TYPE.NONE;
		// A successful parse of "Great" yields COMBINE_SUCCESS_TYPE.GREAT; unmatched text such as
		// "Perfect" yields the -1 value.
		case "Normal":
			return COMBINE_SUCCESS_TYPE.NORMAL;
		case "Great":
			return COMBINE_SUCCESS_TYPE.GREAT;
		case "Super":
			return COMBINE_SUCCESS_TYPE.SUPER;
		default:
			return (COMBINE_SUCCESS_TYPE)(-1);
		}
	}
	public static string toString(int val)
	{
		switch ((COMBINE_SUCCESS_TYPE)val)
		{
		case COMBINE_SUCCESS_TYPE.NONE:
			return "NONE";
		case COMBINE_SUCCESS_TYPE.NORMAL:
			return "NORMAL";
		case COMBINE_SUCCESS_TYPE.GREAT:
			return "GREAT";
		case COMBINE_SUCCESS_TYPE.SUPER:
			return "SUPER";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumRewardType
{
	public const int _ERR_PARSE = -1;
	public static REWARD_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return REWARD_TYPE.NONE;
		// "Unit" and "Item" are also labels in CEnumEnemyDropType, but here they produce
		// REWARD_TYPE members, a separate enum.
		case "Unit":
			return REWARD_TYPE.UNIT;
		case "Item":
			return REWARD_TYPE.ITEM;
		case "Money":
			return REWARD_TYPE.MONEY;
		case "Billing":
			return REWARD_TYPE.BILLING;
		case "Random":
			return REWARD_TYPE.RANDOM;
		case "Point":
			return REWARD_TYPE.POINT;
		default:
			return (REWARD_TYPE)(-1);
		}
	}
	/// <summary>
	/// An out-of-range int, such as one read from stored data, prints "_ERROR" instead of throwing.
	/// </summary>
	public static string toString(int val)
	{
		switch ((REWARD_TYPE)val)
		{
		case REWARD_TYPE.NONE:
			return "NONE";
		case REWARD_TYPE.UNIT:
			return "UNIT";
		case REWARD_TYPE.ITEM:
			return "ITEM";
		case REWARD_TYPE.MONEY:
			return "MONEY";
		case REWARD_TYPE.BILLING:
			return "BILLING";
		case REWARD_TYPE.RANDOM:
			return "RANDOM";
		case REWARD_TYPE.POINT:
			return "POINT";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumQuestType
{
	public const int _ERR_PARSE = -1;
	public static QUEST_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return QUEST_TYPE.NONE;
		case "Main":
			return QUEST_TYPE.MAIN;
		case "Sub":
			return QUEST_TYPE.SUB;
		case "Free":
			return QUEST_TYPE.FREE;
		case "Daily":
			return QUEST_TYPE.DAILY;
		// "LimitedTime" and "FullTime" parse to LIMITED_TIME and FULL_TIME; the underscore forms
		// are only produced by toString and are not accepted here.
		case "LimitedTime":
			return QUEST_TYPE.LIMITED_TIME;
		case "FullTime":
			return QUEST_TYPE.FULL_TIME;
		case "Advanced":
			return QUEST_TYPE.ADVANCED;
		case "Guerrilla":
			return QUEST_TYPE.GUERRILLA;
		case "Collection":
			return QUEST_TYPE.COLLECTION;
		default:
			return (QUEST_TYPE)(-1);
		}
	}
	/// <summary>
	/// Ten members are covered, matching the ten labels in fromString.
	/// </summary>
	public static string toString(int val)
	{
		switch ((QUEST_TYPE)val)
		{
		case QUEST_TYPE.NONE:
			return "NONE";
		case QUEST_TYPE.MAIN:
			return "MAIN";
		case QUEST_TYPE.SUB:
			return "SUB";
		case QUEST_TYPE.FREE:
			return "FREE";
		case QUEST_TYPE.DAILY:
			return "DAILY";
		case QUEST_TYPE.LIMITED_TIME:
			return "LIMITED_TIME";
		case QUEST_TYPE.FULL_TIME:
			return "FULL_TIME";
		case QUEST_TYPE.ADVANCED:
			return "ADVANCED";
		case QUEST_TYPE.GUERRILLA:
			return "GUERRILLA";
		case QUEST_TYPE.COLLECTION:
			return "COLLECTION";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumQuestCondition
{
	public const int _ERR_PARSE = -1;
	public static QUEST_CONDITION fromString(string str)
	{
		switch (str)
		{
		case "None":
			return QUEST_CONDITION.NONE;
		// "PlayerFlag" and "UnitLevel" must match exactly, including capitals inside the word.
		case "PlayerFlag":
			return QUEST_CONDITION.PLAYER_FLAG;
		case "UnitLevel":
			return QUEST_CONDITION.UNIT_LEVEL;
		default:
			return (QUEST_CONDITION)(-1);
		}
	}
	public static string toString(int val)
	{
		switch ((QUEST_CONDITION)val)
		{
		case QUEST_CONDITION.NONE:
			return "NONE";
		case QUEST_CONDITION.PLAYER_FLAG:
			return "PLAYER_FLAG";
		case QUEST_CONDITION.UNIT_LEVEL:
			return "UNIT_LEVEL";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumQuestStatus
{
	public const int _ERR_PARSE = -1;
	public static QUEST_STATUS fromString(string str)
	{
		switch (str)
		{
		case "None":
			return QUEST_STATUS.NONE;
		// The recognised labels are "Occur", "Receive", "Clear" and "Standby" plus "None". The
		// switch imposes no order between them; it only maps names.
		case "Occur":
			return QUEST_STATUS.OCCUR;
		case "Receive":
			return QUEST_STATUS.RECEIVE;
		case "Clear":
			return QUEST_STATUS.CLEAR;
		case "Standby":
			return QUEST_STATUS.STANDBY;
		default:
			return (QUEST_STATUS)(-1);
		}
	}
	public static string toString(int val)
	{
		switch ((QUEST_STATUS)val)
		{
		case QUEST_STATUS.NONE:
			return "NONE";
		case QUEST_STATUS.OCCUR:
			return "OCCUR";
		case QUEST_STATUS.RECEIVE:
			return "RECEIVE";
		case QUEST_STATUS.CLEAR:
			return "CLEAR";
		case QUEST_STATUS.STANDBY:
			return "STANDBY";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumDailyType
{
	public const int _ERR_PARSE = -1;
	public static DAILY_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return DAILY_TYPE.NONE;
		case "Sunday":
			return DAILY_TYPE.SUNDAY;
		case "Monday":
			return DAILY_TYPE.MONDAY;
		case "Tuesday":
			return DAILY_TYPE.TUESDAY;
		case "Wednesday":
			return DAILY_TYPE.WEDNESDAY;
		case "Thursday":
			return DAILY_TYPE.THURSDAY;
		case "Friday":
			return DAILY_TYPE.FRIDAY;
		case "Saturday":
			return DAILY_TYPE.SATURDAY;
		// "SaturdaySunday" is its own label, mapped to a single member by its own case, not built
		// by combining the SATURDAY and SUNDAY values.
		case "SaturdaySunday":
			return DAILY_TYPE.SATURDAY_SUNDAY;
		default:
			return (DAILY_TYPE)(-1);
		}
	}
	public static string toString(int val)
	{
		// A value that is not one of the nine listed members, such as a combination of two days,
		// takes the default and prints "_ERROR".
		switch ((DAILY_TYPE)val)
		{
		case DAILY_TYPE.NONE:
			return "NONE";
		case DAILY_TYPE.SUNDAY:
			return "SUNDAY";
		case DAILY_TYPE.MONDAY:
			return "MONDAY";
		case DAILY_TYPE.TUESDAY:
			return "TUESDAY";
		case DAILY_TYPE.WEDNESDAY:
			return "WEDNESDAY";
		case DAILY_TYPE.THURSDAY:
			return "THURSDAY";
		case DAILY_TYPE.FRIDAY:
			return "FRIDAY";
		case DAILY_TYPE.SATURDAY:
			return "SATURDAY";
		case DAILY_TYPE.SATURDAY_SUNDAY:
			return "SATURDAY_SUNDAY";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumBattleType
{
	public const int _ERR_PARSE = -1;
	public static BATTLE_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return BATTLE_TYPE.NONE;
		// "Normal" is also a label in CEnumCombineSuccessType and CEnumAiTargetType, but each
		// class returns its own enum type.
		case "Normal":
			return BATTLE_TYPE.NORMAL;
		case "Boss":
			return BATTLE_TYPE.BOSS;
		case "Event":
			return BATTLE_TYPE.EVENT;
		default:
			return (BATTLE_TYPE)(-1);
		}
	}
	public static string toString(int val)
	{
		switch ((BATTLE_TYPE)val)
		{
		case BATTLE_TYPE.NONE:
			return "NONE";
		case BATTLE_TYPE.NORMAL:
			return "NORMAL";
		case BATTLE_TYPE.BOSS:
			return "BOSS";
		case BATTLE_TYPE.EVENT:
			return "EVENT";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumBattleKind
{
	public const int _ERR_PARSE = -1;
	public static BATTLE_KIND fromString(string str)
	{
		switch (str)
		{
		case "None":
			return BATTLE_KIND.NONE;
		case "Quest":
			return BATTLE_KIND.QUEST;
		case "RaidBoss":
			return BATTLE_KIND.RAID_BOSS;
		// The label must be "Mpf"; the upper-case "MPF" only comes out of toString and is not
		// accepted as input.
		case "Mpf":
			return BATTLE_KIND.MPF;
		default:
			return (BATTLE_KIND)(-1);
		}
	}
	public static string toString(int val)
	{
		switch ((BATTLE_KIND)val)
		{
		case BATTLE_KIND.NONE:
			return "NONE";
		case BATTLE_KIND.QUEST:
			return "QUEST";
		case BATTLE_KIND.RAID_BOSS:
			return "RAID_BOSS";
		case BATTLE_KIND.MPF:
			return "MPF";
		default:
			return "_ERROR";
		}
	}
}
public class CEnumEnemyDropType
{
	public const int _ERR_PARSE = -1;
	public static ENEMY_DROP_TYPE fromString(string str)
	{
		switch (str)
		{
		// Three labels are recognised; any other text, including null, returns
		// (ENEMY_DROP_TYPE)(-1).
		case "None":
			return ENEMY_DROP_TYPE.NONE;
		case "Unit":
			return ENEMY_DROP_TYPE.UNIT;
		case "Item":
			return ENEMY_DROP_TYPE.ITEM;
		default:
			return (ENEMY_DROP_TYPE)(-1);
		}
	}
	public static string toString(int val)
	{
		// Printing follows the same pattern as the other classes: upper-case member names, or
		// "_ERROR" for unlisted values.
		switch ((ENEMY_DROP_TYPE)val)
		{
		case ENEMY_DROP_TYPE.NONE:
			return "NONE";
		case ENEMY_DROP_TYPE.UNIT:
			return "UNIT";
		case ENEMY_DROP_TYPE.ITEM:
			return "ITEM";
		default:
			return "_ERROR";
		}
	}
}
