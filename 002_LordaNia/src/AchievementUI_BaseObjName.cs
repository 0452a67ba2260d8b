/// <summary>
/// A single string constant, MenuBg, whose value is its own identifier.
/// </summary>
public static class AchievementUI_BaseObjName
{
	public const string MenuBg = "MenuBg";	// MenuBg
}
