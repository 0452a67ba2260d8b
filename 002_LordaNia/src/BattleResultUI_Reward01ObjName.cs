/// <summary>
/// Names of the UI objects on a battle result reward screen that shows unit data items and
/// experience, kept as string constants. The one method builds the numbered unit item name, so code
/// that loops over items reaches the same objects that UnitDataItem0 to UnitDataItem3 name
/// directly. Several names, such as Frame, Rare and Bg, also appear in the other name classes, so a
/// name alone does not say which screen's object it is.
/// </summary>
public static class BattleResultUI_Reward01ObjName {
    public const string Base = "Base";
    public const string EnterButton = "EnterButton";
    public const string ButtonLabel = "ButtonLabel";
    public const string JewelDataGroup = "JewelDataGroup";
    public const string JewelNum = "JewelNum";
    public const string JewelLabel = "JewelLabel";
    public const string Sprite = "Sprite";
    public const string UnitDataItemGroup = "UnitDataItemGroup";
    public const string UnitDataItem0 = "UnitDataItem0";
    /// <summary>
    /// Get_UnitDataItemX(1) gives "UnitDataItem1". No range check is made, so an index of 4 gives
    /// "UnitDataItem4", which has no matching constant in this class.
    /// </summary>
    public static string Get_UnitDataItemX(object arg0) {
        return string.Format("UnitDataItem{0}", arg0);
    }

    public const string BattleResultUI_UnitDataItem = "BattleResultUI_UnitDataItem";
    public const string BackSprite = "BackSprite";
    public const string UnitData = "UnitData";
    public const string ExpGauge = "ExpGauge";
    public const string ExpSlider = "ExpSlider";
    public const string GaugeBar = "GaugeBar";
    public const string LevelUp = "LevelUp";
    public const string UnitName = "UnitName";
    public const string LevelLabel = "LevelLabel";
    public const string LevelNumLabel = "LevelNumLabel";
    public const string NeedExpNumLabel = "NeedExpNumLabel";
    public const string NeedExpLabel = "NeedExpLabel";
    public const string UnitPict = "UnitPict";
    public const string CharaIcon = "CharaIcon";
    public const string Frame = "Frame";
    public const string New = "New";
    public const string Text = "Text";
    public const string Lock = "Lock";
    public const string Rare = "Rare";
    public const string Bg = "Bg";
    public const string Rare2 = "Rare2";
    public const string Equip = "Equip";
    public const string RareStar = "RareStar";
    public const string UnitDataItem1 = "UnitDataItem1";
    public const string UnitDataItem2 = "UnitDataItem2";
    public const string UnitDataItem3 = "UnitDataItem3";
    public const string UnitExp = "UnitExp";
    public const string UnitExpLabel = "UnitExpLabel";
    public const string UnitExpNum = "UnitExpNum";
    public const string UserDataGroup = "UserDataGroup";
    public const string ExpLabel = "ExpLabel";
    public const string NeedExpNum = "NeedExpNum";
    public const string ExpNum = "ExpNum";
}
