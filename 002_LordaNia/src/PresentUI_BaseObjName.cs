/// <summary>
/// Holds, as const strings equal to their field names, the object names for the present screen's
/// base layout: the menu background, the scroll area parts, the receive-all button and its label,
/// the page title, the back button and a custom label. As consts, the values are compiled into
/// every call site that reads them.
/// </summary>
public static class PresentUI_BaseObjName
{
    //! メニュー背景

    public const string MenuBg = "MenuBg";
    //! スクロール

    public const string Scroll = "Scroll";
    //! スクロールパネルベース

    public const string ScrollPanelBase = "ScrollPanelBase";
    //! スクロールビュー

    public const string ScrollView = "ScrollView";
    //! グリッド

    public const string Grid = "Grid";
    //! スクロールバー

    public const string ScrollBar = "ScrollBar";
    //! スクロールバーフォアグラウンド

    public const string ScrollBarForeground = "ScrollBarForeground";
    //! 全て受け取る

    public const string AllReceiveButton = "AllReceiveButton";
    //! 全て受け取るLabl

    public const string LabelAllRecrive = "LabelAllRecrive";
    //! ページタイトル

    public const string PageTitle = "PageTitle";
    //! 戻る

    public const string BackBtn = "BackBtn";
    //! カスタムラベル

    public const string LabelCustom = "LabelCustom";
}
