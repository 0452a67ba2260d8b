/// <summary>
/// String constants, each equal to its identifier. All nine also appear, in the same order and with
/// the same values, at the start of UnitUI_StrengthSelectObjName.
/// </summary>
public static class UnitUI_SellSelectObjName
{
	public const string Base = "Base";
	public const string Money = "Money";
	public const string MoneyStr = "MoneyStr";
	public const string MoneyNum = "MoneyNum";
	public const string BtnOK = "BtnOK";
	public const string Label = "Label";
	public const string Select = "Select";
	public const string SelectStr = "SelectStr";
	public const string SelectNum = "SelectNum";
}
