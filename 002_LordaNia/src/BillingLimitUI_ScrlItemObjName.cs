/// <summary>
/// A single constant, Label, whose string value is its own identifier.
/// </summary>
public static class BillingLimitUI_ScrlItemObjName
{
	public const string Label = "Label";	// Label
}
