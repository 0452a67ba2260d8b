/// <summary>
/// Four constants, Frame, New, Check and Text, each holding its own name.
/// </summary>
public static class ItemIconSmallObjName
{
	public const string Frame = "Frame";	// Frame
	public const string New = "New";	// New
	public const string Check = "Check";	// Check
	public const string Text = "Text";	// Text
}
