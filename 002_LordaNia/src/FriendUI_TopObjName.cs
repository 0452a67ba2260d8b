/// <summary>
/// String constants, each equal to its identifier. NotifyNumber, Label and Sprite recur with the
/// same values in AchievementUI_TopObjName, as do PageTitle, BackBtn and LabelCustom.
/// </summary>
public static class FriendUI_TopObjName
{
	public const string TopMenuItem = "TopMenuItem";	// TopMenuItem
	public const string ItemFriendList = "ItemFriendList";	// ItemFriendList
	public const string ItemLabel = "ItemLabel";	// ItemLabel
	public const string List = "List";	// List
	public const string ItemFrendRequest = "ItemFrendRequest";	// ItemFrendRequest
	public const string Application = "Application";	// Application
	public const string NotifyNumber = "NotifyNumber";	// NotifyNumber
	public const string Label = "Label";	// Label
	public const string Sprite = "Sprite";	// Sprite
	public const string ItemFriendSerch = "ItemFriendSerch";	// ItemFriendSerch
	public const string Search = "Search";	// Search
	public const string PageTitle = "PageTitle";	// PageTitle
	public const string BackBtn = "BackBtn";	// BackBtn
	public const string LabelCustom = "LabelCustom";	// LabelCustom
}
