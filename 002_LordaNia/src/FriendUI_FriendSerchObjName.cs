/// <summary>
/// String constants, each equal to its identifier. The list begins like FriendUI_FriendListObjName
/// but without FriendNumBase and FriendNum, then adds the menu and search names.
/// </summary>
public static class FriendUI_FriendSerchObjName
{
	public const string Scroll = "Scroll";	// Scroll
	public const string ScrollPanelBase = "ScrollPanelBase";	// ScrollPanelBase
	public const string ScrollBar = "ScrollBar";	// ScrollBar
	public const string ScrollBarForeground = "ScrollBarForeground";	// ScrollBarForeground
	public const string ScrollView = "ScrollView";	// ScrollView
	public const string Grid = "Grid";	// Grid
	public const string PageTitle = "PageTitle";	// PageTitle
	public const string BackBtn = "BackBtn";	// BackBtn
	public const string LabelCustom = "LabelCustom";	// LabelCustom
	public const string MenuItem = "MenuItem";	// MenuItem
	public const string MenuBtnObj = "MenuBtnObj";	// MenuBtnObj
	/// <summary>
	/// RecommendBtn, IdBtn and NameBtn are three separate constants with distinct values; none is
	/// built from MenuBtnObj.
	/// </summary>
	public const string RecommendBtn = "RecommendBtn";	// RecommendBtn
	public const string IdBtn = "IdBtn";	// IdBtn
	public const string NameBtn = "NameBtn";	// NameBtn
	public const string SerchMenu = "SerchMenu";	// SerchMenu
	public const string SerchMenuLabel = "SerchMenuLabel";	// SerchMenuLabel
	public const string Input = "Input";	// Input
	public const string SerchBtn = "SerchBtn";	// SerchBtn
	public const string Window = "Window";	// Window
	public const string Base = "Base";	// Base
}
