/// <summary>
/// Two constants, Button_Close and WindowBase, that other billing name lists repeat verbatim.
/// </summary>
public static class BillingLimitUI_WindowObjName
{
	public const string Button_Close = "Button_Close";	// Button_Close
	public const string WindowBase = "WindowBase";	// WindowBase
}
