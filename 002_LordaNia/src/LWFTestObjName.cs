/// <summary>
/// These names must match the objects in the LWF test scene.
/// </summary>
public static class LWFTestObjName
{
	public const string UIRoot = "UIRoot";	// UIRoot
	public const string LwfRoot = "LwfRoot";	// LwfRoot
}
