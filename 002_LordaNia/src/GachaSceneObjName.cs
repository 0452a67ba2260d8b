/// <summary>
/// Names in the gacha scene; its UI is built under UIRoot.
/// </summary>
public static class GachaSceneObjName
{
	public const string UIRoot = "UIRoot";
}
