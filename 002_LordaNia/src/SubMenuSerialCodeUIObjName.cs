/// <summary>
/// Constants whose text equals the identifier, except serialcode_bmpfont, whose value is only
/// "serialcode" without the suffix, so the text to match is the shorter string.
/// </summary>
public static class SubMenuSerialCodeUIObjName
{
	public const string Window = "Window";
	public const string EntryButton = "EntryButton";
	public const string LabelCustom = "LabelCustom";
	public const string Label = "Label";
	public const string serialcode_bmpfont = "serialcode";
	public const string inputbg = "inputbg";
	public const string Sprite = "Sprite";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
}
