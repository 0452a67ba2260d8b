/// <summary>
/// Five string constants, from CenterMark to TouchColl, each valued exactly as its own identifier.
/// </summary>
public static class LacrymaObjName
{
	public const string CenterMark = "CenterMark";	// CenterMark
	public const string Freeze = "Freeze";	// Freeze
	public const string White = "White";	// White
	public const string Outline = "Outline";	// Outline
	public const string TouchColl = "TouchColl";	// TouchColl
}
