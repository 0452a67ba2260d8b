/// <summary>
/// Holds one name, MenuBg, for the shop screen's top background object.
/// </summary>
public static class ShopUI_BaseObjName
{
    //! TOP背景

    public const string MenuBg = "MenuBg";
}
