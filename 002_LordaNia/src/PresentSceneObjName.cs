/// <summary>
/// Names in the present scene; its UI is built under UIRoot.
/// </summary>
public static class PresentSceneObjName
{
	public const string UIRoot = "UIRoot";
}
