/// <summary>
/// Path equals FolderPath plus Name battle_enemy_drop_money; Start and End are the same texts used
/// in every lwfdata class here.
/// </summary>
public static class battle_enemy_drop_money_lwfdata
{
	public const string Name = "battle_enemy_drop_money";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_enemy_drop_money.lwfdata/battle_enemy_drop_money";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_enemy_drop_money.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
