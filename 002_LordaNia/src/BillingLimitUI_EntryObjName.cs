/// <summary>
/// String constants equal to their identifiers, holding two embedded name lists and two scroll-view
/// roots. Because identifiers must be unique in a class, each name the year and month groups share
/// is declared only once.
/// </summary>
public static class BillingLimitUI_EntryObjName
{
	public const string EntryButton = "EntryButton";	// EntryButton
	public const string LabelCustom = "LabelCustom";	// LabelCustom
	public const string Labels = "Labels";	// Labels
	public const string BillingAttentionLabel = "BillingAttentionLabel";	// BillingAttentionLabel
	public const string BillingBornLabel = "BillingBornLabel";	// BillingBornLabel
	/// <summary>
	/// The next five repeat BillingLimitUI_AgeObjName value for value.
	/// </summary>
	public const string BillingLimitUI_Age = "BillingLimitUI_Age";	// BillingLimitUI_Age
	public const string AgeUnder16 = "AgeUnder16";	// AgeUnder16
	public const string AgeLabel = "AgeLabel";	// AgeLabel
	public const string LimitLabel = "LimitLabel";	// LimitLabel
	public const string Age16to19 = "Age16to19";	// Age16to19
	public const string AgeOver20 = "AgeOver20";	// AgeOver20
	/// <summary>
	/// After this root come its own constants from LabelYear to OpenButton; ScrollPanelBase,
	/// ScrollView and Grid among them are not repeated for the month root.
	/// </summary>
	public const string RootBillingLimitScrollViewYear = "RootBillingLimitScrollViewYear";	// RootBillingLimitScrollViewYear
	public const string LabelYear = "LabelYear";	// LabelYear
	public const string ScrollPanelBase = "ScrollPanelBase";	// ScrollPanelBase
	public const string eventListener = "eventListener";	// eventListener
	public const string ScrollView = "ScrollView";	// ScrollView
	public const string Grid = "Grid";	// Grid
	public const string SelectLabel = "SelectLabel";	// SelectLabel
	public const string OpenButton = "OpenButton";	// OpenButton
	/// <summary>
	/// Only LabelMonth follows the month root before the window names resume.
	/// </summary>
	public const string RootBillingLimitScrollViewMonth = "RootBillingLimitScrollViewMonth";	// RootBillingLimitScrollViewMonth
	public const string LabelMonth = "LabelMonth";	// LabelMonth
	/// <summary>
	/// Button_Close and WindowBase repeat BillingLimitUI_WindowObjName; here Base comes before
	/// Base2, the reverse of BillingLimitUI_BuyErrorObjName.
	/// </summary>
	public const string BillingLimitUI_Window = "BillingLimitUI_Window";	// BillingLimitUI_Window
	public const string Button_Close = "Button_Close";	// Button_Close
	public const string WindowBase = "WindowBase";	// WindowBase
	public const string Base = "Base";	// Base
	public const string Base2 = "Base2";	// Base2
}
