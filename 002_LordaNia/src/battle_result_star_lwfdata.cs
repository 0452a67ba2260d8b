/// <summary>
/// Unlike the other battle entries, FolderPath here points into BattleResult, and Path is that
/// folder plus battle_result_star.
/// </summary>
public static class battle_result_star_lwfdata
{
	public const string Name = "battle_result_star";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_star.lwfdata/battle_result_star";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_star.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
