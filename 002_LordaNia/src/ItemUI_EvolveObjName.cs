/// <summary>
/// Holds string constants for numbered paper and small item icon names, plus others, together with
/// helpers that rebuild the numbered ones from an index. Most values equal their identifiers, but
/// Goldframe and Colorfulframe hold text with a space. The single-argument helpers append one value
/// after the underscore. The two-argument ones join two values, so an index such as 12 can be given
/// as 1 and 2.
/// </summary>
public static class ItemUI_EvolveObjName
{
	public const string Item = "Item";
	public const string back_board = "back_board";
	public const string Sprite = "Sprite";
	public const string chain = "chain";
	public const string paper_3 = "paper_3";
	public const string pin = "pin";
	/// <summary>
	/// The value contains a space that the identifier lacks, so code matching by text has to use
	/// this constant rather than the identifier spelled out.
	/// </summary>
	public const string Goldframe = "Gold frame";
	public const string Name = "Name";
	public const string ItemIconSmall_3 = "ItemIconSmall_3";
	public const string Frame = "Frame";
	public const string New = "New";
	public const string Check = "Check";
	public const string Text = "Text";
	public const string Equip = "Equip";
	public const string Text2 = "Text2";
	public const string paper_4 = "paper_4";
	public const string ItemIconSmall_4 = "ItemIconSmall_4";
	public const string paper_5 = "paper_5";
	public const string ItemIconSmall_5 = "ItemIconSmall_5";
	public const string paper_6 = "paper_6";
	public const string ItemIconSmall_6 = "ItemIconSmall_6";
	public const string paper_7 = "paper_7";
	public const string ItemIconSmall_7 = "ItemIconSmall_7";
	public const string paper_8 = "paper_8";
	public const string ItemIconSmall_8 = "ItemIconSmall_8";
	public const string paper_9 = "paper_9";
	public const string ItemIconSmall_9 = "ItemIconSmall_9";
	public const string paper_10 = "paper_10";
	public const string ItemIconSmall_10 = "ItemIconSmall_10";
	public const string paper_11 = "paper_11";
	public const string ItemIconSmall_11 = "ItemIconSmall_11";
	public const string paper_12 = "paper_12";
	public const string ItemIconSmall_12 = "ItemIconSmall_12";
	public const string paper_1 = "paper_1";
	public const string Colorfulframe = "Colorful frame";
	public const string ItemIconSmall_1 = "ItemIconSmall_1";
	public const string paper_2 = "paper_2";
	public const string ItemIconSmall_2 = "ItemIconSmall_2";
	public const string btncontainer = "btncontainer";
	public const string btn1 = "btn1";
	public const string btn2 = "btn2";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
	public const string LabelCustom = "LabelCustom";

	/// <summary>
	/// Formats one value after "paper_": 3 gives "paper_3", and paper_1 to paper_12 are declared.
	/// </summary>
	public static string Get_paper_X(object arg0)
	{
		return string.Format("paper_{0}", arg0);
	}

	public static string Get_ItemIconSmall_X(object arg0)
	{
		return string.Format("ItemIconSmall_{0}", arg0);
	}

	/// <summary>
	/// Joins both values after "paper_": (1, 2) gives "paper_12", the same as Get_paper_X(12).
	/// </summary>
	public static string Get_paper_XX(object arg0, object arg1)
	{
		return string.Format("paper_{0}{1}", arg0, arg1);
	}

	/// <summary>
	/// (1, 0) gives "ItemIconSmall_10", the same as Get_ItemIconSmall_X(10).
	/// </summary>
	public static string Get_ItemIconSmall_XX(object arg0, object arg1)
	{
		return string.Format("ItemIconSmall_{0}{1}", arg0, arg1);
	}
};
