/// <summary>
/// String constants whose values repeat their identifiers, mixing PascalCase and lower_snake names.
/// C# compares strings ordinally by default, so case counts: missionpaper and MissionPaper would be
/// different values.
/// </summary>
public static class BattleResultUI_MissionObjName
{
	public const string Window = "Window";	// Window
	public const string RewardObj = "RewardObj";	// RewardObj
	public const string RewardSprite = "RewardSprite";	// RewardSprite
	public const string RewardLabel = "RewardLabel";	// RewardLabel
	public const string Reward = "Reward";	// Reward
	public const string MissionLabel = "MissionLabel";	// MissionLabel
	public const string missionpaper = "missionpaper";	// missionpaper
	public const string pinred_right = "pinred_right";	// pinred_right
	public const string pinorange_left = "pinorange_left";	// pinorange_left
	public const string pieceofpaper = "pieceofpaper";	// pieceofpaper
	/// <summary>
	/// pinred_right_01 and pinred_right are separate constants with distinct values; nothing in
	/// this class links the two.
	/// </summary>
	public const string pinred_right_01 = "pinred_right_01";	// pinred_right_01
	public const string ClearLwfObj = "ClearLwfObj";	// ClearLwfObj
	public const string OkBtn = "OkBtn";	// OkBtn
	public const string LabelCustom = "LabelCustom";	// LabelCustom
}
