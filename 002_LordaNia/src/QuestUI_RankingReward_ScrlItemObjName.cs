/// <summary>
/// Holds string constants, each equal to its identifier, and a helper that appends an index to
/// "ItemLabel", so 1 to 3 give ItemLabel1 to ItemLabel3.
/// </summary>
public static class QuestUI_RankingReward_ScrlItemObjName
{
	public const string RankRangeLabel = "RankRangeLabel";
	public const string RankRangeSp = "RankRangeSp";
	public const string ItemLabel1 = "ItemLabel1";
	public const string ItemSp = "ItemSp";
	public const string ItemLabel2 = "ItemLabel2";
	public const string ItemLabel3 = "ItemLabel3";

	public static string Get_ItemLabelX(object arg0)
	{
		return string.Format("ItemLabel{0}", arg0);
	}
};
