/// <summary>
/// String constants, each equal to its identifier, in one flat list where a nested icon's names
/// appear once, after the constant naming the icon.
/// </summary>
public static class ComebackBonusUIObjName
{
	public const string ComebackBonusWindow = "ComebackBonusWindow";	// ComebackBonusWindow
	public const string Box0 = "Box0";	// Box0
	/// <summary>
	/// The eleven after CharaIconSmall match CharaIconSmallObjName one for one, in order.
	/// </summary>
	public const string CharaIconSmall = "CharaIconSmall";	// CharaIconSmall
	public const string Frame = "Frame";	// Frame
	public const string Check = "Check";	// Check
	public const string New = "New";	// New
	public const string Text = "Text";	// Text
	public const string Lock = "Lock";	// Lock
	public const string Text2 = "Text2";	// Text2
	public const string Bg = "Bg";	// Bg
	public const string Rare = "Rare";	// Rare
	public const string Rare2 = "Rare2";	// Rare2
	public const string Equip = "Equip";	// Equip
	public const string RareStar = "RareStar";	// RareStar
	/// <summary>
	/// ItemIconSmallObjName's four names, Frame, New, Check and Text, already appear above, so
	/// nothing extra follows this one.
	/// </summary>
	public const string ItemIconSmall = "ItemIconSmall";	// ItemIconSmall
	public const string DayLabel = "DayLabel";	// DayLabel
	public const string LastMessageLabel = "LastMessageLabel";	// LastMessageLabel
	public const string MessageLabel = "MessageLabel";	// MessageLabel
	public const string Paper = "Paper";	// Paper
	public const string OkBtn = "OkBtn";	// OkBtn
	public const string LabelCustom = "LabelCustom";	// LabelCustom
}
