/// <summary>
/// String constants, each equal to its identifier. The scroll set here adds
/// ScrollAnchorButtomRight, ScrollAnchorTopLeft and Slider to ScrollView, Grid and ScrollBar. The
/// trailing PageTitle, BackBtn and LabelCustom carry the same texts as in the other menu name
/// classes.
/// </summary>
public static class UnitUI_EquipSelectObjName
{
	public const string MainRoot = "MainRoot";
	public const string BtnGroup = "BtnGroup";
	public const string Have = "Have";
	public const string Btn = "Btn";
	public const string Label = "Label";
	public const string Num = "Num";
	public const string Evolve = "Evolve";
	public const string Scroll = "Scroll";
	public const string ScrollView = "ScrollView";
	public const string Grid = "Grid";
	public const string ScrollAnchorButtomRight = "ScrollAnchorButtomRight";
	public const string ScrollAnchorTopLeft = "ScrollAnchorTopLeft";
	public const string ScrollBar = "ScrollBar";
	public const string Slider = "Slider";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
	public const string LabelCustom = "LabelCustom";
}
