/// <summary>
/// Names the help page's title, back button, custom label, menu item and web view objects, each
/// equal to its field name.
/// </summary>
public static class SubMenuHelpUIObjName
{
    //! ページタイトル

    public const string PageTitle = "PageTitle";
    //! もどる

    public const string BackBtn = "BackBtn";
    //! カスタムラベル

    public const string LabelCustom = "LabelCustom";
    //! メニューアイテム

    public const string MenuItem = "MenuItem";
    //! Web

    public const string WebView = "WebView";
}
