/// <summary>
/// Holds flat string constants, each equal to its identifier. Because the list is flat, it records
/// no nesting, so a name such as Window or Frame says nothing about which parent it sits under.
/// </summary>
public static class BattleResultUI_FrendRequestObjName
{
	public const string PopupObject = "PopupObject";	// PopupObject
	public const string FriendWindow = "FriendWindow";	// FriendWindow
	public const string Window = "Window";	// Window
	/// <summary>
	/// UnitAtkTitle, UnitHpTitle, UnitLeaderSkillTitle and UnitSpTitle each pair with a constant of
	/// the same stem: UnitAtk, UnitHp, UnitLeaderSkill and UnitSp.
	/// </summary>
	public const string UnitAtkTitle = "UnitAtkTitle";	// UnitAtkTitle
	public const string UnitHpTitle = "UnitHpTitle";	// UnitHpTitle
	public const string UnitLeaderSkill = "UnitLeaderSkill";	// UnitLeaderSkill
	public const string UnitSp = "UnitSp";	// UnitSp
	public const string UnitLeaderSkillTitle = "UnitLeaderSkillTitle";	// UnitLeaderSkillTitle
	public const string UnitAtk = "UnitAtk";	// UnitAtk
	public const string UnitHp = "UnitHp";	// UnitHp
	public const string UnitName = "UnitName";	// UnitName
	public const string PlayerLv = "PlayerLv";	// PlayerLv
	public const string PlayerNameLabel = "PlayerNameLabel";	// PlayerNameLabel
	public const string UnitSpTitle = "UnitSpTitle";	// UnitSpTitle
	/// <summary>
	/// CharaIcon is followed by CharaIconObjName's eight names in the same order, plus RareStar,
	/// which CharaIconObjName lacks.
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
	/// <summary>
	/// NoRequestBtn and RequestBtn each have a matching label constant right after them,
	/// NoRequestLabel and RequestLabel.
	/// </summary>
	public const string NoRequestBtn = "NoRequestBtn";	// NoRequestBtn
	public const string NoRequestLabel = "NoRequestLabel";	// NoRequestLabel
	public const string RequestBtn = "RequestBtn";	// RequestBtn
	public const string RequestLabel = "RequestLabel";	// RequestLabel
	public const string TopLabel = "TopLabel";	// TopLabel
}
