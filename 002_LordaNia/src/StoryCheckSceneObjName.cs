/// <summary>
/// Names in the story check scene: the story scene with the check script, its UI built under UIRoot.
/// </summary>
public static class StoryCheckSceneObjName
{
	public const string UIRoot = "UIRoot";
}
