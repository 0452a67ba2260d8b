/// <summary>
/// String constants, each equal to its identifier. The first eight match
/// AchievementUI_ScrlItem_UnclaimedObjName one for one, and only SpriteReceivedInFull is unique
/// here. As const values, the strings are copied into calling code when that code compiles.
/// </summary>
public static class AchievementUI_ScrlItem_ReceivedInFullObjName
{
	public const string LabelAchievementName = "LabelAchievementName";	// LabelAchievementName
	public const string LabelReward = "LabelReward";	// LabelReward
	public const string Window = "Window";	// Window
	public const string LabelAchievementDetail = "LabelAchievementDetail";	// LabelAchievementDetail
	public const string LabelAchievementRateName = "LabelAchievementRateName";	// LabelAchievementRateName
	public const string LabelAchievementRate = "LabelAchievementRate";	// LabelAchievementRate
	public const string LabelRewardName = "LabelRewardName";	// LabelRewardName
	public const string SpriteComplete = "SpriteComplete";	// SpriteComplete
	public const string SpriteReceivedInFull = "SpriteReceivedInFull";	// SpriteReceivedInFull
}
