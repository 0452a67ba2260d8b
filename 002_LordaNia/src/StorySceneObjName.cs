/// <summary>
/// Names in the story scene; its UI is built under UIRoot.
/// </summary>
public static class StorySceneObjName
{
	public const string UIRoot = "UIRoot";
}
