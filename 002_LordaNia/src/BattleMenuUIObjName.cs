/// <summary>
/// Name constants for the battle menu's UI objects, with one helper that builds the numbered button
/// name from an index.
/// </summary>
public static class BattleMenuUIObjName {
    public const string Top = "Top";
    public const string PageTitle = "PageTitle";
    public const string BackBtn = "BackBtn";
    public const string LabelCustom = "LabelCustom";
    public const string Window = "Window";
    public const string Round = "Round";
    public const string RoundSprite = "RoundSprite";
    public const string Btn0 = "Btn0";
    /// <summary>
    /// Get_BtnX(2) returns "Btn2", the same string as the constant Btn2, since the argument is
    /// written out with its ToString text.
    /// </summary>
    public static string Get_BtnX(object arg0) {
        return string.Format("Btn{0}", arg0);
    }

    public const string BtnLabel = "BtnLabel";
    public const string List = "List";
    public const string Btn1 = "Btn1";
    public const string Help = "Help";
    public const string Btn2 = "Btn2";
    public const string Sprite = "Sprite";
    public const string Btn3 = "Btn3";
    public const string Retire = "Retire";
}
