/// <summary>
/// String constants, each equal to its identifier. PlayerIdObject and PlayerIdLabel carry the same
/// texts as the constants of those names in SubMenuPlayerInfoUIObjName.
/// </summary>
public static class TitleUI_TopObjName
{
	public const string title_panel = "title_panel";
	public const string title_bg_sprite = "title_bg_sprite";
	public const string crilogo_texture = "crilogo_texture";
	public const string TOUCH_SCREEN = "TOUCH_SCREEN";
	public const string InfoBtn = "InfoBtn";
	public const string Icon = "Icon";
	public const string FileRepairBtn = "FileRepairBtn";
	public const string DataBtn = "DataBtn";
	public const string PlayerIdObject = "PlayerIdObject";
	public const string PlayerIdLabel = "PlayerIdLabel";
}
