/// <summary>
/// Path is FolderPath plus Name battle_lacryma_eff_desc under the shared Battle folder; Start and
/// End equal their own names.
/// </summary>
public static class battle_lacryma_eff_desc_lwfdata
{
	public const string Name = "battle_lacryma_eff_desc";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_lacryma_eff_desc.lwfdata/battle_lacryma_eff_desc";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_lacryma_eff_desc.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
