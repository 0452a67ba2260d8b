/// <summary>
/// Gathers fixed names as string constants so that every caller spells each one the same way. Each
/// value is exactly its identifier, including the _bmpfont suffix of CodeStr_bmpfont. PageTitle,
/// BackBtn and LabelCustom hold the same texts as the constants of those names in the other
/// sub-menu classes. Because they are const, a changed value reaches callers only once they are
/// recompiled.
/// </summary>
public static class SubMenuInviteUIObjName
{
	public const string MainRoot = "MainRoot";
	public const string CountRoot = "CountRoot";
	public const string CountL = "CountL";
	public const string CountR = "CountR";
	public const string CountNum = "CountNum";
	public const string CodeRoot = "CodeRoot";
	public const string CodeTitle = "CodeTitle";
	public const string CodeNote = "CodeNote";
	public const string CodeStr_bmpfont = "CodeStr_bmpfont";
	public const string SNSBtn = "SNSBtn";
	public const string BtnLine = "BtnLine";
	public const string BtnFacebook = "BtnFacebook";
	public const string BtnTwitter = "BtnTwitter";
	public const string PresentRoot = "PresentRoot";
	public const string PresentD = "PresentD";
	public const string PresentStr = "PresentStr";
	public const string CharaL = "CharaL";
	public const string CharaR = "CharaR";
	public const string LimitLabel = "LimitLabel";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
	public const string LabelCustom = "LabelCustom";
}
