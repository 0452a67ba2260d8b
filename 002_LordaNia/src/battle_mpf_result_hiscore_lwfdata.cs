/// <summary>
/// Path equals FolderPath plus Name battle_mpf_result_hiscore, which sits in the Battle folder, not
/// the BattleResult folder.
/// </summary>
public static class battle_mpf_result_hiscore_lwfdata
{
	public const string Name = "battle_mpf_result_hiscore";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_mpf_result_hiscore.lwfdata/battle_mpf_result_hiscore";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_mpf_result_hiscore.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
