/// <summary>
/// This list differs from CharaIconObjName by adding Check, Text2 and RareStar.
/// </summary>
public static class CharaIconSmallObjName
{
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
}
