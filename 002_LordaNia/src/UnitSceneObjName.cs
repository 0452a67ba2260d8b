/// <summary>
/// Same six names and values as UnitDetailObjName, so a change to one does not update the other.
/// </summary>
public static class UnitSceneObjName
{
	public const string ModelRoot = "ModelRoot";
	public const string ModelPoint = "ModelPoint";
	public const string UnitPoint = "UnitPoint";
	public const string Camera = "Camera";
	public const string UIBackRoot = "UIBackRoot";
	public const string UIFrontRoot = "UIFrontRoot";
}
