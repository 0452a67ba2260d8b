/// <summary>
/// String constants, each equal to its identifier. Window, BtnGroup, BtnYes, Label and BtnNo match
/// the first five entries of UnitUI_EquipChangeWindowObjName in order and value.
/// </summary>
public static class UnitUI_EquipDestroyWindowObjName
{
	public const string Window = "Window";
	public const string BtnGroup = "BtnGroup";
	public const string BtnYes = "BtnYes";
	public const string Label = "Label";
	public const string BtnNo = "BtnNo";
	public const string Note = "Note";
	public const string Sprite = "Sprite";
	public const string ItemIcon = "ItemIcon";
	public const string Frame = "Frame";
	public const string Text = "Text";
	public const string Equip = "Equip";
}
