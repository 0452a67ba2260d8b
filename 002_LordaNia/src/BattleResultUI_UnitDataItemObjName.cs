/// <summary>
/// String constants, each equal to its identifier, in one flat list that records no nesting between
/// them.
/// </summary>
public static class BattleResultUI_UnitDataItemObjName
{
	public const string BackSprite = "BackSprite";	// BackSprite
	public const string UnitData = "UnitData";	// UnitData
	public const string ExpGauge = "ExpGauge";	// ExpGauge
	public const string ExpSlider = "ExpSlider";	// ExpSlider
	public const string GaugeBar = "GaugeBar";	// GaugeBar
	public const string LevelUp = "LevelUp";	// LevelUp
	public const string UnitName = "UnitName";	// UnitName
	/// <summary>
	/// LevelLabel and LevelNumLabel also appear, with the same values, in
	/// BattleResultUI_UserLevelupObjName.
	/// </summary>
	public const string LevelLabel = "LevelLabel";	// LevelLabel
	public const string LevelNumLabel = "LevelNumLabel";	// LevelNumLabel
	public const string NeedExpNumLabel = "NeedExpNumLabel";	// NeedExpNumLabel
	public const string NeedExpLabel = "NeedExpLabel";	// NeedExpLabel
	public const string UnitPict = "UnitPict";	// UnitPict
	/// <summary>
	/// CharaIcon is followed by CharaIconObjName's eight names in order plus RareStar, the same run
	/// that BattleResultUI_FrendRequestObjName has after its own CharaIcon.
	/// </summary>
	public const string CharaIcon = "CharaIcon";	// CharaIcon
	public const string Frame = "Frame";	// Frame
	public const string New = "New";	// New
	public const string Text = "Text";	// Text
	public const string Lock = "Lock";	// Lock
	public const string Rare = "Rare";	// Rare
	public const string Bg = "Bg";	// Bg
	public const string Rare2 = "Rare2";	// Rare2
	public const string Equip = "Equip";	// Equip
	public const string RareStar = "RareStar";	// RareStar
}
