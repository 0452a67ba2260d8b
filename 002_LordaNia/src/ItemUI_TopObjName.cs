/// <summary>
/// Holds string constants for five numbered ItemButton names and their labels, with a helper that
/// appends an index to "ItemButton": 3 gives "ItemButton3".
/// </summary>
public static class ItemUI_TopObjName
{
	public const string Item = "Item";
	public const string ItemButton1 = "ItemButton1";
	public const string ItemLabel = "ItemLabel";
	public const string Magicbook = "Magicbook";
	public const string ItemButton2 = "ItemButton2";
	/// <summary>
	/// SpecialItems, EvolutionItems and EvolutionItems2 hold text with a space that their
	/// identifiers lack.
	/// </summary>
	public const string SpecialItems = "Special Items";
	public const string ItemButton3 = "ItemButton3";
	public const string EvolutionItems = "Evolution Items";
	public const string ItemButton4 = "ItemButton4";
	public const string Sale = "Sale";
	public const string ItemButton5 = "ItemButton5";
	public const string EvolutionItems2 = "Evolution Items2";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
	public const string LabelCustom = "LabelCustom";

	public static string Get_ItemButtonX(object arg0)
	{
		return string.Format("ItemButton{0}", arg0);
	}
};
