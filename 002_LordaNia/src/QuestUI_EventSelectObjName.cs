/// <summary>
/// Holds, as const strings equal to their names, the object names of the event selection screen.
/// These are the main root, a scroll panel with bar, slider, view and grid, the page title, the
/// back button and a custom label.
/// </summary>
public static class QuestUI_EventSelectObjName
{
    //! メインルート

    public const string MainRoot = "MainRoot";
    //! スクロールパネルベース

    public const string ScrollPanelBase = "ScrollPanelBase";
    //! スクロールバー

    public const string ScrollBar = "ScrollBar";
    //! スライダー

    public const string Slider = "Slider";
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
