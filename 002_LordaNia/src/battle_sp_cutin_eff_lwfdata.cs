/// <summary>
/// Path equals FolderPath plus Name battle_sp_cutin_eff; Start and End match their identifiers.
/// </summary>
public static class battle_sp_cutin_eff_lwfdata
{
	public const string Name = "battle_sp_cutin_eff";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_cutin_eff.lwfdata/battle_sp_cutin_eff";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_cutin_eff.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
