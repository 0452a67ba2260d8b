/// <summary>
/// Holds the single name of the raid screen's top background object.
/// </summary>
public static class RaidUI_BaseObjName
{
    //! TOP背景

    public const string MenuBg = "MenuBg";
}
