/// <summary>
/// Repeats the nine constants of UnitUI_SellSelectObjName with equal values, then adds Exp, ExpStr,
/// ExpNum and SpDesc, each text again equal to its identifier.
/// </summary>
public static class UnitUI_StrengthSelectObjName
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
	public const string Exp = "Exp";
	public const string ExpStr = "ExpStr";
	public const string ExpNum = "ExpNum";
	public const string SpDesc = "SpDesc";
}
