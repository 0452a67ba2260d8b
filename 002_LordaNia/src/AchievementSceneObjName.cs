/// <summary>
/// Names in the achievement scene; its UI is built under UIRoot.
/// </summary>
public static class AchievementSceneObjName
{
	public const string UIRoot = "UIRoot";
}
