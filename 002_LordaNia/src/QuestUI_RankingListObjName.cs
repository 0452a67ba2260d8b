/// <summary>
/// Names the objects of the ranking list screen, each const value equal to its field name. They
/// include the main root and a menu-button object with left and right buttons and a custom label.
/// They also cover a scroll area with bar, foreground, view and grid, plus the page title and back
/// button.
/// </summary>
public static class QuestUI_RankingListObjName
{
    //! メインルート

    public const string MainRoot = "MainRoot";
    //! メニューボタンオブジェクト

    public const string MenuBtnObj = "MenuBtnObj";
    //! MenuBtnL

    public const string BtnL = "BtnL";
    //! カスタムラベル

    public const string LabelCustom = "LabelCustom";
    //! MenuBtnR

    public const string BtnR = "BtnR";
    //! スクロール

    public const string Scroll = "Scroll";
    //! スクロールパネルベース

    public const string ScrollPanelBase = "ScrollPanelBase";
    //! スクロールバー

    public const string ScrollBar = "ScrollBar";
    //! ScrollBarForeground

    public const string ScrollBarForeground = "ScrollBarForeground";
    //! スクロールビュー

    public const string ScrollView = "ScrollView";
    //! グリッド

    public const string Grid = "Grid";
    //! ページタイトル

    public const string PageTitle = "PageTitle";
    //! 戻る

    public const string BackBtn = "BackBtn";
}
