/// <summary>
/// Maps the PascalCase skill effect names read by fromString to SKILL_EFFECT_TYPE members, and
/// member values to the upper snake case names returned by toString. Both are plain static switches
/// with no shared state, and the two lists hold the same members in the same order. Matching is
/// exact and case sensitive: "HpRate" gives HP_RATE, while "hpRate" or "HP_RATE" gives -1, the
/// value of _ERR_PARSE.
/// </summary>
public class CEnumSkillEffectType
{
	public const int _ERR_PARSE = -1;

	private static System.Collections.Generic.Dictionary<string, int> switchMap;

	public CEnumSkillEffectType()
	{
	}

	public static SKILL_EFFECT_TYPE fromString(string str)
	{
		switch (str)
		{
		case "None":
			return SKILL_EFFECT_TYPE.NONE;
		case "MultipleAtk":
			return SKILL_EFFECT_TYPE.MULTIPLE_ATK;
		case "LacrymaFreeze":
			return SKILL_EFFECT_TYPE.LACRYMA_FREEZE;
		// The "Rate" and "Value" forms of a stat are separate members. "HpRate" parses to HP_RATE
		// here, while "HpValue" is matched further down and parses to HP_VALUE.
		case "HpRate":
			return SKILL_EFFECT_TYPE.HP_RATE;
		case "AtkRate":
			return SKILL_EFFECT_TYPE.ATK_RATE;
		case "AtkTypeRate":
			return SKILL_EFFECT_TYPE.ATK_TYPE_RATE;
		case "AtkElementRate":
			return SKILL_EFFECT_TYPE.ATK_ELEMENT_RATE;
		case "DamageRate":
			return SKILL_EFFECT_TYPE.DAMAGE_RATE;
		case "DamageTypeRate":
			return SKILL_EFFECT_TYPE.DAMAGE_TYPE_RATE;
		case "DamageElementRate":
			return SKILL_EFFECT_TYPE.DAMAGE_ELEMENT_RATE;
		case "LacrymaDamageRate":
			return SKILL_EFFECT_TYPE.LACRYMA_DAMAGE_RATE;
		case "LacrymaAdvent":
			return SKILL_EFFECT_TYPE.LACRYMA_ADVENT;
		case "LacrymaRankAdvent":
			return SKILL_EFFECT_TYPE.LACRYMA_RANK_ADVENT;
		case "ChainDamageRate":
			return SKILL_EFFECT_TYPE.CHAIN_DAMAGE_RATE;
		case "ComboDamageRate":
			return SKILL_EFFECT_TYPE.COMBO_DAMAGE_RATE;
		// "HeatGauge", "HeatGaugeLacryma" and "HeatGaugeLacrymaValue" share a prefix, but each
		// needs an exact match. A name with a trailing space or different case, such as
		// "heatGauge", falls to the default.
		case "HeatGauge":
			return SKILL_EFFECT_TYPE.HEAT_GAUGE;
		case "HeatGaugeLacryma":
			return SKILL_EFFECT_TYPE.HEAT_GAUGE_LACRYMA;
		case "HeatGaugeLacrymaValue":
			return SKILL_EFFECT_TYPE.HEAT_GAUGE_LACRYMA_VALUE;
		// The "Sp" prefix is matched as written, so "SPEffectRate" or "SPGaugeLacryma" with an
		// upper-case P does not match and parses as -1.
		case "SpEffectRate":
			return SKILL_EFFECT_TYPE.SP_EFFECT_RATE;
		case "SpGaugeLacryma":
			return SKILL_EFFECT_TYPE.SP_GAUGE_LACRYMA;
		case "SpGaugeLacrymaValue":
			return SKILL_EFFECT_TYPE.SP_GAUGE_LACRYMA_VALUE;
		case "UnisonEffectRate":
			return SKILL_EFFECT_TYPE.UNISON_EFFECT_RATE;
		// The turn-based names cover turn start and turn end, with heal and damage in both Value
		// and Rate forms. The SP gauge has only Value forms, so "TurnStartSpGaugeRate" parses as
		// -1.
		case "TurnStartHealValue":
			return SKILL_EFFECT_TYPE.TURN_START_HEAL_VALUE;
		case "TurnStartHealRate":
			return SKILL_EFFECT_TYPE.TURN_START_HEAL_RATE;
		case "TurnEndHealValue":
			return SKILL_EFFECT_TYPE.TURN_END_HEAL_VALUE;
		case "TurnEndHealRate":
			return SKILL_EFFECT_TYPE.TURN_END_HEAL_RATE;
		case "TurnStartDamageValue":
			return SKILL_EFFECT_TYPE.TURN_START_DAMAGE_VALUE;
		case "TurnStartDamageRate":
			return SKILL_EFFECT_TYPE.TURN_START_DAMAGE_RATE;
		case "TurnEndDamageValue":
			return SKILL_EFFECT_TYPE.TURN_END_DAMAGE_VALUE;
		case "TurnEndDamageRate":
			return SKILL_EFFECT_TYPE.TURN_END_DAMAGE_RATE;
		case "TurnStartSpGaugeValue":
			return SKILL_EFFECT_TYPE.TURN_START_SP_GAUGE_VALUE;
		case "TurnEndSpGaugeValue":
			return SKILL_EFFECT_TYPE.TURN_END_SP_GAUGE_VALUE;
		// Battle start has Value forms for SP gauge, heal and damage, but Rate forms only for heal
		// and damage, so "BattleStartSpGaugeRate" is not a case.
		case "BattleStartSpGaugeValue":
			return SKILL_EFFECT_TYPE.BATTLE_START_SP_GAUGE_VALUE;
		case "BattleStartHealValue":
			return SKILL_EFFECT_TYPE.BATTLE_START_HEAL_VALUE;
		case "BattleStartHealRate":
			return SKILL_EFFECT_TYPE.BATTLE_START_HEAL_RATE;
		case "BattleStartDamageValue":
			return SKILL_EFFECT_TYPE.BATTLE_START_DAMAGE_VALUE;
		case "BattleStartDamageRate":
			return SKILL_EFFECT_TYPE.BATTLE_START_DAMAGE_RATE;
		case "TimeValue":
			return SKILL_EFFECT_TYPE.TIME_VALUE;
		// "FarstAttack" must match character for character.
		case "FarstAttack":
			return SKILL_EFFECT_TYPE.FARST_ATTACK;
		case "DamageFixBody":
			return SKILL_EFFECT_TYPE.DAMAGE_FIX_BODY;
		case "AbsorbAtkRate":
			return SKILL_EFFECT_TYPE.ABSORB_ATK_RATE;
		case "DamageReflectionRate":
			return SKILL_EFFECT_TYPE.DAMAGE_REFLECTION_RATE;
		case "AttackReflectionRate":
			return SKILL_EFFECT_TYPE.ATTACK_REFLECTION_RATE;
		case "Withstand":
			return SKILL_EFFECT_TYPE.WITHSTAND;
		case "TurnAtkRate":
			return SKILL_EFFECT_TYPE.TURN_ATK_RATE;
		// "AtkElementCount" is the only name here ending in "Count", and it has no Rate or Value
		// partner.
		case "AtkElementCount":
			return SKILL_EFFECT_TYPE.ATK_ELEMENT_COUNT;
		// The Value forms from here on pair with the Rate forms near the top, namely Hp, Atk,
		// AtkType, AtkElement, Damage, DamageType and DamageElement, yet each parses to its own
		// distinct member.
		case "HpValue":
			return SKILL_EFFECT_TYPE.HP_VALUE;
		case "AtkValue":
			return SKILL_EFFECT_TYPE.ATK_VALUE;
		case "AtkTypeValue":
			return SKILL_EFFECT_TYPE.ATK_TYPE_VALUE;
		case "AtkElementValue":
			return SKILL_EFFECT_TYPE.ATK_ELEMENT_VALUE;
		case "DamageValue":
			return SKILL_EFFECT_TYPE.DAMAGE_VALUE;
		case "DamageTypeValue":
			return SKILL_EFFECT_TYPE.DAMAGE_TYPE_VALUE;
		case "DamageElementValue":
			return SKILL_EFFECT_TYPE.DAMAGE_ELEMENT_VALUE;
		// Any other text, null included, returns -1 cast to SKILL_EFFECT_TYPE, the same number as
		// _ERR_PARSE.
		default:
			return (SKILL_EFFECT_TYPE)(-1);
		}
	}

