/// <summary>
/// Fixed names as string constants, each text equal to its identifier. MessageLabel and
/// MessageLabel2 are distinct values, as are Base and Base_2, so a caller that wants the second of
/// a pair must use the suffixed constant.
/// </summary>
public static class SubMenuPlayerInfoUI_BillingPointWindowObjName
{
	public const string MenuItem = "MenuItem";
	public const string Window = "Window";
	public const string TitleLabel = "TitleLabel";
	public const string Base = "Base";
	public const string PaidCoinsLabel = "PaidCoinsLabel";
	public const string CoinsNumLabel = "CoinsNumLabel";
	public const string FreeCoinsLabel = "FreeCoinsLabel";
	public const string TotalCoinsLabel = "TotalCoinsLabel";
	public const string MessageLabel = "MessageLabel";
	public const string MessageLabel2 = "MessageLabel2";
	public const string Base_2 = "Base_2";
	public const string OkBtn = "OkBtn";
	public const string LabelCustom = "LabelCustom";
	public const string Line = "Line";
}
