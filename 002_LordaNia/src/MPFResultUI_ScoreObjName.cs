/// <summary>
/// Holds string constants, each equal to its identifier, for score groups and four numbered unit
/// entries, with a helper that appends an index to "UnitDataItem". It shares the UnitDataItem
/// prefix with MPFResultUI_RankUpObjName, but here the numbered constants run from 0 to 3.
/// </summary>
public static class MPFResultUI_ScoreObjName
{
	public const string Base = "Base";
	public const string TotalScoreItemGroup = "TotalScoreItemGroup";
	public const string TotalScore = "TotalScore";
	public const string TotalScoreGround = "TotalScoreGround";
	public const string TotalScoreTitle = "TotalScoreTitle";
	public const string HiScorePos = "HiScorePos";
	public const string HiScoreItemGroup = "HiScoreItemGroup";
	public const string HiScore = "HiScore";
	public const string HiScoreGround = "HiScoreGround";
	public const string HiScoreTitle = "HiScoreTitle";
	public const string OkBtn = "OkBtn";
	public const string OkLabel = "OkLabel";
	public const string UnitDataItemGroup = "UnitDataItemGroup";
	/// <summary>
	/// UnitDataItem0 to UnitDataItem3 equal what Get_UnitDataItemX returns for 0 to 3.
	/// </summary>
	public const string UnitDataItem0 = "UnitDataItem0";
	public const string MPFResultUI_UnitDataItem = "MPFResultUI_UnitDataItem";
	public const string BackSprite = "BackSprite";
	public const string UnitData = "UnitData";
	public const string UnitName = "UnitName";
	public const string AtkPtLabel = "AtkPtLabel";
	public const string AtkPtNumLabel = "AtkPtNumLabel";
	public const string UnitPict = "UnitPict";
	public const string CharaIcon = "CharaIcon";
	public const string Frame = "Frame";
	public const string New = "New";
	public const string Text = "Text";
	public const string Lock = "Lock";
	public const string Rare = "Rare";
	public const string Bg = "Bg";
	public const string Rare2 = "Rare2";
	public const string Equip = "Equip";
	public const string RareStar = "RareStar";
	public const string UnitDataItem1 = "UnitDataItem1";
	public const string UnitDataItem2 = "UnitDataItem2";
	public const string UnitDataItem3 = "UnitDataItem3";

	/// <summary>
	/// Formats the argument after "UnitDataItem": 3 gives "UnitDataItem3", and an index of 4 or
	/// more gives a name no constant here holds.
	/// </summary>
	public static string Get_UnitDataItemX(object arg0)
	{
		return string.Format("UnitDataItem{0}", arg0);
	}
};
