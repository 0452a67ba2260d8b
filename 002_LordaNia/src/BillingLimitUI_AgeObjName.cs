/// <summary>
/// Five string constants, each equal to its identifier; the other billing name lists repeat all
/// five in the same order.
/// </summary>
public static class BillingLimitUI_AgeObjName
{
	public const string AgeUnder16 = "AgeUnder16";	// AgeUnder16
	public const string AgeLabel = "AgeLabel";	// AgeLabel
	public const string LimitLabel = "LimitLabel";	// LimitLabel
	public const string Age16to19 = "Age16to19";	// Age16to19
	public const string AgeOver20 = "AgeOver20";	// AgeOver20
}
