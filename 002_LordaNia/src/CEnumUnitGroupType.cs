/*
 * Translates unit group names between the PascalCase spellings found in text data and
 * UNIT_GROUP_TYPE values, and turns numeric values back into UPPER_SNAKE names. fromString is a
 * single string switch with one case per member, plus a default that returns _ERR_PARSE cast to
 * the enum. toString casts its int argument to the enum and switches over the same members,
 * returning "_ERROR" for anything unmatched. Both methods are static and keep no state, so the
 * class never needs to be constructed before use. A member added to the enum must be added to both
 * switches; otherwise it parses as the error value and prints as "_ERROR".
 */
using UnityEngine;

public class CEnumUnitGroupType
{

    //                   positive OR -1(error)
    public const int _ERR_PARSE    = -1;

    static System.Collections.Generic.Dictionary<string, int> sm_dicMap = null;

    /// <summary>
    /// The constructor does nothing; every conversion member is static, so instances carry no data.
    /// </summary>
    public CEnumUnitGroupType()
    {

    }

    /// <summary>
    /// Looks up str by exact, case-sensitive comparison against the spellings below, so "human" or
    /// "Human " with a trailing space do not match. A null str also reaches the default branch
    /// instead of throwing.
    /// </summary>
    public static UNIT_GROUP_TYPE fromString(string str)
    {
        switch (str)
        {
            // "None" maps to the NONE member, which is a valid result and distinct from the error
            // value returned by the default branch.
            case  "None"              : return UNIT_GROUP_TYPE.NONE;
            // Multi-word names are written with each word capitalised and no separators, and map
            // to the member whose words are joined by underscores; for example, "BluePegasus"
            // becomes BLUE_PEGASUS.
            case  "FairyTail"         : return UNIT_GROUP_TYPE.FAIRY_TAIL;
            case  "LamiaScale"        : return UNIT_GROUP_TYPE.LAMIA_SCALE;
            case  "BluePegasus"       : return UNIT_GROUP_TYPE.BLUE_PEGASUS;
            case  "KetShelter"        : return UNIT_GROUP_TYPE.KET_SHELTER;
            case  "MermaidHeel"       : return UNIT_GROUP_TYPE.MERMAID_HEEL;
            case  "Sabertooth"        : return UNIT_GROUP_TYPE.SABERTOOTH;
            case  "RavenTail"         : return UNIT_GROUP_TYPE.RAVEN_TAIL;
            case  "QuatroCerberus"    : return UNIT_GROUP_TYPE.QUATRO_CERBERUS;
            case  "KrimSolCiel"       : return UNIT_GROUP_TYPE.KRIM_SOL_CIEL;
            case  "PhantomLoad"       : return UNIT_GROUP_TYPE.PHANTOM_LOAD;
            case  "GrimoireHeart"     : return UNIT_GROUP_TYPE.GRIMOIRE_HEART;
            case  "OrashionPollock"   : return UNIT_GROUP_TYPE.ORASHION_POLLOCK;
            case  "Tartarus"          : return UNIT_GROUP_TYPE.TARTARUS;
            case  "AizenForest"       : return UNIT_GROUP_TYPE.AIZEN_FOREST;
            case  "NeiKitMommy"       : return UNIT_GROUP_TYPE.NEI_KIT_MOMMY;
            case  "BlackUnicorn"      : return UNIT_GROUP_TYPE.BLACK_UNICORN;
            case  "TriWightOgre"      : return UNIT_GROUP_TYPE.TRI_WIGHT_OGRE;
            case  "DragonSlayer"      : return UNIT_GROUP_TYPE.DRAGON_SLAYER;
            case  "CelestialSpiritWizard": return UNIT_GROUP_TYPE.CELESTIAL_SPIRIT_WIZARD;
            case  "IceMakeWizard"    : return UNIT_GROUP_TYPE.ICE_MAKE_WIZARD;
            case  "Wizard"            : return UNIT_GROUP_TYPE.WIZARD;
            // A single capital letter counts as its own word: "SClassWizard" maps to
            // S_CLASS_WIZARD, so "SclassWizard" would not match.
            case  "SClassWizard"      : return UNIT_GROUP_TYPE.S_CLASS_WIZARD;
            case  "TwelveGateOfTheZodiac" : return UNIT_GROUP_TYPE.TWELVE_GATE_OF_THE_ZODIAC;
            case  "KingdomKnights"    : return UNIT_GROUP_TYPE.KINGDOM_KNIGHTS;
            case  "GuildMaster"       : return UNIT_GROUP_TYPE.GUILD_MASTER;
            case  "CompositeMaterials" : return UNIT_GROUP_TYPE.COMPOSITE_MATERIALS;
            case  "Human"             : return UNIT_GROUP_TYPE.HUMAN;
            case  "Exceed"            : return UNIT_GROUP_TYPE.EXCEED;
            // "CelestialSpirits" is a different key from "CelestialSpiritWizard" and maps to a
            // different member; only whole-string matches count, never prefixes.
            case  "CelestialSpirits"  : return UNIT_GROUP_TYPE.CELESTIAL_SPIRITS;
            case  "Beast"             : return UNIT_GROUP_TYPE.BEAST;
            case  "Dragon"            : return UNIT_GROUP_TYPE.DRAGON;
            case  "Devil"             : return UNIT_GROUP_TYPE.DEVIL;
            case  "DragonForce"       : return UNIT_GROUP_TYPE.DRAGON_FORCE;
            // "Male" and "Female" are separate keys, and because the whole string is compared,
            // "Female" never matches the "Male" case.
            case  "Male"              : return UNIT_GROUP_TYPE.MALE;
            case  "Female"            : return UNIT_GROUP_TYPE.FEMALE;
            // The numbered keys run from "Special1" to "Special50" and are written without leading
            // zeros or separators. "Special01" and "Special_1" fall to the default, and so does
            // "Special51", since no case goes past 50.
            case  "Special1"          : return UNIT_GROUP_TYPE.SPECIAL_1;
            case  "Special2"          : return UNIT_GROUP_TYPE.SPECIAL_2;
            case  "Special3"          : return UNIT_GROUP_TYPE.SPECIAL_3;
            case  "Special4"          : return UNIT_GROUP_TYPE.SPECIAL_4;
            case  "Special5"          : return UNIT_GROUP_TYPE.SPECIAL_5;
            case  "Special6"          : return UNIT_GROUP_TYPE.SPECIAL_6;
            case  "Special7"          : return UNIT_GROUP_TYPE.SPECIAL_7;
            case  "Special8"          : return UNIT_GROUP_TYPE.SPECIAL_8;
            case  "Special9"          : return UNIT_GROUP_TYPE.SPECIAL_9;
            // From here the numeric suffix has two digits, and each key maps to SPECIAL_ followed
            // by the same number; for example, "Special10" gives SPECIAL_10.
            case  "Special10"          : return UNIT_GROUP_TYPE.SPECIAL_10;
            case  "Special11"          : return UNIT_GROUP_TYPE.SPECIAL_11;
            case  "Special12"          : return UNIT_GROUP_TYPE.SPECIAL_12;
            case  "Special13"          : return UNIT_GROUP_TYPE.SPECIAL_13;
            case  "Special14"          : return UNIT_GROUP_TYPE.SPECIAL_14;
            case  "Special15"          : return UNIT_GROUP_TYPE.SPECIAL_15;
            case  "Special16"          : return UNIT_GROUP_TYPE.SPECIAL_16;
            case  "Special17"          : return UNIT_GROUP_TYPE.SPECIAL_17;
            case  "Special18"          : return UNIT_GROUP_TYPE.SPECIAL_18;
            case  "Special19"          : return UNIT_GROUP_TYPE.SPECIAL_19;
            case  "Special20"          : return UNIT_GROUP_TYPE.SPECIAL_20;
            case  "Special21"          : return UNIT_GROUP_TYPE.SPECIAL_21;
            case  "Special22"          : return UNIT_GROUP_TYPE.SPECIAL_22;
            case  "Special23"          : return UNIT_GROUP_TYPE.SPECIAL_23;
            case  "Special24"          : return UNIT_GROUP_TYPE.SPECIAL_24;
            case  "Special25"          : return UNIT_GROUP_TYPE.SPECIAL_25;
            case  "Special26"          : return UNIT_GROUP_TYPE.SPECIAL_26;
            case  "Special27"          : return UNIT_GROUP_TYPE.SPECIAL_27;
            case  "Special28"          : return UNIT_GROUP_TYPE.SPECIAL_28;
            case  "Special29"          : return UNIT_GROUP_TYPE.SPECIAL_29;
            case  "Special30"          : return UNIT_GROUP_TYPE.SPECIAL_30;
            case  "Special31"          : return UNIT_GROUP_TYPE.SPECIAL_31;
            case  "Special32"          : return UNIT_GROUP_TYPE.SPECIAL_32;
            case  "Special33"          : return UNIT_GROUP_TYPE.SPECIAL_33;
            case  "Special34"          : return UNIT_GROUP_TYPE.SPECIAL_34;
            case  "Special35"          : return UNIT_GROUP_TYPE.SPECIAL_35;
            case  "Special36"          : return UNIT_GROUP_TYPE.SPECIAL_36;
            case  "Special37"          : return UNIT_GROUP_TYPE.SPECIAL_37;
            case  "Special38"          : return UNIT_GROUP_TYPE.SPECIAL_38;
            case  "Special39"          : return UNIT_GROUP_TYPE.SPECIAL_39;
            case  "Special40"          : return UNIT_GROUP_TYPE.SPECIAL_40;
            case  "Special41"          : return UNIT_GROUP_TYPE.SPECIAL_41;
            case  "Special42"          : return UNIT_GROUP_TYPE.SPECIAL_42;
            case  "Special43"          : return UNIT_GROUP_TYPE.SPECIAL_43;
            case  "Special44"          : return UNIT_GROUP_TYPE.SPECIAL_44;
            case  "Special45"          : return UNIT_GROUP_TYPE.SPECIAL_45;
            case  "Special46"          : return UNIT_GROUP_TYPE.SPECIAL_46;
            case  "Special47"          : return UNIT_GROUP_TYPE.SPECIAL_47;
            case  "Special48"          : return UNIT_GROUP_TYPE.SPECIAL_48;
            case  "Special49"          : return UNIT_GROUP_TYPE.SPECIAL_49;
            case  "Special50"          : return UNIT_GROUP_TYPE.SPECIAL_50;
            // Unmatched input yields the enum value whose underlying number is -1, so compare the
            // result, cast to int, with _ERR_PARSE to detect it; the method never throws for an
            // unknown name.
            default                    : return (UNIT_GROUP_TYPE)_ERR_PARSE;
        }
    }

