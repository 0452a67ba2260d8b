/// <summary>
/// Names of the UI objects on a second battle result reward screen, grouped into reward items,
/// reward units and clear rewards. Item icons, placeholder chara icons and chara icons each come as
/// twenty-five constants numbered 0 to 24. Each of these groups has one-argument and two-argument
/// helpers that build the same names from parts. The two-argument helpers simply join their
/// arguments, so a caller can pass a tens digit and a units digit and reach the same strings as the
/// constants.
/// </summary>
public static class BattleResultUI_Reward02ObjName {
    public const string RewardItemObj = "RewardItemObj";
    public const string RewardItemBase = "RewardItemBase";
    public const string Grid = "Grid";
    /// <summary>
    /// ItemIcon0 through ItemIcon24 list the twenty-five icon names, and a name built with
    /// Get_ItemIconX only matches one of them for an index from 0 to 24.
    /// </summary>
    public const string ItemIcon0 = "ItemIcon0";
    public const string Frame = "Frame";
    public const string Text = "Text";
    public const string Equip = "Equip";
    public const string ItemIcon1 = "ItemIcon1";
    public const string ItemIcon2 = "ItemIcon2";
    public const string ItemIcon3 = "ItemIcon3";
    public const string ItemIcon4 = "ItemIcon4";
    public const string ItemIcon5 = "ItemIcon5";
    public const string ItemIcon6 = "ItemIcon6";
    public const string ItemIcon7 = "ItemIcon7";
    public const string ItemIcon8 = "ItemIcon8";
    public const string ItemIcon9 = "ItemIcon9";
    public const string ItemIcon10 = "ItemIcon10";
    public const string ItemIcon11 = "ItemIcon11";
    public const string ItemIcon12 = "ItemIcon12";
    public const string ItemIcon13 = "ItemIcon13";
    public const string ItemIcon14 = "ItemIcon14";
    public const string ItemIcon15 = "ItemIcon15";
    public const string ItemIcon16 = "ItemIcon16";
    public const string ItemIcon17 = "ItemIcon17";
    public const string ItemIcon18 = "ItemIcon18";
    public const string ItemIcon19 = "ItemIcon19";
    public const string ItemIcon20 = "ItemIcon20";
    public const string ItemIcon21 = "ItemIcon21";
    public const string ItemIcon22 = "ItemIcon22";
    public const string ItemIcon23 = "ItemIcon23";
    public const string ItemIcon24 = "ItemIcon24";
    /// <summary>
    /// Builds the single-index name, so Get_ItemIconX(7) returns "ItemIcon7", equal to the
    /// ItemIcon7 constant.
    /// </summary>
    public static string Get_ItemIconX(object arg0) {
        return string.Format("ItemIcon{0}", arg0);
    }

    /// <summary>
    /// Writes both arguments back to back with no separator. Get_ItemIconXX(1, 2) returns
    /// "ItemIcon12", the same as Get_ItemIconX(12), while Get_ItemIconXX(0, 5) returns
    /// "ItemIcon05", which matches no constant here.
    /// </summary>
    public static string Get_ItemIconXX(object arg0, object arg1) {
        return string.Format("ItemIcon{0}{1}", arg0, arg1);
    }

    public const string RewardItem = "RewardItem";
    public const string RewardItemIcon = "RewardItemIcon";
    public const string RewardItemLabel = "RewardItemLabel";
    public const string RewardItemBaseNone = "RewardItemBaseNone";
    /// <summary>
    /// CharaIconNone0 to CharaIconNone24 follow the item icon numbering, with one name for each
    /// index from 0 to 24.
    /// </summary>
    public const string CharaIconNone0 = "CharaIconNone0";
    public const string CharaIconNone1 = "CharaIconNone1";
    public const string CharaIconNone2 = "CharaIconNone2";
    public const string CharaIconNone3 = "CharaIconNone3";
    public const string CharaIconNone4 = "CharaIconNone4";
    public const string CharaIconNone5 = "CharaIconNone5";
    public const string CharaIconNone6 = "CharaIconNone6";
    public const string CharaIconNone7 = "CharaIconNone7";
    public const string CharaIconNone8 = "CharaIconNone8";
    public const string CharaIconNone9 = "CharaIconNone9";
    public const string CharaIconNone10 = "CharaIconNone10";
    public const string CharaIconNone11 = "CharaIconNone11";
    public const string CharaIconNone12 = "CharaIconNone12";
    public const string CharaIconNone13 = "CharaIconNone13";
    public const string CharaIconNone14 = "CharaIconNone14";
    public const string CharaIconNone15 = "CharaIconNone15";
    public const string CharaIconNone16 = "CharaIconNone16";
    public const string CharaIconNone17 = "CharaIconNone17";
    public const string CharaIconNone18 = "CharaIconNone18";
    public const string CharaIconNone19 = "CharaIconNone19";
    public const string CharaIconNone20 = "CharaIconNone20";
    public const string CharaIconNone21 = "CharaIconNone21";
    public const string CharaIconNone22 = "CharaIconNone22";
    public const string CharaIconNone23 = "CharaIconNone23";
    public const string CharaIconNone24 = "CharaIconNone24";
    /// <summary>
    /// Get_CharaIconNoneX(24) returns "CharaIconNone24", the highest index that has a constant.
    /// </summary>
    public static string Get_CharaIconNoneX(object arg0) {
        return string.Format("CharaIconNone{0}", arg0);
    }

