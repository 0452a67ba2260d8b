/// <summary>
/// Holds the object names for the quest-side present page as const strings equal to their field
/// names. They cover the receive-all button and label, the page title and title text, the back
/// button, and the scroll parts. Its six scroll names match those in PresentUI_BaseObjName value
/// for value.
/// </summary>
public static class QuestUI_PresentObjName
{
    //! 全て受け取る

    public const string AllReceiveButton = "AllReceiveButton";
    //! 全て受け取るLabl

    public const string LabelAllRecrive = "LabelAllRecrive";
    //! ページタイトル

    public const string PageTitle = "PageTitle";
    //! 戻る

    public const string BackBtn = "BackBtn";
    //! タイトルテキスト

    public const string LabelTitle = "LabelTitle";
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
}
