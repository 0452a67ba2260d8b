/// <summary>
/// String constants in lower_snake case, each equal to its identifier. loading_lwf_object here and
/// loading_lwf in LoadingAnimationObjName are different strings, as are loading_label and
/// loadlate_label, so one cannot stand for the other.
/// </summary>
public static class CommonLoadUIObjName
{
	public const string load_panel = "load_panel";	// load_panel
	public const string load_bg_sprite = "load_bg_sprite";	// load_bg_sprite
	public const string loading_gauge_progressbar = "loading_gauge_progressbar";	// loading_gauge_progressbar
	public const string loading_gauge_forgeground = "loading_gauge_forgeground";	// loading_gauge_forgeground
	public const string loading_gauge_bg = "loading_gauge_bg";	// loading_gauge_bg
	public const string loading_label = "loading_label";	// loading_label
	public const string loading_lwf_object = "loading_lwf_object";	// loading_lwf_object
	public const string loadlate_label = "loadlate_label";	// loadlate_label
	public const string loadnum_label = "loadnum_label";	// loadnum_label
	public const string loaddetail_label = "loaddetail_label";	// loaddetail_label
}
