/// <summary>
/// Holds string constants whose values equal their identifiers, plus one helper that builds a
/// numbered "Base" name; Get_BaseX appends its argument's text to "Base", so it yields the same
/// strings as Base2 and Base3 from an index.
/// </summary>
public static class BillingLimitUI_EntryConObjName
{
	/// <summary>
	/// As const fields, these values are compiled into every caller, so a change here takes effect
	/// only where callers are rebuilt.
	/// </summary>
	public const string EntryConButton = "EntryConButton";
	public const string LabelCustom = "LabelCustom";
	public const string EntryModfButton = "EntryModfButton";
	public const string Labels = "Labels";
	public const string BillingAttentionLabel = "BillingAttentionLabel";
	public const string BornLabels = "BornLabels";
	public const string BillingBornLabel = "BillingBornLabel";
	public const string BillingLimitUI_Age = "BillingLimitUI_Age";
	public const string AgeUnder16 = "AgeUnder16";
	public const string AgeLabel = "AgeLabel";
	public const string LimitLabel = "LimitLabel";
	public const string Age16to19 = "Age16to19";
	public const string AgeOver20 = "AgeOver20";
	public const string BillingLimitUI_Window = "BillingLimitUI_Window";
	public const string Button_Close = "Button_Close";
	public const string WindowBase = "WindowBase";
	public const string Base = "Base";
	public const string Base2 = "Base2";
	public const string Base3 = "Base3";

	/// <summary>
	/// Formats the argument straight after "Base": 3 gives "Base3", and null formats as empty text
	/// and gives "Base", the value of Base.
	/// </summary>
	public static string Get_BaseX(object arg0)
	{
		return string.Format("Base{0}", arg0);
	}
};
