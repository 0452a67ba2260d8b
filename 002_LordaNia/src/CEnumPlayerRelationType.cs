/// <summary>
/// Translates PLAYER_RELATION_TYPE between PascalCase keys and upper-case names through two
/// independent switches that list the same members. Unknown keys parse to -1 and unknown values
/// print as "_ERROR".
/// </summary>
public class CEnumPlayerRelationType
{
    public const int _ERR_PARSE = -1;

    // 文字列からenum変換

    public static PLAYER_RELATION_TYPE fromString(string str)
    {
        switch(str) {
        case "None":
            return PLAYER_RELATION_TYPE.NONE;
        case "Others":
            return PLAYER_RELATION_TYPE.OTHERS;
        case "Friend":
            return PLAYER_RELATION_TYPE.FRIEND;
        case "Union":
            return PLAYER_RELATION_TYPE.UNION;
        }
        return (PLAYER_RELATION_TYPE)(_ERR_PARSE);
    }

    // enumから文字列変換

    public static string toString(int val)
    {
        // The int is cast without a range check, so any integer is accepted, but only the listed
        // members get a name.
        switch((PLAYER_RELATION_TYPE)(val))
        {
        case PLAYER_RELATION_TYPE.NONE:
            return "NONE";
        case PLAYER_RELATION_TYPE.OTHERS:
            return "OTHERS";
        case PLAYER_RELATION_TYPE.FRIEND:
            return "FRIEND";
        case PLAYER_RELATION_TYPE.UNION:
            return "UNION";
        }
        return "_ERROR";
    }
}
