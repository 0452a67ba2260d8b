/// <summary>
/// String constants whose texts equal their lower-case identifiers. The loading_gauge entries share
/// one prefix, so a caller must use the full exact string.
/// </summary>
public static class TitleUI_LoadObjName
{
	public const string load_bg_sprite = "load_bg_sprite";
	public const string loading_gauge_progressbar = "loading_gauge_progressbar";
	public const string loading_gauge_forgeground = "loading_gauge_forgeground";
	public const string loading_gauge_bg = "loading_gauge_bg";
	public const string loading_icon_dummy = "loading_icon_dummy";
	public const string loading_label = "loading_label";
	public const string loadlate_label = "loadlate_label";
}
