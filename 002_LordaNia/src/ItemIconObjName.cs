/// <summary>
/// Two constants, Frame and Text, each valued as its own identifier.
/// </summary>
public static class ItemIconObjName
{
	public const string Frame = "Frame";	// Frame
	public const string Text = "Text";	// Text
}
