/// <summary>
/// Names of child objects on one row of the MPF ranking list.
/// </summary>
public static class MPFUI_RankingList_ScrlItemObjName
{
	/// <summary>
	/// Each string equals its constant's name; a lookup through one of these finds nothing once the
	/// matching child in the row is renamed, so rename both together.
	/// </summary>
	public const string PlayerFrame = "PlayerFrame";
	public const string PlayerNameLabel = "PlayerNameLabel";
	public const string PlayerNameSprite = "PlayerNameSprite";
	public const string PlayerLvLabel = "PlayerLvLabel";
	public const string PlayerLvSprite = "PlayerLvSprite";
	public const string CharaIconSmall = "CharaIconSmall";
	public const string Lv = "Lv";
	public const string Frame = "Frame";
	public const string Check = "Check";
	public const string New = "New";
	public const string Text = "Text";
	public const string Lock = "Lock";
	public const string Text2 = "Text2";
	public const string Bg = "Bg";
	/// <summary>
	/// Rare and Rare2, like Text and Text2, name different children and must stay distinct within
	/// the row.
	/// </summary>
	public const string Rare = "Rare";
	public const string Rare2 = "Rare2";
	public const string Equip = "Equip";
	public const string RareStar = "RareStar";
	public const string Rank = "Rank";
	public const string Point = "Point";
}
