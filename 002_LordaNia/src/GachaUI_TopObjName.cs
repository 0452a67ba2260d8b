/// <summary>
/// String constants, each equal to its identifier. Left and Right follow ScrollArrow, and On and
/// Off follow ScrollPont, but the list is flat, so nothing in these short values records which
/// parent they belong to.
/// </summary>
public static class GachaUI_TopObjName
{
	public const string MainRoot = "MainRoot";	// MainRoot
	public const string SlideRoot = "SlideRoot";	// SlideRoot
	public const string ScrollPanelBase = "ScrollPanelBase";	// ScrollPanelBase
	public const string ScrollArrow = "ScrollArrow";	// ScrollArrow
	public const string Left = "Left";	// Left
	public const string Right = "Right";	// Right
	public const string ScrollPont = "ScrollPont";	// ScrollPont
	public const string On = "On";	// On
	public const string Off = "Off";	// Off
	public const string ScrollView = "ScrollView";	// ScrollView
	public const string Grid = "Grid";	// Grid
	public const string LineupDetail = "LineupDetail";	// LineupDetail
	public const string LabelCustom = "LabelCustom";	// LabelCustom
	public const string PageTitle = "PageTitle";	// PageTitle
	public const string BackBtn = "BackBtn";	// BackBtn
}
