/// <summary>
/// These names must match the objects in the confirmation window prefab.
/// </summary>
public static class GachaUI_CheckWindowObjName
{
	public const string Window = "Window";	// Window
	public const string BtnGroup = "BtnGroup";	// BtnGroup
	public const string BtnYes = "BtnYes";	// BtnYes
	public const string Label = "Label";	// Label
	public const string BtnNo = "BtnNo";	// BtnNo
	public const string NamePlate = "NamePlate";	// NamePlate
	public const string Name = "Name";	// Name
	public const string Disc = "Disc";	// Disc
	public const string Base = "Base";	// Base
	public const string needlabel = "needlabel";	// needlabel
	public const string havelabel = "havelabel";	// havelabel
}
