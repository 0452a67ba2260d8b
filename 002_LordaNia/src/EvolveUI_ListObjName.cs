/// <summary>
/// String constants, each equal to its identifier. The list uses Slider where several other lists
/// have ScrollBarForeground, and its lowercase btncontainer has the same value as
/// AchievementUI_TopObjName's.
/// </summary>
public static class EvolveUI_ListObjName
{
	public const string MainRoot = "MainRoot";	// MainRoot
	public const string Sort = "Sort";	// Sort
	public const string Label = "Label";	// Label
	public const string ScrollPanelBase = "ScrollPanelBase";	// ScrollPanelBase
	public const string ScrollBar = "ScrollBar";	// ScrollBar
	public const string Slider = "Slider";	// Slider
	public const string ScrollView = "ScrollView";	// ScrollView
	public const string Grid = "Grid";	// Grid
	public const string PageTitle = "PageTitle";	// PageTitle
	public const string BackBtn = "BackBtn";	// BackBtn
	public const string LabelCustom = "LabelCustom";	// LabelCustom
	public const string btncontainer = "btncontainer";	// btncontainer
	public const string btn1 = "btn1";	// btn1
}
