/// <summary>
/// Holds MenuBg, the same string constant that several other base lists declare.
/// </summary>
public static class GachaUI_BaseObjName
{
	public const string MenuBg = "MenuBg";	// MenuBg
}
