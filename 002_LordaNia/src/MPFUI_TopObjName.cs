/// <summary>
/// Holds string constants, each equal to its identifier, plus a helper that appends an index to
/// "MagicPoint_". Six numbered names, MagicPoint_0 to MagicPoint_5, are the values the helper gives
/// for 0 to 5, so a count from 0 up to 5 can pick each name in a loop. Many other names, such as
/// CharaIconSmall, Frame and RareStar, carry the same text as in sibling classes.
/// </summary>
public static class MPFUI_TopObjName
{
	public const string MainRoot = "MainRoot";
	public const string MyRank = "MyRank";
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
	public const string Top = "Top";
	public const string Window = "Window";
	public const string NameLabel = "NameLabel";
	public const string PeriodLabel = "PeriodLabel";
	public const string MenuItemTop = "MenuItemTop";
	public const string RankingBtn = "RankingBtn";
	public const string RewardBtn = "RewardBtn";
	public const string RaidBossHpBar = "RaidBossHpBar";
	public const string RaidTimeLabel = "RaidTimeLabel";
	public const string RaidTimeNumLabel = "RaidTimeNumLabel";
	public const string BattleObj = "BattleObj";
	public const string BattleBtn = "BattleBtn";
	public const string LabelCustom = "LabelCustom";
	public const string MagicPointLabel = "MagicPointLabel";
	/// <summary>
	/// The underscore belongs to the prefix; "MagicPoint" followed by 0 without it would be
	/// "MagicPoint0", which is not declared.
	/// </summary>
	public const string MagicPoint_0 = "MagicPoint_0";
	public const string MagicPoint_1 = "MagicPoint_1";
	public const string MagicPoint_2 = "MagicPoint_2";
	public const string MagicPoint_3 = "MagicPoint_3";
	public const string MagicPoint_4 = "MagicPoint_4";
	public const string MagicPoint_5 = "MagicPoint_5";
	public const string MagicPointNumLabel = "MagicPointNumLabel";
	public const string Sprite = "Sprite";
	public const string RecoveryTime = "RecoveryTime";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";

	/// <summary>
	/// No range is checked: 6 gives "MagicPoint_6", which no constant here holds.
	/// </summary>
	public static string Get_MagicPoint_X(object arg0)
	{
		return string.Format("MagicPoint_{0}", arg0);
	}
};
