/// <summary>
/// Holds string constants, each value equal to its identifier, including nine numbered Box names
/// and three LoginDaysCheck names, plus two helpers that append an index to "Box" or
/// "LoginDaysCheck". Box0 to Box8 match Get_BoxX for 0 to 8. LoginDaysCheck0 to LoginDaysCheck2
/// match Get_LoginDaysCheckX for 0 to 2.
/// </summary>
public static class LoginBonusBoxUIObjName
{
	public const string Roginbonus = "Roginbonus";
	public const string LoginBonusBoxWindow = "LoginBonusBoxWindow";
	public const string BoxObj = "BoxObj";
	public const string Box0 = "Box0";
	public const string BoxSprite = "BoxSprite";
	public const string CharaIconSmall = "CharaIconSmall";
	public const string Frame = "Frame";
	public const string Check = "Check";
	public const string New = "New";
	public const string Text = "Text";
	public const string Lock = "Lock";
	public const string Text2 = "Text2";
	public const string Bg = "Bg";
	public const string Rare = "Rare";
	public const string Rare2 = "Rare2";
	public const string Equip = "Equip";
	public const string RareStar = "RareStar";
	public const string ItemIconSmall = "ItemIconSmall";
	public const string SelectCheck = "SelectCheck";
	public const string Box1 = "Box1";
	public const string Box2 = "Box2";
	public const string Box3 = "Box3";
	public const string Box4 = "Box4";
	public const string Box5 = "Box5";
	public const string Box6 = "Box6";
	public const string Box7 = "Box7";
	public const string Box8 = "Box8";
	public const string Board = "Board";
	public const string Chain = "Chain";
	public const string LoginDaysCheck0 = "LoginDaysCheck0";
	public const string LabelCustom = "LabelCustom";
	public const string LoginDaysCheck1 = "LoginDaysCheck1";
	public const string LoginDaysCheck2 = "LoginDaysCheck2";
	public const string ConsecutiveCountLabel = "ConsecutiveCountLabel";
	public const string Paper = "Paper";
	public const string OkBtn = "OkBtn";

	/// <summary>
	/// No range is checked: 9 gives "Box9", which no constant here holds, and null gives "Box".
	/// </summary>
	public static string Get_BoxX(object arg0)
	{
		return string.Format("Box{0}", arg0);
	}

	/// <summary>
	/// Index 2 gives "LoginDaysCheck2", the highest one declared here.
	/// </summary>
	public static string Get_LoginDaysCheckX(object arg0)
	{
		return string.Format("LoginDaysCheck{0}", arg0);
	}
};
