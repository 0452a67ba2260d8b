/// <summary>
/// Fixed names as string constants, each text exactly its identifier and mostly lower case with
/// underscores. Title and Base break that style but hold the same values as in other name classes.
/// </summary>
public static class TitleUI_InviteObjName
{
	public const string invite_information_label = "invite_information_label";
	public const string invite_input_bg_sprite = "invite_input_bg_sprite";
	public const string invite_input_label_bmpfont = "invite_input_label_bmpfont";
	public const string invite_button_sprite = "invite_button_sprite";
	public const string invite_button_label = "invite_button_label";
	public const string Title = "Title";
	public const string Base = "Base";
	public const string invite_coution_label = "invite_coution_label";
	public const string invite_title_label = "invite_title_label";
}
