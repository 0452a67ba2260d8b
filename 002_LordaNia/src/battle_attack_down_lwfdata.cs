/// <summary>
/// Path joins FolderPath and Name, here battle_attack_down inside its .lwfdata folder; Start and
/// End hold their own identifiers.
/// </summary>
public static class battle_attack_down_lwfdata
{
	public const string Name = "battle_attack_down";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_attack_down.lwfdata/battle_attack_down";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_attack_down.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
