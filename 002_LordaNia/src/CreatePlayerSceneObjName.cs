/// <summary>
/// Names in the create-player scene; its UI comes from CreatePlayerUI under UIRoot.
/// </summary>
public static class CreatePlayerSceneObjName
{
	public const string UIRoot = "UIRoot";	// UIRoot
}
