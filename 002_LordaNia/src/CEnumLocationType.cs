/// <summary>
/// Maps the location strings "None", "Home" and "Battle" to LOCATION_TYPE members and back; any
/// other input parses to -1 cast to the enum.
/// </summary>
public class CEnumLocationType
{
    public const int _ERR_PARSE = -1;

    // 文字列からenum変換

    public static LOCATION_TYPE fromString(string str)
    {
        switch(str) {
        case "None":
            return LOCATION_TYPE.NONE;
        case "Home":
            return LOCATION_TYPE.HOME;
        case "Battle":
            return LOCATION_TYPE.BATTLE;
        }
        return (LOCATION_TYPE)(_ERR_PARSE);
    }

    // enumから文字列変換

    public static string toString(int val)
    {
        switch((LOCATION_TYPE)(val))
        {
        case LOCATION_TYPE.NONE:
            return "NONE";
        case LOCATION_TYPE.HOME:
            return "HOME";
        case LOCATION_TYPE.BATTLE:
            return "BATTLE";
        }
        // Any int that matches no listed member ends here and gets this marker string.
        return "_ERROR";
    }
}
