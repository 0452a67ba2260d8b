/// <summary>
/// String constants, each equal to its identifier. Beside Have, Num and Sort, it holds a scroll set
/// of ScrollPanelBase, ScrollBar, Slider, ScrollView and Grid, plus the shared PageTitle, BackBtn
/// and LabelCustom.
/// </summary>
public static class UnitUI_ListObjName
{
	public const string MainRoot = "MainRoot";
	public const string BtnGroup = "BtnGroup";
	public const string Have = "Have";
	public const string Label = "Label";
	public const string Num = "Num";
	public const string Sort = "Sort";
	public const string ScrollPanelBase = "ScrollPanelBase";
	public const string ScrollBar = "ScrollBar";
	public const string Slider = "Slider";
	public const string ScrollView = "ScrollView";
	public const string Grid = "Grid";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
	public const string LabelCustom = "LabelCustom";
}
