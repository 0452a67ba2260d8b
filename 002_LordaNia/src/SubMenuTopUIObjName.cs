/// <summary>
/// Fixed names as string constants. Most texts equal their identifiers, but Takingover holds
/// "Taking over" with a space, so its value and its field name differ. The Item entries follow one
/// pattern, Item plus an upper-case word, while Invitation and Serialcode are separate entries.
/// PageTitle, BackBtn and LabelCustom match the other sub-menu classes.
/// </summary>
public static class SubMenuTopUIObjName
{
	public const string TopMenuItem = "TopMenuItem";
	public const string ItemPLAYERINFO = "ItemPLAYERINFO";
	public const string ItemLabel = "ItemLabel";
	public const string Sprite = "Sprite";
	public const string ItemOPTION = "ItemOPTION";
	public const string ItemSTORYLOG = "ItemSTORYLOG";
	public const string ItemUNIT = "ItemUNIT";
	public const string ItemDATA = "ItemDATA";
	public const string Takingover = "Taking over";
	public const string ItemINVITE = "ItemINVITE";
	public const string Invitation = "Invitation";
	public const string ItemSERIALCODE = "ItemSERIALCODE";
	public const string Serialcode = "Serialcode";
	public const string ItemHELP = "ItemHELP";
	public const string ItemAGREEMENT = "ItemAGREEMENT";
	public const string ItemOFFICIAL = "ItemOFFICIAL";
	public const string ItemREC = "ItemREC";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
	public const string LabelCustom = "LabelCustom";
}
