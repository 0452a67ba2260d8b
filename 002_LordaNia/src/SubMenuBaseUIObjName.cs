/// <summary>
/// Holds one name, MenuBg, for the sub-menu screen's top background object.
/// </summary>
public static class SubMenuBaseUIObjName
{
    //! TOP背景

    public const string MenuBg = "MenuBg";
}
