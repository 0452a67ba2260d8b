/// <summary>
/// Names the six objects of the startup agreement web view: its panel and background, and an agree
/// button and a decline button, each paired with a label object.
/// </summary>
public static class StartupAgreementWebViewObjName
{
    //! 同意/規約を見る画面

    public const string webview_panel = "webview_panel";
    //! 背景

    public const string webview_bg = "webview_bg";
    //! 同意ボタン

    public const string agreement_btn = "agreement_btn";
    //! 同意ボタンに貼るサムネイル

    public const string agreement_label = "agreement_label";
    //! 同意しないボタン

    public const string dissent_btn = "dissent_btn";
    //! 同意しないボタンに貼るサムネイル

    public const string dissent_label = "dissent_label";
}
