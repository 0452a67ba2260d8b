/// <summary>
/// Holds one constant, MenuBg, whose value is the text "MenuBg".
/// </summary>
public static class UnitUI_BaseObjName
{
	public const string MenuBg = "MenuBg";
}
