/// <summary>
/// Each constant's text is identical to its identifier. PageTitle, BackBtn and LabelCustom repeat
/// the values used in the other sub-menu name classes, and Window and Base also appear elsewhere
/// with the same text.
/// </summary>
public static class SubMenuOptionUIObjName
{
	public const string MenuItem = "MenuItem";
	public const string Bgm = "Bgm";
	public const string Base = "Base";
	public const string BgmLabel = "BgmLabel";
	public const string BarFrame = "BarFrame";
	public const string BarThumb = "BarThumb";
	public const string BarInside = "BarInside";
	public const string Title = "Title";
	public const string Se = "Se";
	public const string Voice = "Voice";
	public const string Window = "Window";
	public const string Rec = "Rec";
	public const string BtnRecSetting = "BtnRecSetting";
	public const string LabelCustom = "LabelCustom";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
}
