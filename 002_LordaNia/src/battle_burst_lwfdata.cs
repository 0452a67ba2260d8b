/// <summary>
/// Path is FolderPath followed by battle_burst; Start and End hold the texts Start and End.
/// </summary>
public static class battle_burst_lwfdata
{
	public const string Name = "battle_burst";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_burst.lwfdata/battle_burst";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_burst.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
