/// <summary>
/// Names in the item scene; its UI is built under UIRoot.
/// </summary>
public static class ItemSceneObjName
{
	public const string UIRoot = "UIRoot";
}
