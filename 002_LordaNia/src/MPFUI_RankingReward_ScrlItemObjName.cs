/// <summary>
/// Names of child objects on one row of the MPF reward list; the item labels run from 1 to 3, as
/// on the quest ranking reward list.
/// </summary>
public static class MPFUI_RankingReward_ScrlItemObjName
{
	public const string RankRangeLabel = "RankRangeLabel";
	public const string RankRangeSp = "RankRangeSp";
	public const string ItemLabel1 = "ItemLabel1";
	public const string ItemLabel2 = "ItemLabel2";
	public const string ItemLabel3 = "ItemLabel3";
}