	/// <summary>
	/// The int is cast without a range check, so every value outside the listed members reaches the
	/// default. For example, fromString("Unknown") gives -1, and toString(-1) gives "_ERROR".
	/// </summary>
	public static string toString(int val)
	{
		switch ((SKILL_EFFECT_TYPE)val)
		{
		case SKILL_EFFECT_TYPE.NONE:
			return "NONE";
		case SKILL_EFFECT_TYPE.MULTIPLE_ATK:
			return "MULTIPLE_ATK";
		case SKILL_EFFECT_TYPE.LACRYMA_FREEZE:
			return "LACRYMA_FREEZE";
		case SKILL_EFFECT_TYPE.HP_RATE:
			return "HP_RATE";
		case SKILL_EFFECT_TYPE.ATK_RATE:
			return "ATK_RATE";
		case SKILL_EFFECT_TYPE.ATK_TYPE_RATE:
			return "ATK_TYPE_RATE";
		case SKILL_EFFECT_TYPE.ATK_ELEMENT_RATE:
			return "ATK_ELEMENT_RATE";
		case SKILL_EFFECT_TYPE.DAMAGE_RATE:
			return "DAMAGE_RATE";
		case SKILL_EFFECT_TYPE.DAMAGE_TYPE_RATE:
			return "DAMAGE_TYPE_RATE";
		case SKILL_EFFECT_TYPE.DAMAGE_ELEMENT_RATE:
			return "DAMAGE_ELEMENT_RATE";
		case SKILL_EFFECT_TYPE.LACRYMA_DAMAGE_RATE:
			return "LACRYMA_DAMAGE_RATE";
		case SKILL_EFFECT_TYPE.LACRYMA_ADVENT:
			return "LACRYMA_ADVENT";
		case SKILL_EFFECT_TYPE.LACRYMA_RANK_ADVENT:
			return "LACRYMA_RANK_ADVENT";
		case SKILL_EFFECT_TYPE.CHAIN_DAMAGE_RATE:
			return "CHAIN_DAMAGE_RATE";
		case SKILL_EFFECT_TYPE.COMBO_DAMAGE_RATE:
			return "COMBO_DAMAGE_RATE";
		case SKILL_EFFECT_TYPE.HEAT_GAUGE:
			return "HEAT_GAUGE";
		case SKILL_EFFECT_TYPE.HEAT_GAUGE_LACRYMA:
			return "HEAT_GAUGE_LACRYMA";
		case SKILL_EFFECT_TYPE.HEAT_GAUGE_LACRYMA_VALUE:
			return "HEAT_GAUGE_LACRYMA_VALUE";
		// Output names are upper snake case, so they do not round-trip: SP_EFFECT_RATE prints as
		// "SP_EFFECT_RATE", which fromString does not match.
		case SKILL_EFFECT_TYPE.SP_EFFECT_RATE:
			return "SP_EFFECT_RATE";
		case SKILL_EFFECT_TYPE.SP_GAUGE_LACRYMA:
			return "SP_GAUGE_LACRYMA";
		case SKILL_EFFECT_TYPE.SP_GAUGE_LACRYMA_VALUE:
			return "SP_GAUGE_LACRYMA_VALUE";
		case SKILL_EFFECT_TYPE.UNISON_EFFECT_RATE:
			return "UNISON_EFFECT_RATE";
		case SKILL_EFFECT_TYPE.TURN_START_HEAL_VALUE:
			return "TURN_START_HEAL_VALUE";
		case SKILL_EFFECT_TYPE.TURN_START_HEAL_RATE:
			return "TURN_START_HEAL_RATE";
		case SKILL_EFFECT_TYPE.TURN_END_HEAL_VALUE:
			return "TURN_END_HEAL_VALUE";
		case SKILL_EFFECT_TYPE.TURN_END_HEAL_RATE:
			return "TURN_END_HEAL_RATE";
		case SKILL_EFFECT_TYPE.TURN_START_DAMAGE_VALUE:
			return "TURN_START_DAMAGE_VALUE";
		case SKILL_EFFECT_TYPE.TURN_START_DAMAGE_RATE:
			return "TURN_START_DAMAGE_RATE";
		case SKILL_EFFECT_TYPE.TURN_END_DAMAGE_VALUE:
			return "TURN_END_DAMAGE_VALUE";
		case SKILL_EFFECT_TYPE.TURN_END_DAMAGE_RATE:
			return "TURN_END_DAMAGE_RATE";
		case SKILL_EFFECT_TYPE.TURN_START_SP_GAUGE_VALUE:
			return "TURN_START_SP_GAUGE_VALUE";
		case SKILL_EFFECT_TYPE.TURN_END_SP_GAUGE_VALUE:
			return "TURN_END_SP_GAUGE_VALUE";
		case SKILL_EFFECT_TYPE.BATTLE_START_SP_GAUGE_VALUE:
			return "BATTLE_START_SP_GAUGE_VALUE";
		case SKILL_EFFECT_TYPE.BATTLE_START_HEAL_VALUE:
			return "BATTLE_START_HEAL_VALUE";
		case SKILL_EFFECT_TYPE.BATTLE_START_HEAL_RATE:
			return "BATTLE_START_HEAL_RATE";
		case SKILL_EFFECT_TYPE.BATTLE_START_DAMAGE_VALUE:
			return "BATTLE_START_DAMAGE_VALUE";
		case SKILL_EFFECT_TYPE.BATTLE_START_DAMAGE_RATE:
			return "BATTLE_START_DAMAGE_RATE";
		case SKILL_EFFECT_TYPE.TIME_VALUE:
			return "TIME_VALUE";
		// FARST_ATTACK prints as "FARST_ATTACK", but parsing it again needs the text
		// "FarstAttack".
		case SKILL_EFFECT_TYPE.FARST_ATTACK:
			return "FARST_ATTACK";
		case SKILL_EFFECT_TYPE.DAMAGE_FIX_BODY:
			return "DAMAGE_FIX_BODY";
		case SKILL_EFFECT_TYPE.ABSORB_ATK_RATE:
			return "ABSORB_ATK_RATE";
		case SKILL_EFFECT_TYPE.DAMAGE_REFLECTION_RATE:
			return "DAMAGE_REFLECTION_RATE";
		case SKILL_EFFECT_TYPE.ATTACK_REFLECTION_RATE:
			return "ATTACK_REFLECTION_RATE";
		case SKILL_EFFECT_TYPE.WITHSTAND:
			return "WITHSTAND";
		case SKILL_EFFECT_TYPE.TURN_ATK_RATE:
			return "TURN_ATK_RATE";
		case SKILL_EFFECT_TYPE.ATK_ELEMENT_COUNT:
			return "ATK_ELEMENT_COUNT";
		case SKILL_EFFECT_TYPE.HP_VALUE:
			return "HP_VALUE";
		case SKILL_EFFECT_TYPE.ATK_VALUE:
			return "ATK_VALUE";
		case SKILL_EFFECT_TYPE.ATK_TYPE_VALUE:
			return "ATK_TYPE_VALUE";
		case SKILL_EFFECT_TYPE.ATK_ELEMENT_VALUE:
			return "ATK_ELEMENT_VALUE";
		case SKILL_EFFECT_TYPE.DAMAGE_VALUE:
			return "DAMAGE_VALUE";
		case SKILL_EFFECT_TYPE.DAMAGE_TYPE_VALUE:
			return "DAMAGE_TYPE_VALUE";
		case SKILL_EFFECT_TYPE.DAMAGE_ELEMENT_VALUE:
			return "DAMAGE_ELEMENT_VALUE";
		// "_ERROR" matches no case in fromString either, so passing it back in gives -1.
		default:
			return "_ERROR";
		}
	}
}
