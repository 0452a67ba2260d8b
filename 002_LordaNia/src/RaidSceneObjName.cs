/// <summary>
/// Names in the raid scene; its UI is built under UIRoot.
/// </summary>
public static class RaidSceneObjName
{
	public const string UIRoot = "UIRoot";
}
