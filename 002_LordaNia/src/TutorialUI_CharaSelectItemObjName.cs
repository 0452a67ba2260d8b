/// <summary>
/// String constants, each equal to its identifier. Atk and Hp each have a Label entry and a
/// NumLabel entry. The group from CharaIcon to RareStar repeats with the same texts in
/// SubMenuPlayerInfoUIObjName and UnitUI_StrengthResultObjName.
/// </summary>
public static class TutorialUI_CharaSelectItemObjName
{
	public const string CharaNameLabel = "CharaNameLabel";
	public const string CharaAtkLabel = "CharaAtkLabel";
	public const string CharaHpLabel = "CharaHpLabel";
	public const string CharaHpNumLabel = "CharaHpNumLabel";
	public const string CharaAtkNumLabel = "CharaAtkNumLabel";
	public const string OkBtn = "OkBtn";
	public const string LabelCustom = "LabelCustom";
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
	public const string Window = "Window";
}
