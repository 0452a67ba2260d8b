/// <summary>
/// Holds string constants, each value equal to its identifier, including two numbered UnitDataItem
/// entries, plus a helper that appends an index to "UnitDataItem". UnitDataItem0 and UnitDataItem1
/// are what the helper returns for 0 and 1.
/// </summary>
public static class MPFResultUI_RankUpObjName
{
	public const string RankUpLwf = "RankUpLwf";
	public const string BackgroundBlack = "BackgroundBlack";
	public const string Base = "Base";
	public const string UnitDataItemGroup = "UnitDataItemGroup";
	public const string UnitDataItem0 = "UnitDataItem0";
	public const string PlayerNameLabel = "PlayerNameLabel";
	public const string PlayerNameSprite = "PlayerNameSprite";
	public const string PlayerLvLabel = "PlayerLvLabel";
	public const string PlayerLvSprite = "PlayerLvSprite";
	public const string Lv = "Lv";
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
	public const string Point = "Point";
	public const string Rank = "Rank";
	public const string PlayerFrame = "PlayerFrame";
	public const string UpArrow = "UpArrow";
	public const string UnitDataItem1 = "UnitDataItem1";
	public const string DownArrow = "DownArrow";

	/// <summary>
	/// Any value is formatted without checks, so 2 gives "UnitDataItem2", a name declared in
	/// MPFResultUI_ScoreObjName but not in this class.
	/// </summary>
	public static string Get_UnitDataItemX(object arg0)
	{
		return string.Format("UnitDataItem{0}", arg0);
	}
};
