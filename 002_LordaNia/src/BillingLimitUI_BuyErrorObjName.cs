/// <summary>
/// String constants, each equal to its identifier, that embed two smaller name lists in full, each
/// right after the constant that names it.
/// </summary>
public static class BillingLimitUI_BuyErrorObjName
{
	public const string BillingLimitDetailButton = "BillingLimitDetailButton";	// BillingLimitDetailButton
	public const string LabelCustom = "LabelCustom";	// LabelCustom
	public const string Labels = "Labels";	// Labels
	public const string BillingAttentionLabel = "BillingAttentionLabel";	// BillingAttentionLabel
	public const string BillingMoneyLabel = "BillingMoneyLabel";	// BillingMoneyLabel
	/// <summary>
	/// The five constants after BillingLimitUI_Age copy BillingLimitUI_AgeObjName exactly, in the
	/// same order.
	/// </summary>
	public const string BillingLimitUI_Age = "BillingLimitUI_Age";	// BillingLimitUI_Age
	public const string AgeUnder16 = "AgeUnder16";	// AgeUnder16
	public const string AgeLabel = "AgeLabel";	// AgeLabel
	public const string LimitLabel = "LimitLabel";	// LimitLabel
	public const string Age16to19 = "Age16to19";	// Age16to19
	public const string AgeOver20 = "AgeOver20";	// AgeOver20
	/// <summary>
	/// Button_Close and WindowBase after this copy BillingLimitUI_WindowObjName, and Base2 then
	/// Base follow them here.
	/// </summary>
	public const string BillingLimitUI_Window = "BillingLimitUI_Window";	// BillingLimitUI_Window
	public const string Button_Close = "Button_Close";	// Button_Close
	public const string WindowBase = "WindowBase";	// WindowBase
	public const string Base2 = "Base2";	// Base2
	public const string Base = "Base";	// Base
}
