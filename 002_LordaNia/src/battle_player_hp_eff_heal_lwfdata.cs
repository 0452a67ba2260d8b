/// <summary>
/// Path is FolderPath plus Name battle_player_hp_eff_heal, matching the enemy and boss heal entries
/// in layout.
/// </summary>
public static class battle_player_hp_eff_heal_lwfdata
{
	public const string Name = "battle_player_hp_eff_heal";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_player_hp_eff_heal.lwfdata/battle_player_hp_eff_heal";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_player_hp_eff_heal.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
