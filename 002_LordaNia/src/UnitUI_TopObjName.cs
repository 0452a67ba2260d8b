/// <summary>
/// String constants, each equal to its identifier. Sell and sale are separate entries with distinct
/// strings, so neither stands in for the other. The scroll set adds ScrollArrow with Left and
/// Right, and ScrollPont with On and Off, to ScrollPanelBase, ScrollView and Grid.
/// </summary>
public static class UnitUI_TopObjName
{
	public const string MainRoot = "MainRoot";
	public const string BtnGroup = "BtnGroup";
	public const string Strength = "Strength";
	public const string Label = "Label";
	public const string Equip = "Equip";
	public const string Sprite = "Sprite";
	public const string Sell = "Sell";
	public const string sale = "sale";
	public const string List = "List";
	public const string Evolve = "Evolve";
	public const string ScrollPanelBase = "ScrollPanelBase";
	public const string ScrollArrow = "ScrollArrow";
	public const string Left = "Left";
	public const string Right = "Right";
	public const string ScrollPont = "ScrollPont";
	public const string On = "On";
	public const string Off = "Off";
	public const string ScrollView = "ScrollView";
	public const string Grid = "Grid";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
	public const string LabelCustom = "LabelCustom";
}
