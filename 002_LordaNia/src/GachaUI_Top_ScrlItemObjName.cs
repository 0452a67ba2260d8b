/// <summary>
/// Holds string constants for one-, two- and three-button groups, each equal to its identifier,
/// plus helpers that append an index to a button prefix. With an index the helpers give numbered
/// names such as "TwoButton2". With null the index formats as empty text, and the result equals the
/// plain group name, such as TwoButton.
/// </summary>
public static class GachaUI_Top_ScrlItemObjName
{
	public const string OneButton = "OneButton";
	public const string OneButton1 = "OneButton1";
	/// <summary>
	/// The "_labelcustom" names are not produced by any helper here and are reached only through
	/// the constants.
	/// </summary>
	public const string OneButton1_labelcustom = "OneButton1_labelcustom";
	public const string TwoButton = "TwoButton";
	public const string TwoButton1 = "TwoButton1";
	public const string TwoButton1_labelcustom = "TwoButton1_labelcustom";
	public const string TwoButton2 = "TwoButton2";
	public const string TwoButton2_labelcustom = "TwoButton2_labelcustom";
	public const string ThreeButton = "ThreeButton";
	public const string ThreeButton1 = "ThreeButton1";
	public const string ThreeButton1_labelcustom = "ThreeButton1_labelcustom";
	public const string ThreeButton2 = "ThreeButton2";
	public const string ThreeButton2_labelcustom = "ThreeButton2_labelcustom";
	public const string ThreeButton3 = "ThreeButton3";
	public const string ThreeButton3_labelcustom = "ThreeButton3_labelcustom";
	public const string NeedInfomation = "NeedInfomation";
	public const string bg = "bg";
	public const string icon = "icon";
	public const string needlabel = "needlabel";
	public const string amoutlabel = "amoutlabel";
	public const string icon1 = "icon1";
	public const string amoutlabel1 = "amoutlabel1";
	public const string icon2 = "icon2";
	public const string amoutlabel2 = "amoutlabel2";
	public const string icon3 = "icon3";
	public const string amoutlabel3 = "amoutlabel3";

	public static string Get_OneButtonX(object arg0)
	{
		return string.Format("OneButton{0}", arg0);
	}

	public static string Get_TwoButtonX(object arg0)
	{
		return string.Format("TwoButton{0}", arg0);
	}

	/// <summary>
	/// No range is checked: 3 gives "ThreeButton3", while 4 gives "ThreeButton4", which no constant
	/// holds.
	/// </summary>
	public static string Get_ThreeButtonX(object arg0)
	{
		return string.Format("ThreeButton{0}", arg0);
	}
};
