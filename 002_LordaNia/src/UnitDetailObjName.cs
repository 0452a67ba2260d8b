/// <summary>
/// Six string constants, each its identifier's text, identical in names and values to
/// UnitSceneObjName.
/// </summary>
public static class UnitDetailObjName
{
	public const string ModelRoot = "ModelRoot";
	public const string ModelPoint = "ModelPoint";
	public const string UnitPoint = "UnitPoint";
	public const string Camera = "Camera";
	public const string UIBackRoot = "UIBackRoot";
	public const string UIFrontRoot = "UIFrontRoot";
}
