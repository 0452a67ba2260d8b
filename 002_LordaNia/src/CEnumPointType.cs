/// <summary>
/// Parses POINT_TYPE from "None" or "Friend" and prints a member back as its upper-case name; -1
/// and "_ERROR" are the two failure results.
/// </summary>
public class CEnumPointType
{
    public const int _ERR_PARSE = -1;

    // 文字列からenum変換

    public static POINT_TYPE fromString(string str)
    {
        switch(str) {
        case "None":
            return POINT_TYPE.NONE;
        case "Friend":
            return POINT_TYPE.FRIEND;
        }
        return (POINT_TYPE)(_ERR_PARSE);
    }

    // enumから文字列変換

    public static string toString(int val)
    {
        switch((POINT_TYPE)(val))
        {
        case POINT_TYPE.NONE:
            return "NONE";
        case POINT_TYPE.FRIEND:
            return "FRIEND";
        }
        return "_ERROR";
    }
}
