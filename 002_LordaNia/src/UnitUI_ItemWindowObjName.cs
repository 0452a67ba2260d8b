/// <summary>
/// String constants, each equal to its identifier. All fifteen match the start of
/// UnitUI_TreasuredWindowObjName in order and value, and that class adds Note at the end.
/// </summary>
public static class UnitUI_ItemWindowObjName
{
	public const string Window = "Window";
	public const string BtnGroup = "BtnGroup";
	public const string BtnYes = "BtnYes";
	public const string Label = "Label";
	public const string BtnNo = "BtnNo";
	public const string BtnOK = "BtnOK";
	public const string NamePlate = "NamePlate";
	public const string Name = "Name";
	public const string Disc = "Disc";
	public const string ItemIcon = "ItemIcon";
	public const string Frame = "Frame";
	public const string Text = "Text";
	public const string Equip = "Equip";
	public const string Base = "Base";
	public const string Paper = "Paper";
}
