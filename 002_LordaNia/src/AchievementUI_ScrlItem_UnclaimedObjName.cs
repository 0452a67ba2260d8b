/// <summary>
/// String constants, each equal to its identifier, whose first eight match
/// AchievementUI_ScrlItem_ReceivedInFullObjName in name, value and order. Being const, each value
/// is fixed into referencing code at compile time, so an edit reaches that code only once it is
/// rebuilt.
/// </summary>
public static class AchievementUI_ScrlItem_UnclaimedObjName
{
	public const string LabelAchievementName = "LabelAchievementName";	// LabelAchievementName
	public const string LabelReward = "LabelReward";	// LabelReward
	public const string Window = "Window";	// Window
	public const string LabelAchievementDetail = "LabelAchievementDetail";	// LabelAchievementDetail
	public const string LabelAchievementRateName = "LabelAchievementRateName";	// LabelAchievementRateName
	public const string LabelAchievementRate = "LabelAchievementRate";	// LabelAchievementRate
	public const string LabelRewardName = "LabelRewardName";	// LabelRewardName
	public const string SpriteComplete = "SpriteComplete";	// SpriteComplete
	/// <summary>
	/// From here the list diverges: SpriteIncomplete, RecieveBtn and LabelCustom stand where that
	/// other class has only SpriteReceivedInFull.
	/// </summary>
	public const string SpriteIncomplete = "SpriteIncomplete";	// SpriteIncomplete
	public const string RecieveBtn = "RecieveBtn";	// RecieveBtn
	public const string LabelCustom = "LabelCustom";	// LabelCustom
}
