/// <summary>
/// Path equals FolderPath plus Name battle_sp_eff_change_all; Start and End hold the same texts as
/// in every lwfdata class.
/// </summary>
public static class battle_sp_eff_change_all_lwfdata
{
	public const string Name = "battle_sp_eff_change_all";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_change_all.lwfdata/battle_sp_eff_change_all";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_change_all.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
