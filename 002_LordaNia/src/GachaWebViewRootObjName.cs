/// <summary>
/// Five lower_snake string constants, each equal to its identifier, all sharing the webview_ prefix
/// in both name and value.
/// </summary>
public static class GachaWebViewRootObjName
{
	public const string webview_panel = "webview_panel";	// webview_panel
	public const string webview_bg = "webview_bg";	// webview_bg
	public const string webview_close_btn = "webview_close_btn";	// webview_close_btn
	public const string webview_caption_bg = "webview_caption_bg";	// webview_caption_bg
	public const string webview_caption_label = "webview_caption_label";	// webview_caption_label
}
