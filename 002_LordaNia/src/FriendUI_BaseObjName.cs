/// <summary>
/// A single constant, MenuBg, whose string value matches its identifier.
/// </summary>
public static class FriendUI_BaseObjName
{
	public const string MenuBg = "MenuBg";	// MenuBg
}
