/// <summary>
/// Names the objects of the raid boss participant list: a menu item object, a scroll area with bar,
/// foreground, view and grid, and the page title, back button and custom label. Each value equals
/// its name.
/// </summary>
public static class RaidUI_BossInfo_JoinFriendObjName
{
    //! メニューアイテム

    public const string MenuItemObj = "MenuItemObj";
    //! スクロール

    public const string Scroll = "Scroll";
    //! スクロールパネルベース

    public const string ScrollPanelBase = "ScrollPanelBase";
    //! スクロールバー

    public const string ScrollBar = "ScrollBar";
    //! スクロールバーフォアグラウンド

    public const string ScrollBarForeground = "ScrollBarForeground";
    //! スクロールビュー

    public const string ScrollView = "ScrollView";
    //! グリッド

    public const string Grid = "Grid";
    //! ページタイトル

    public const string PageTitle = "PageTitle";
    //! 戻る

    public const string BackBtn = "BackBtn";
    //! カスタムラベル

    public const string LabelCustom = "LabelCustom";
}
