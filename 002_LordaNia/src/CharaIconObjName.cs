/// <summary>
/// These names must match the children of the character icon prefab.
/// </summary>
public static class CharaIconObjName
{
	public const string Frame = "Frame";	// Frame
	public const string New = "New";	// New
	public const string Text = "Text";	// Text
	public const string Lock = "Lock";	// Lock
	public const string Rare = "Rare";	// Rare
	public const string Bg = "Bg";	// Bg
	public const string Rare2 = "Rare2";	// Rare2
	public const string Equip = "Equip";	// Equip
}
