/// <summary>
/// Six string constants equal to their identifiers, matching AchievementUI_ReceivedInFullObjName
/// exactly, so editing one list leaves the other unchanged.
/// </summary>
public static class AchievementUI_UnclaimedObjName
{
	public const string Scroll = "Scroll";	// Scroll
	public const string ScrollPanelBase = "ScrollPanelBase";	// ScrollPanelBase
	public const string ScrollView = "ScrollView";	// ScrollView
	public const string Grid = "Grid";	// Grid
	public const string ScrollBar = "ScrollBar";	// ScrollBar
	public const string ScrollBarForeground = "ScrollBarForeground";	// ScrollBarForeground
}
