/// <summary>
/// Names in the shop scene; its UI is built under UIRoot.
/// </summary>
public static class ShopSceneObjName
{
	public const string UIRoot = "UIRoot";
}
