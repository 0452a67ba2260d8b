/// <summary>
/// String constants that each equal their identifier. The Scroll-to-Grid group and PageTitle,
/// BackBtn and LabelCustom share their values with SubMenuStoryLogUIObjName.
/// </summary>
public static class SubMenuUnitUIObjName
{
	public const string Sprite = "Sprite";
	public const string UnitNum = "UnitNum";
	public const string Scroll = "Scroll";
	public const string ScrollPanelBase = "ScrollPanelBase";
	public const string ScrollBar = "ScrollBar";
	public const string ScrollBarForeground = "ScrollBarForeground";
	public const string ScrollView = "ScrollView";
	public const string Grid = "Grid";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
	public const string LabelCustom = "LabelCustom";
}
