/// <summary>
/// Converts between asset-kind strings and ASSETS_KIND values with one fixed switch each way. The
/// two directions use different spellings, so text from toString does not parse back.
/// </summary>
public class CEnumAssetsKind
{
    public const int _ERR_PARSE = -1;

    // 文字列からenum変換

    public static ASSETS_KIND fromString(string str)
    {
        switch(str) {
        case "None":
            return ASSETS_KIND.NONE;
        case "PointFriend":
            return ASSETS_KIND.POINT_FRIEND;
        case "MoneyFree":
            return ASSETS_KIND.MONEY_FREE;
        case "MoneyEvent":
            return ASSETS_KIND.MONEY_EVENT;
        case "MoneyBilling":
            return ASSETS_KIND.MONEY_BILLING;
        case "ItemGachaTicket":
            return ASSETS_KIND.ITEM_GACHA_TICKET;
        }
        // A null, empty or differently cased string such as "moneyfree" matches no case and ends
        // here. The result is -1 cast to the enum, which callers compare against _ERR_PARSE.
        return (ASSETS_KIND)(_ERR_PARSE);
    }

    // enumから文字列変換

    public static string toString(int val)
    {
        switch((ASSETS_KIND)(val))
        {
        case ASSETS_KIND.NONE:
            return "NONE";
        case ASSETS_KIND.POINT_FRIEND:
            return "POINT_FRIEND";
        case ASSETS_KIND.MONEY_FREE:
            return "MONEY_FREE";
        case ASSETS_KIND.MONEY_EVENT:
            return "MONEY_EVENT";
        case ASSETS_KIND.MONEY_BILLING:
            return "MONEY_BILLING";
        case ASSETS_KIND.ITEM_GACHA_TICKET:
            return "ITEM_GACHA_TICKET";
        }
        return "_ERROR";
    }
}
