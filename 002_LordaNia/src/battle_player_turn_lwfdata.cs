/// <summary>
/// FolderPath plus Name battle_player_turn gives Path; Start and End equal their own identifiers.
/// </summary>
public static class battle_player_turn_lwfdata
{
	public const string Name = "battle_player_turn";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_player_turn.lwfdata/battle_player_turn";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_player_turn.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
