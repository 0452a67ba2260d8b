/// <summary>
/// Six string constants, each equal to its identifier; AchievementUI_UnclaimedObjName declares the
/// same six, in the same order, with identical values.
/// </summary>
public static class AchievementUI_ReceivedInFullObjName
{
	public const string Scroll = "Scroll";	// Scroll
	public const string ScrollPanelBase = "ScrollPanelBase";	// ScrollPanelBase
	public const string ScrollView = "ScrollView";	// ScrollView
	public const string Grid = "Grid";	// Grid
	public const string ScrollBar = "ScrollBar";	// ScrollBar
	public const string ScrollBarForeground = "ScrollBarForeground";	// ScrollBarForeground
}
