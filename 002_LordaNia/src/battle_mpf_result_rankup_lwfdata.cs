/// <summary>
/// Path is FolderPath plus Name battle_mpf_result_rankup; like the hiscore entry, it lives under
/// Battle, not BattleResult.
/// </summary>
public static class battle_mpf_result_rankup_lwfdata
{
	public const string Name = "battle_mpf_result_rankup";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_mpf_result_rankup.lwfdata/battle_mpf_result_rankup";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_mpf_result_rankup.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
