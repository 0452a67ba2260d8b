/// <summary>
/// As with the other entries, FolderPath plus Name gives Path, and Start and End equal their names.
/// </summary>
public static class battle_attack_up_lwfdata
{
	public const string Name = "battle_attack_up";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_attack_up.lwfdata/battle_attack_up";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_attack_up.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
