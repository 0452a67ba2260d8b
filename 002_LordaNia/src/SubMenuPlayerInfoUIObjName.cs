/// <summary>
/// Supplies fixed names as string constants whose text always equals the identifier. Some entries
/// differ only by a suffix, such as Base, Base_ID, Base_Lv and Base_Name, or Rare and Rare2, so
/// each is a separate string and a caller must pick the exact one. The group from CharaIcon to
/// RareStar repeats, with the same values, in TutorialUI_CharaSelectItemObjName and
/// UnitUI_StrengthResultObjName. Const values are compiled into the code that reads them, so an
/// edit needs that code rebuilt.
/// </summary>
public static class SubMenuPlayerInfoUIObjName
{
	public const string MenuItem = "MenuItem";
	public const string PlayerIdObject = "PlayerIdObject";
	public const string PlayerIdLabel = "PlayerIdLabel";
	public const string PlayerLvObject = "PlayerLvObject";
	public const string PlayerLvLabel = "PlayerLvLabel";
	public const string NameObject = "NameObject";
	public const string NameLabel = "NameLabel";
	public const string Name = "Name";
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
	public const string CharaPaper = "CharaPaper";
	public const string NameChangeBtn = "NameChangeBtn";
	public const string LabelCustom = "LabelCustom";
	public const string Window = "Window";
	public const string Base = "Base";
	public const string Base_ID = "Base_ID";
	public const string Base_Lv = "Base_Lv";
	public const string Base_Name = "Base_Name";
	public const string BillingPointCheckBtn = "BillingPointCheckBtn";
	public const string StarInfoObject = "StarInfoObject";
	public const string StarNumLabel = "StarNumLabel";
	public const string StarLabel = "StarLabel";
	public const string Sprite = "Sprite";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
}
