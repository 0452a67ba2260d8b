/// <summary>
/// Path equals FolderPath plus Name battle_mpf_finish, one of four Names here beginning with
/// battle_mpf_.
/// </summary>
public static class battle_mpf_finish_lwfdata
{
	public const string Name = "battle_mpf_finish";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_mpf_finish.lwfdata/battle_mpf_finish";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_mpf_finish.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
