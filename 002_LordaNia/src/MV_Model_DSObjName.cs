/// <summary>
/// These names must match the objects in the model viewer scene.
/// </summary>
public static class MV_Model_DSObjName
{
	public const string MapRoot = "MapRoot";	// MapRoot
	public const string ModelCamera = "ModelCamera";	// ModelCamera
	public const string ModelControl = "ModelControl";	// ModelControl
}