    /// <summary>
    /// Takes an int, so an enum value must be cast to int before calling. The cast back inside
    /// never fails, and any number that matches no member falls to the default.
    /// </summary>
    public static string toString(int val)
    {
        // Each case returns the member's own name in upper case with underscores, which is not the
        // spelling fromString accepts. For example, fromString("KingdomKnights") gives
        // KINGDOM_KNIGHTS, toString of that value gives "KINGDOM_KNIGHTS", and fromString then
        // rejects that string.
        switch ((UNIT_GROUP_TYPE)val)
        {
            // NONE prints as "NONE" while fromString expects "None"; letter case matters in both
            // directions.
            case  UNIT_GROUP_TYPE.NONE  : return "NONE";
            case  UNIT_GROUP_TYPE.FAIRY_TAIL  : return "FAIRY_TAIL";
            case  UNIT_GROUP_TYPE.LAMIA_SCALE  : return "LAMIA_SCALE";
            case  UNIT_GROUP_TYPE.BLUE_PEGASUS  : return "BLUE_PEGASUS";
            case  UNIT_GROUP_TYPE.KET_SHELTER  : return "KET_SHELTER";
            case  UNIT_GROUP_TYPE.MERMAID_HEEL  : return "MERMAID_HEEL";
            case  UNIT_GROUP_TYPE.SABERTOOTH  : return "SABERTOOTH";
            case  UNIT_GROUP_TYPE.RAVEN_TAIL  : return "RAVEN_TAIL";
            case  UNIT_GROUP_TYPE.QUATRO_CERBERUS  : return "QUATRO_CERBERUS";
            case  UNIT_GROUP_TYPE.KRIM_SOL_CIEL  : return "KRIM_SOL_CIEL";
            case  UNIT_GROUP_TYPE.PHANTOM_LOAD  : return "PHANTOM_LOAD";
            case  UNIT_GROUP_TYPE.GRIMOIRE_HEART  : return "GRIMOIRE_HEART";
            case  UNIT_GROUP_TYPE.ORASHION_POLLOCK  : return "ORASHION_POLLOCK";
            case  UNIT_GROUP_TYPE.TARTARUS  : return "TARTARUS";
            case  UNIT_GROUP_TYPE.AIZEN_FOREST  : return "AIZEN_FOREST";
            case  UNIT_GROUP_TYPE.NEI_KIT_MOMMY  : return "NEI_KIT_MOMMY";
            case  UNIT_GROUP_TYPE.BLACK_UNICORN  : return "BLACK_UNICORN";
            case  UNIT_GROUP_TYPE.TRI_WIGHT_OGRE  : return "TRI_WIGHT_OGRE";
            case  UNIT_GROUP_TYPE.DRAGON_SLAYER  : return "DRAGON_SLAYER";
            case  UNIT_GROUP_TYPE.CELESTIAL_SPIRIT_WIZARD  : return "CELESTIAL_SPIRIT_WIZARD";
            case  UNIT_GROUP_TYPE.ICE_MAKE_WIZARD  : return "ICE_MAKE_WIZARD";
            case  UNIT_GROUP_TYPE.WIZARD  : return "WIZARD";
            case  UNIT_GROUP_TYPE.S_CLASS_WIZARD  : return "S_CLASS_WIZARD";
            case  UNIT_GROUP_TYPE.TWELVE_GATE_OF_THE_ZODIAC  : return "TWELVE_GATE_OF_THE_ZODIAC";
            case  UNIT_GROUP_TYPE.KINGDOM_KNIGHTS  : return "KINGDOM_KNIGHTS";
            case  UNIT_GROUP_TYPE.GUILD_MASTER  : return "GUILD_MASTER";
            case  UNIT_GROUP_TYPE.COMPOSITE_MATERIALS  : return "COMPOSITE_MATERIALS";
            case  UNIT_GROUP_TYPE.HUMAN  : return "HUMAN";
            case  UNIT_GROUP_TYPE.EXCEED  : return "EXCEED";
            case  UNIT_GROUP_TYPE.CELESTIAL_SPIRITS  : return "CELESTIAL_SPIRITS";
            case  UNIT_GROUP_TYPE.BEAST  : return "BEAST";
            case  UNIT_GROUP_TYPE.DRAGON  : return "DRAGON";
            case  UNIT_GROUP_TYPE.DEVIL  : return "DEVIL";
            case  UNIT_GROUP_TYPE.DRAGON_FORCE  : return "DRAGON_FORCE";
            case  UNIT_GROUP_TYPE.MALE  : return "MALE";
            case  UNIT_GROUP_TYPE.FEMALE  : return "FEMALE";
            // The SPECIAL_n members print with an underscore before the number, "SPECIAL_1" here,
            // whereas fromString takes "Special1" with none.
            case  UNIT_GROUP_TYPE.SPECIAL_1  : return "SPECIAL_1";
            case  UNIT_GROUP_TYPE.SPECIAL_2  : return "SPECIAL_2";
            case  UNIT_GROUP_TYPE.SPECIAL_3  : return "SPECIAL_3";
            case  UNIT_GROUP_TYPE.SPECIAL_4  : return "SPECIAL_4";
            case  UNIT_GROUP_TYPE.SPECIAL_5  : return "SPECIAL_5";
            case  UNIT_GROUP_TYPE.SPECIAL_6  : return "SPECIAL_6";
            case  UNIT_GROUP_TYPE.SPECIAL_7  : return "SPECIAL_7";
            case  UNIT_GROUP_TYPE.SPECIAL_8  : return "SPECIAL_8";
            case  UNIT_GROUP_TYPE.SPECIAL_9  : return "SPECIAL_9";
            case  UNIT_GROUP_TYPE.SPECIAL_10  : return "SPECIAL_10";
            case  UNIT_GROUP_TYPE.SPECIAL_11  : return "SPECIAL_11";
            case  UNIT_GROUP_TYPE.SPECIAL_12  : return "SPECIAL_12";
            case  UNIT_GROUP_TYPE.SPECIAL_13  : return "SPECIAL_13";
            case  UNIT_GROUP_TYPE.SPECIAL_14  : return "SPECIAL_14";
            case  UNIT_GROUP_TYPE.SPECIAL_15  : return "SPECIAL_15";
            case  UNIT_GROUP_TYPE.SPECIAL_16  : return "SPECIAL_16";
            case  UNIT_GROUP_TYPE.SPECIAL_17  : return "SPECIAL_17";
            case  UNIT_GROUP_TYPE.SPECIAL_18  : return "SPECIAL_18";
            case  UNIT_GROUP_TYPE.SPECIAL_19  : return "SPECIAL_19";
            case  UNIT_GROUP_TYPE.SPECIAL_20  : return "SPECIAL_20";
            case  UNIT_GROUP_TYPE.SPECIAL_21  : return "SPECIAL_21";
            case  UNIT_GROUP_TYPE.SPECIAL_22  : return "SPECIAL_22";
            case  UNIT_GROUP_TYPE.SPECIAL_23  : return "SPECIAL_23";
            case  UNIT_GROUP_TYPE.SPECIAL_24  : return "SPECIAL_24";
            case  UNIT_GROUP_TYPE.SPECIAL_25  : return "SPECIAL_25";
            // Case order does not affect the result, because C# rejects two case labels with the
            // same value. Keeping the order aligned with fromString makes the two lists easy to
            // compare when a member is added.
            case  UNIT_GROUP_TYPE.SPECIAL_26  : return "SPECIAL_26";
            case  UNIT_GROUP_TYPE.SPECIAL_27  : return "SPECIAL_27";
            case  UNIT_GROUP_TYPE.SPECIAL_28  : return "SPECIAL_28";
            case  UNIT_GROUP_TYPE.SPECIAL_29  : return "SPECIAL_29";
            case  UNIT_GROUP_TYPE.SPECIAL_30  : return "SPECIAL_30";
            case  UNIT_GROUP_TYPE.SPECIAL_31  : return "SPECIAL_31";
            case  UNIT_GROUP_TYPE.SPECIAL_32  : return "SPECIAL_32";
            case  UNIT_GROUP_TYPE.SPECIAL_33  : return "SPECIAL_33";
            case  UNIT_GROUP_TYPE.SPECIAL_34  : return "SPECIAL_34";
            case  UNIT_GROUP_TYPE.SPECIAL_35  : return "SPECIAL_35";
            case  UNIT_GROUP_TYPE.SPECIAL_36  : return "SPECIAL_36";
            case  UNIT_GROUP_TYPE.SPECIAL_37  : return "SPECIAL_37";
            case  UNIT_GROUP_TYPE.SPECIAL_38  : return "SPECIAL_38";
            case  UNIT_GROUP_TYPE.SPECIAL_39  : return "SPECIAL_39";
            case  UNIT_GROUP_TYPE.SPECIAL_40  : return "SPECIAL_40";
            case  UNIT_GROUP_TYPE.SPECIAL_41  : return "SPECIAL_41";
            case  UNIT_GROUP_TYPE.SPECIAL_42  : return "SPECIAL_42";
            case  UNIT_GROUP_TYPE.SPECIAL_43  : return "SPECIAL_43";
            case  UNIT_GROUP_TYPE.SPECIAL_44  : return "SPECIAL_44";
            case  UNIT_GROUP_TYPE.SPECIAL_45  : return "SPECIAL_45";
            case  UNIT_GROUP_TYPE.SPECIAL_46  : return "SPECIAL_46";
            case  UNIT_GROUP_TYPE.SPECIAL_47  : return "SPECIAL_47";
            case  UNIT_GROUP_TYPE.SPECIAL_48  : return "SPECIAL_48";
            case  UNIT_GROUP_TYPE.SPECIAL_49  : return "SPECIAL_49";
            case  UNIT_GROUP_TYPE.SPECIAL_50  : return "SPECIAL_50";
            // Returned for _ERR_PARSE and for any other int with no named case, such as the -1
            // from a failed fromString. It is a fixed string, not a name derived from the number.
            default                     : return "_ERROR";
        }
    }


}
