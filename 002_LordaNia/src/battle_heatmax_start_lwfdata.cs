/// <summary>
/// Path equals FolderPath followed by Name battle_heatmax_start; Start and End hold their
/// identifier texts.
/// </summary>
public static class battle_heatmax_start_lwfdata
{
	public const string Name = "battle_heatmax_start";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_heatmax_start.lwfdata/battle_heatmax_start";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_heatmax_start.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
