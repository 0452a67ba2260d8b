/*
 * Converts between special-effect names as written in text data and SPECIAL_EFFECT_TYPE values,
 * and from numeric values back to printable names. fromString accepts the PascalCase spellings and
 * returns the error value for anything else. toString takes an int, casts it to the enum and
 * returns the UPPER_SNAKE spelling. The two spellings differ, so toString's output is not accepted
 * by fromString: "AtkRefRate" parses to ATK_REF_RATE, toString of that value gives "ATK_REF_RATE",
 * and parsing that string yields the error value.
 */
using UnityEngine;

public class CEnumSpecialEffectType
{

    //                   positive OR -1(error)
    public const int _ERR_PARSE    = -1;

    static System.Collections.Generic.Dictionary<string, int> sm_dicMap = null;

    public CEnumSpecialEffectType()
    {

    }

    /// <summary>
    /// Matching is an exact, case-sensitive comparison of the whole string, so "atkrefrate", "
    /// AtkRefRate" and a null string all reach the default branch instead of throwing.
    /// </summary>
    public static SPECIAL_EFFECT_TYPE fromString(string str)
    {
        switch (str)
        {
            case  "None"             : return SPECIAL_EFFECT_TYPE.NONE;
            case  "AtkRefRate"       : return SPECIAL_EFFECT_TYPE.ATK_REF_RATE;
            case  "AtkValue"         : return SPECIAL_EFFECT_TYPE.ATK_VALUE;
            case  "AtkRandom"        : return SPECIAL_EFFECT_TYPE.ATK_RANDOM;
            case  "HpRefRate"        : return SPECIAL_EFFECT_TYPE.HP_REF_RATE;
            case  "Turn"             : return SPECIAL_EFFECT_TYPE.TURN;
            case  "HealRate"         : return SPECIAL_EFFECT_TYPE.HEAL_RATE;
            case  "HealValue"        : return SPECIAL_EFFECT_TYPE.HEAL_VALUE;
            case  "LacrymaChange"    : return SPECIAL_EFFECT_TYPE.LACRYMA_CHANGE;
            case  "LacrymaRankChange": return SPECIAL_EFFECT_TYPE.LACRYMA_RANK_CHANGE;
            case  "LacrymaFreeze"    : return SPECIAL_EFFECT_TYPE.LACRYMA_FREEZE;
            case  "UseSkill"         : return SPECIAL_EFFECT_TYPE.USE_SKILL;
            case  "Time"             : return SPECIAL_EFFECT_TYPE.TIME;
            // The error result is _ERR_PARSE cast to the enum, so a caller detects failure by
            // comparing the result, cast to int, with _ERR_PARSE.
            default                  : return (SPECIAL_EFFECT_TYPE)_ERR_PARSE;
        }
    }

    /// <summary>
    /// Any int with no case below returns "_ERROR" rather than throwing, because casting an int to
    /// an enum never fails; this includes the -1 produced by a failed fromString.
    /// </summary>
    public static string toString(int val)
    {
        switch ((SPECIAL_EFFECT_TYPE)val)
        {
            case  SPECIAL_EFFECT_TYPE.NONE              : return "NONE";
            case  SPECIAL_EFFECT_TYPE.ATK_REF_RATE      : return "ATK_REF_RATE";
            case  SPECIAL_EFFECT_TYPE.ATK_VALUE         : return "ATK_VALUE";
            case  SPECIAL_EFFECT_TYPE.ATK_RANDOM        : return "ATK_RANDOM";
            case  SPECIAL_EFFECT_TYPE.HP_REF_RATE       : return "HP_REF_RATE";
            case  SPECIAL_EFFECT_TYPE.TURN              : return "TURN";
            case  SPECIAL_EFFECT_TYPE.HEAL_RATE         : return "HEAL_RATE";
            case  SPECIAL_EFFECT_TYPE.HEAL_VALUE        : return "HEAL_VALUE";
            case  SPECIAL_EFFECT_TYPE.LACRYMA_CHANGE    : return "LACRYMA_CHANGE";
            case  SPECIAL_EFFECT_TYPE.LACRYMA_RANK_CHANGE: return "LACRYMA_RANK_CHANGE";
            case  SPECIAL_EFFECT_TYPE.LACRYMA_FREEZE    : return "LACRYMA_FREEZE";
            case  SPECIAL_EFFECT_TYPE.USE_SKILL         : return "USE_SKILL";
            case  SPECIAL_EFFECT_TYPE.TIME              : return "TIME";
            default                                    : return "_ERROR";
        }
    }


}
