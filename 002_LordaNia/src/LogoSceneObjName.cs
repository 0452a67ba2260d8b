/// <summary>
/// Three constants, UIRoot, Camera and LogoLwf, each valued as its identifier.
/// </summary>
public static class LogoSceneObjName
{
	public const string UIRoot = "UIRoot";	// UIRoot
	public const string Camera = "Camera";	// Camera
	public const string LogoLwf = "LogoLwf";	// LogoLwf
}
