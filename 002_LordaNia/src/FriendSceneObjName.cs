/// <summary>
/// Names in the friend scene; its UI is built under UIRoot.
/// </summary>
public static class FriendSceneObjName
{
	public const string UIRoot = "UIRoot";
}
