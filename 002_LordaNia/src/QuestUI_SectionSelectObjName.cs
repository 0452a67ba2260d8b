/// <summary>
/// Holds string constants, each equal to its identifier, including five numbered names
/// QuestUI_SectionBtn_1 to QuestUI_SectionBtn_5, and a helper that appends an index to
/// "QuestUI_SectionBtn_".
/// </summary>
public static class QuestUI_SectionSelectObjName
{
	public const string MainRoot = "MainRoot";
	public const string SectionBtnList = "SectionBtnList";
	public const string QuestUI_SectionBtn_3 = "QuestUI_SectionBtn_3";
	public const string LabelCustom = "LabelCustom";
	public const string Next = "Next";
	public const string NotifyNumber = "NotifyNumber";
	public const string Label = "Label";
	public const string Sprite = "Sprite";
	public const string QuestUI_SectionBtn_4 = "QuestUI_SectionBtn_4";
	public const string QuestUI_SectionBtn_5 = "QuestUI_SectionBtn_5";
	public const string QuestUI_SectionBtn_1 = "QuestUI_SectionBtn_1";
	public const string QuestUI_SectionBtn_2 = "QuestUI_SectionBtn_2";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
	public const string Hub = "Hub";

	/// <summary>
	/// 4 gives "QuestUI_SectionBtn_4"; numbering starts at 1, so 0 gives a name not declared here.
	/// </summary>
	public static string Get_QuestUI_SectionBtn_X(object arg0)
	{
		return string.Format("QuestUI_SectionBtn_{0}", arg0);
	}
};
