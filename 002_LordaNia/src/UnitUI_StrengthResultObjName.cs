/// <summary>
/// String constants, each equal to its identifier. Stat entries pair with a Num variant: Cost with
/// CostNum, HP with HPNum and Atk with AtkNum. An experience group of ExpGaugeFrame, ExpGaugeInside
/// and ExpLabel sits next to them. The CharaIcon-to-RareStar group matches the constants of the
/// same names in SubMenuPlayerInfoUIObjName and TutorialUI_CharaSelectItemObjName, and SpTitle,
/// SpName and SpLv form a further set. Changing one copy leaves the matching copies in other
/// classes unchanged.
/// </summary>
public static class UnitUI_StrengthResultObjName
{
	public const string MainRoot = "MainRoot";
	public const string Top = "Top";
	public const string Cost = "Cost";
	public const string CostNum = "CostNum";
	public const string HP = "HP";
	public const string HPNum = "HPNum";
	public const string Name = "Name";
	public const string ExpGaugeFrame = "ExpGaugeFrame";
	public const string ExpGaugeInside = "ExpGaugeInside";
	public const string ExpLabel = "ExpLabel";
	public const string LevelUp = "LevelUp";
	public const string Atk = "Atk";
	public const string AtkNum = "AtkNum";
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
	public const string RsltStr = "RsltStr";
	public const string TopR = "TopR";
	public const string Bottom = "Bottom";
	public const string SpTitle = "SpTitle";
	public const string SpName = "SpName";
	public const string SpLv = "SpLv";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
	public const string LabelCustom = "LabelCustom";
}
