/// <summary>
/// These names must match the objects in the texture viewer scene.
/// </summary>
public static class UITestViewerObjName
{
	public const string Texture = "Texture";	// Texture
	public const string Label_TexName = "Label_TexName";	// Label_TexName
	public const string Label_Page = "Label_Page";	// Label_Page
}
