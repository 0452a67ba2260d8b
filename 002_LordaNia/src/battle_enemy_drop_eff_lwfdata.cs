/// <summary>
/// Path equals FolderPath plus battle_enemy_drop_eff; only the _eff suffix separates this Name from
/// battle_enemy_drop.
/// </summary>
public static class battle_enemy_drop_eff_lwfdata
{
	public const string Name = "battle_enemy_drop_eff";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_enemy_drop_eff.lwfdata/battle_enemy_drop_eff";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_enemy_drop_eff.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
