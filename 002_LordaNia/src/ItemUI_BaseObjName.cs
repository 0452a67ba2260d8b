/// <summary>
/// A single constant, MenuBg, whose value equals its identifier.
/// </summary>
public static class ItemUI_BaseObjName
{
	public const string MenuBg = "MenuBg";	// MenuBg
}