    /// <summary>
    /// Joins the two arguments like Get_ItemIconXX does. (2, 4) gives "CharaIconNone24", while (2,
    /// 5) gives "CharaIconNone25", past the last constant.
    /// </summary>
    public static string Get_CharaIconNoneXX(object arg0, object arg1) {
        return string.Format("CharaIconNone{0}{1}", arg0, arg1);
    }

    public const string OkBtn = "OkBtn";
    public const string OkLabel = "OkLabel";
    public const string RewardUnitObj = "RewardUnitObj";
    public const string RewardUnitBaseNone = "RewardUnitBaseNone";
    public const string RewardUnitBase = "RewardUnitBase";
    /// <summary>
    /// CharaIcon0 to CharaIcon24 use the same 0 to 24 range as the item icons and the placeholder
    /// icons.
    /// </summary>
    public const string CharaIcon0 = "CharaIcon0";
    public const string New = "New";
    public const string Lock = "Lock";
    public const string Rare = "Rare";
    public const string Bg = "Bg";
    public const string Rare2 = "Rare2";
    public const string RareStar = "RareStar";
    public const string CharaIcon1 = "CharaIcon1";
    public const string CharaIcon2 = "CharaIcon2";
    public const string CharaIcon3 = "CharaIcon3";
    public const string CharaIcon4 = "CharaIcon4";
    public const string CharaIcon5 = "CharaIcon5";
    public const string CharaIcon6 = "CharaIcon6";
    public const string CharaIcon7 = "CharaIcon7";
    public const string CharaIcon8 = "CharaIcon8";
    public const string CharaIcon9 = "CharaIcon9";
    public const string CharaIcon10 = "CharaIcon10";
    public const string CharaIcon11 = "CharaIcon11";
    public const string CharaIcon12 = "CharaIcon12";
    public const string CharaIcon13 = "CharaIcon13";
    public const string CharaIcon14 = "CharaIcon14";
    public const string CharaIcon15 = "CharaIcon15";
    public const string CharaIcon16 = "CharaIcon16";
    public const string CharaIcon17 = "CharaIcon17";
    public const string CharaIcon18 = "CharaIcon18";
    public const string CharaIcon19 = "CharaIcon19";
    public const string CharaIcon20 = "CharaIcon20";
    public const string CharaIcon21 = "CharaIcon21";
    public const string CharaIcon22 = "CharaIcon22";
    public const string CharaIcon23 = "CharaIcon23";
    public const string CharaIcon24 = "CharaIcon24";
    /// <summary>
    /// Get_CharaIconX(10) returns "CharaIcon10", and the argument is not range-checked.
    /// </summary>
    public static string Get_CharaIconX(object arg0) {
        return string.Format("CharaIcon{0}", arg0);
    }

    /// <summary>
    /// Joins the arguments with no separator, so (1, 0) gives "CharaIcon10", identical to
    /// Get_CharaIconX(10). A null argument adds nothing, so (null, 3) gives "CharaIcon3".
    /// </summary>
    public static string Get_CharaIconXX(object arg0, object arg1) {
        return string.Format("CharaIcon{0}{1}", arg0, arg1);
    }

    public const string RewardUnit = "RewardUnit";
    public const string RewardUnitIcon = "RewardUnitIcon";
    public const string RewardUnitLabel = "RewardUnitLabel";
    public const string RewardClearObj = "RewardClearObj";
    public const string RewardClear = "RewardClear";
    public const string RewardClearIcon = "RewardClearIcon";
    public const string RewardClearLabel = "RewardClearLabel";
    public const string RewardClearItem = "RewardClearItem";
    public const string RewardClearItemNumLabel = "RewardClearItemNumLabel";
    /// <summary>
    /// ItemIconSmall, Check, Text2 and CharaIconSmall follow the clear reward names. Check and
    /// Text2 also appear in the team and score reward window name classes.
    /// </summary>
    public const string ItemIconSmall = "ItemIconSmall";
    public const string Check = "Check";
    public const string Text2 = "Text2";
    public const string CharaIconSmall = "CharaIconSmall";
}
