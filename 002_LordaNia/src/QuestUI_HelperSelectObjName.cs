/// <summary>
/// Names the helper selection screen's objects: the main root, scroll panel, bar, slider, view and
/// grid, title, back button and custom label. All nine names and values equal those in
/// QuestUI_EventSelectObjName.
/// </summary>
public static class QuestUI_HelperSelectObjName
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
