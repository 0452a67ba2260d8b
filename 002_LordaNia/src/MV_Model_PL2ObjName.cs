/// <summary>
/// These names must match the objects in the second map viewer scene.
/// </summary>
public static class MV_Model_PL2ObjName
{
	public const string MapRoot = "MapRoot";	// MapRoot
}
