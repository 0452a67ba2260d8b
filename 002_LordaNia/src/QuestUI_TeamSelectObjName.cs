/// <summary>
/// Names the objects of the team selection screen as const strings equal to their field names. They
/// cover the main root and the boss image, frame and element. Next is a paged scroll panel with
/// left and right arrows, On and Off point markers, a view and a grid. Last come a button with a
/// label, the page title, the back button and a custom label.
/// </summary>
public static class QuestUI_TeamSelectObjName
{
    //! メインルート

    public const string MainRoot = "MainRoot";
    //! ボス画像

    public const string BossSprite = "BossSprite";
    //! ボスフレーム

    public const string BossFrame = "BossFrame";
    //! ボス属性

    public const string BossElement = "BossElement";
    //! スクロールパネルベース

    public const string ScrollPanelBase = "ScrollPanelBase";
    //! スクロールアイコン

    public const string ScrollArrow = "ScrollArrow";
    //! 左

    public const string Left = "Left";
    //! 右

    public const string Right = "Right";
    //! スクロールポント

    public const string ScrollPont = "ScrollPont";
    //! On

    public const string On = "On";
    //! Off

    public const string Off = "Off";
    //! スクロールビュー

    public const string ScrollView = "ScrollView";
    //! グリッド

    public const string Grid = "Grid";
    //! Btn

    public const string Btn = "Btn";
    //! ラベル

    public const string Label = "Label";
    //! ページタイトル

    public const string PageTitle = "PageTitle";
    //! 戻る

    public const string BackBtn = "BackBtn";
    //! カスタムラベル

    public const string LabelCustom = "LabelCustom";
}
