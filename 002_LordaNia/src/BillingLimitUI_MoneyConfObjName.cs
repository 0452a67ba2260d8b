/// <summary>
/// String constants equal to their identifiers. Unlike the other billing lists, it opens with Base
/// and carries all three label names: BillingAttentionLabel, BillingMoneyLabel and
/// BillingBornLabel.
/// </summary>
public static class BillingLimitUI_MoneyConfObjName
{
	public const string Base = "Base";	// Base
	public const string Labels = "Labels";	// Labels
	public const string BillingAttentionLabel = "BillingAttentionLabel";	// BillingAttentionLabel
	public const string BillingMoneyLabel = "BillingMoneyLabel";	// BillingMoneyLabel
	public const string BillingBornLabel = "BillingBornLabel";	// BillingBornLabel
	/// <summary>
	/// The five constants after this one are BillingLimitUI_AgeObjName's, in its order.
	/// </summary>
	public const string BillingLimitUI_Age = "BillingLimitUI_Age";	// BillingLimitUI_Age
	public const string AgeUnder16 = "AgeUnder16";	// AgeUnder16
	public const string AgeLabel = "AgeLabel";	// AgeLabel
	public const string LimitLabel = "LimitLabel";	// LimitLabel
	public const string Age16to19 = "Age16to19";	// Age16to19
	public const string AgeOver20 = "AgeOver20";	// AgeOver20
	/// <summary>
	/// Button_Close and WindowBase repeat BillingLimitUI_WindowObjName; Base2 then closes the list.
	/// </summary>
	public const string BillingLimitUI_Window = "BillingLimitUI_Window";	// BillingLimitUI_Window
	public const string Button_Close = "Button_Close";	// Button_Close
	public const string WindowBase = "WindowBase";	// WindowBase
	public const string Base2 = "Base2";	// Base2
}
