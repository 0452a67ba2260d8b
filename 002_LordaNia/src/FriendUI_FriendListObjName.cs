/// <summary>
/// Eleven string constants, each equal to its identifier. FriendUI_FriendRequestListObjName
/// declares the same eleven with the same values in the same order, so changing one list leaves the
/// other as it was.
/// </summary>
public static class FriendUI_FriendListObjName
{
	public const string Scroll = "Scroll";	// Scroll
	public const string ScrollPanelBase = "ScrollPanelBase";	// ScrollPanelBase
	public const string ScrollBar = "ScrollBar";	// ScrollBar
	public const string ScrollBarForeground = "ScrollBarForeground";	// ScrollBarForeground
	public const string ScrollView = "ScrollView";	// ScrollView
	public const string Grid = "Grid";	// Grid
	public const string FriendNumBase = "FriendNumBase";	// FriendNumBase
	public const string FriendNum = "FriendNum";	// FriendNum
	public const string PageTitle = "PageTitle";	// PageTitle
	public const string BackBtn = "BackBtn";	// BackBtn
	public const string LabelCustom = "LabelCustom";	// LabelCustom
}
