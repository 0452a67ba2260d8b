/// <summary>
/// These names must match the objects in the asset bundle check scene.
/// </summary>
public static class AssetBundleLoadSceneObjName
{
	public const string load_panel = "load_panel";	// load_panel (loading_gauge_progressbar)
}
