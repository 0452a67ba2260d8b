/// <summary>
/// Converts MONEY_TYPE values to and from strings. Parsing expects PascalCase keys such as
/// "Billing", while printing emits upper-case member names such as "BILLING", so the two forms are
/// not interchangeable.
/// </summary>
public class CEnumMoneyType
{
    public const int _ERR_PARSE = -1;

    // 文字列からenum変換

    public static MONEY_TYPE fromString(string str)
    {
        switch(str) {
        case "None":
            return MONEY_TYPE.NONE;
        case "Free":
            return MONEY_TYPE.FREE;
        case "Event":
            return MONEY_TYPE.EVENT;
        case "Billing":
            return MONEY_TYPE.BILLING;
        }
        // Unmatched input, null included, returns the _ERR_PARSE value cast to MONEY_TYPE.
        return (MONEY_TYPE)(_ERR_PARSE);
    }

    // enumから文字列変換

    public static string toString(int val)
    {
        switch((MONEY_TYPE)(val))
        {
        case MONEY_TYPE.NONE:
            return "NONE";
        case MONEY_TYPE.FREE:
            return "FREE";
        case MONEY_TYPE.EVENT:
            return "EVENT";
        case MONEY_TYPE.BILLING:
            return "BILLING";
        }
        return "_ERROR";
    }
}
