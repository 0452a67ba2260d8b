/// <summary>
/// String constants, each equal to its identifier. Entries come in parallel sets, such as Name,
/// Disc and ItemIcon beside EquipNowName, EquipNowDisc and EquipNowItemIcon, and Window beside
/// WindowU and WindowD, so each variant is its own distinct text. BtnGroup, BtnYes and BtnNo recur
/// with the same values in the destroy, item and treasured window classes.
/// </summary>
public static class UnitUI_EquipChangeWindowObjName
{
	public const string Window = "Window";
	public const string BtnGroup = "BtnGroup";
	public const string BtnYes = "BtnYes";
	public const string Label = "Label";
	public const string BtnNo = "BtnNo";
	public const string NamePlate = "NamePlate";
	public const string Name = "Name";
	public const string Disc = "Disc";
	public const string ItemIcon = "ItemIcon";
	public const string Frame = "Frame";
	public const string Text = "Text";
	public const string Equip = "Equip";
	public const string Base = "Base";
	public const string Paper = "Paper";
	public const string Arrow = "Arrow";
	public const string EquipNow = "EquipNow";
	public const string EquipNowName = "EquipNowName";
	public const string EquipNowDisc = "EquipNowDisc";
	public const string EquipNowItemIcon = "EquipNowItemIcon";
	public const string EquipNote = "EquipNote";
	public const string WindowU = "WindowU";
	public const string WindowD = "WindowD";
	public const string Note = "Note";
}
