/// <summary>
/// Holds string constants for numbered names, each equal to its own identifier, and helpers that
/// rebuild those names from index values. The one-argument helpers append a single value to a fixed
/// prefix. The two-argument ones write two values back to back, so a two-digit index can be given
/// as separate digits. Both routes reach the same strings: CharaIcon15 comes from
/// Get_CharaIconX(15) or from Get_CharaIconXX(1, 5).
/// </summary>
public static class GachaUI_MultiResultObjName
{
	public const string ResultObj = "ResultObj";
	public const string ResultBaseNone = "ResultBaseNone";
	public const string Grid = "Grid";
	/// <summary>
	/// Ten CharaIconNone names run from 0 to 9, matching what Get_CharaIconNoneX returns for those
	/// indices.
	/// </summary>
	public const string CharaIconNone0 = "CharaIconNone0";
	public const string CharaIconNone1 = "CharaIconNone1";
	public const string CharaIconNone2 = "CharaIconNone2";
	public const string CharaIconNone3 = "CharaIconNone3";
	public const string CharaIconNone4 = "CharaIconNone4";
	public const string CharaIconNone5 = "CharaIconNone5";
	public const string CharaIconNone6 = "CharaIconNone6";
	public const string CharaIconNone7 = "CharaIconNone7";
	public const string CharaIconNone8 = "CharaIconNone8";
	public const string CharaIconNone9 = "CharaIconNone9";
	public const string ResultUnitBase = "ResultUnitBase";
	/// <summary>
	/// CharaIcon0 to CharaIcon19 are declared out of numeric order; nothing here depends on
	/// declaration order.
	/// </summary>
	public const string CharaIcon15 = "CharaIcon15";
	public const string Frame = "Frame";
	public const string New = "New";
	public const string Text = "Text";
	public const string Lock = "Lock";
	public const string Rare = "Rare";
	public const string Bg = "Bg";
	public const string Rare2 = "Rare2";
	public const string Equip = "Equip";
	public const string RareStar = "RareStar";
	public const string CharaIcon0 = "CharaIcon0";
	public const string CharaIcon1 = "CharaIcon1";
	public const string CharaIcon2 = "CharaIcon2";
	public const string CharaIcon3 = "CharaIcon3";
	public const string CharaIcon4 = "CharaIcon4";
	public const string CharaIcon5 = "CharaIcon5";
	public const string CharaIcon6 = "CharaIcon6";
	public const string CharaIcon7 = "CharaIcon7";
	public const string CharaIcon8 = "CharaIcon8";
	public const string CharaIcon9 = "CharaIcon9";
	public const string CharaIcon10 = "CharaIcon10";
	public const string CharaIcon11 = "CharaIcon11";
	public const string CharaIcon12 = "CharaIcon12";
	public const string CharaIcon13 = "CharaIcon13";
	public const string CharaIcon14 = "CharaIcon14";
	public const string CharaIcon19 = "CharaIcon19";
	public const string CharaIcon18 = "CharaIcon18";
	public const string CharaIcon17 = "CharaIcon17";
	public const string CharaIcon16 = "CharaIcon16";
	public const string ResultUnit = "ResultUnit";
	public const string ResultUnitLabel = "ResultUnitLabel";
	public const string OkBtn = "OkBtn";
	public const string OkLabel = "OkLabel";
	public const string ResultUnitPos = "ResultUnitPos";
	/// <summary>
	/// pos0 to pos19 give twenty names, the same range Get_posX covers for 0 to 19.
	/// </summary>
	public const string pos0 = "pos0";
	public const string pos1 = "pos1";
	public const string pos2 = "pos2";
	public const string pos3 = "pos3";
	public const string pos4 = "pos4";
	public const string pos5 = "pos5";
	public const string pos6 = "pos6";
	public const string pos7 = "pos7";
	public const string pos8 = "pos8";
	public const string pos9 = "pos9";
	public const string pos10 = "pos10";
	public const string pos11 = "pos11";
	public const string pos12 = "pos12";
	public const string pos13 = "pos13";
	public const string pos14 = "pos14";
	public const string pos15 = "pos15";
	public const string pos16 = "pos16";
	public const string pos17 = "pos17";
	public const string pos18 = "pos18";
	public const string pos19 = "pos19";

	public static string Get_CharaIconNoneX(object arg0)
	{
		return string.Format("CharaIconNone{0}", arg0);
	}

	/// <summary>
	/// Writes both values with no separator, so (1, 9) gives "CharaIcon19", and (null, 9) gives
	/// "CharaIcon9" because a null argument formats as empty text.
	/// </summary>
	public static string Get_CharaIconXX(object arg0, object arg1)
	{
		return string.Format("CharaIcon{0}{1}", arg0, arg1);
	}

	public static string Get_CharaIconX(object arg0)
	{
		return string.Format("CharaIcon{0}", arg0);
	}

	public static string Get_posX(object arg0)
	{
		return string.Format("pos{0}", arg0);
	}

	/// <summary>
	/// Concatenates two values after "pos": (1, 0) gives "pos10", the same as Get_posX(10). No
	/// range is checked, so (2, 5) yields "pos25", which no constant here holds.
	/// </summary>
	public static string Get_posXX(object arg0, object arg1)
	{
		return string.Format("pos{0}{1}", arg0, arg1);
	}
};
