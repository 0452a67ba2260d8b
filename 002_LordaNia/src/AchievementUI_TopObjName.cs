/// <summary>
/// String constants, each equal to its identifier, in one flat list that also names two embedded
/// scroll lists through the constants AchievementUI_ReceivedInFull and AchievementUI_Unclaimed.
/// </summary>
public static class AchievementUI_TopObjName
{
	public const string PageTitle = "PageTitle";	// PageTitle
	public const string BackBtn = "BackBtn";	// BackBtn
	public const string LabelCustom = "LabelCustom";	// LabelCustom
	public const string TopMenuItem = "TopMenuItem";	// TopMenuItem
	public const string btncontainer = "btncontainer";	// btncontainer
	public const string ReceivedInFullBtn = "ReceivedInFullBtn";	// ReceivedInFullBtn
	public const string UnclaimedBtn = "UnclaimedBtn";	// UnclaimedBtn
	public const string NotifyNumber = "NotifyNumber";	// NotifyNumber
	public const string Label = "Label";	// Label
	public const string Sprite = "Sprite";	// Sprite
	/// <summary>
	/// The six names after this one repeat AchievementUI_ReceivedInFullObjName value for value;
	/// because identifiers are unique per class, AchievementUI_Unclaimed at the end brings no
	/// second copy of them.
	/// </summary>
	public const string AchievementUI_ReceivedInFull = "AchievementUI_ReceivedInFull";	// AchievementUI_ReceivedInFull
	public const string Scroll = "Scroll";	// Scroll
	public const string ScrollPanelBase = "ScrollPanelBase";	// ScrollPanelBase
	public const string ScrollView = "ScrollView";	// ScrollView
	public const string Grid = "Grid";	// Grid
	public const string ScrollBar = "ScrollBar";	// ScrollBar
	public const string ScrollBarForeground = "ScrollBarForeground";	// ScrollBarForeground
	public const string AchievementUI_Unclaimed = "AchievementUI_Unclaimed";	// AchievementUI_Unclaimed
}
