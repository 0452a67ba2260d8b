/// <summary>
/// The folder and the file share the full Name battle_effect_lacryma_02_add, so Path is FolderPath
/// plus Name; Start and End match their identifiers.
/// </summary>
public static class battle_effect_lacryma_02_add_lwfdata
{
	public const string Name = "battle_effect_lacryma_02_add";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_effect_lacryma_02_add.lwfdata/battle_effect_lacryma_02_add";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_effect_lacryma_02_add.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
