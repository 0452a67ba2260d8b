/// <summary>
/// Names of the data transfer sub-menu's objects.
/// </summary>
public static class SubMenuDataUIObjName
{
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
	public const string LabelCustom = "LabelCustom";
	public const string DataBg = "DataBg";
	public const string OkButton = "OkButton";
}
