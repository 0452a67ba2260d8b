/// <summary>
/// Fixed names as string constants, each equal to its identifier. The scroll set from Scroll to
/// Grid recurs with identical values in SubMenuUnitUIObjName.
/// </summary>
public static class SubMenuStoryLogUIObjName
{
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
	public const string LabelCustom = "LabelCustom";
	public const string Scroll = "Scroll";
	public const string ScrollPanelBase = "ScrollPanelBase";
	public const string ScrollBar = "ScrollBar";
	public const string ScrollBarForeground = "ScrollBarForeground";
	public const string ScrollView = "ScrollView";
	public const string Grid = "Grid";
}
