/// <summary>
/// String constants, each equal to its identifier. Most are lower_snake, while MenuBg, Base and
/// Title use PascalCase forms shared with other lists. Ordinal comparison, the C# default for
/// strings, treats window and Window as different values.
/// </summary>
public static class CreatePlayerUIObjName
{
	public const string create_player_panel = "create_player_panel";	// create_player_panel
	public const string caption_label = "caption_label";	// caption_label
	public const string ok_button_sprite = "ok_button_sprite";	// ok_button_sprite
	public const string ok_button_label = "ok_button_label";	// ok_button_label
	public const string playername_input = "playername_input";	// playername_input
	public const string playername_label = "playername_label";	// playername_label
	public const string MenuBg = "MenuBg";	// MenuBg
	public const string name_max_value_label = "name_max_value_label";	// name_max_value_label
	public const string window = "window";	// window
	public const string Base = "Base";	// Base
	public const string Title = "Title";	// Title
	public const string title_label = "title_label";	// title_label
}
