/// <summary>
/// Names in the mission scene; its UI is built under UIRoot.
/// </summary>
public static class MissionSceneObjName
{
	public const string UIRoot = "UIRoot";
}
