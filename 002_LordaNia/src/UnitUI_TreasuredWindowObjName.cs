/// <summary>
/// Holds the same fifteen constants as UnitUI_ItemWindowObjName, in the same order and with equal
/// values, then adds Note; every text equals its identifier. A change made in one class does not
/// carry over to the other.
/// </summary>
public static class UnitUI_TreasuredWindowObjName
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
	public const string Note = "Note";
}
