/// <summary>
/// Names in the sub menu scene; its UI is built under UIRoot.
/// </summary>
public static class SubMenuSceneObjName
{
	public const string UIRoot = "UIRoot";	// UIRoot
}
