/// <summary>
/// Names the objects of the raid team screen. Apart from BattleBtn in place of Btn and having no
/// boss image, frame or element names, it matches QuestUI_TeamSelectObjName value for value. All
/// values equal their field names.
/// </summary>
public static class RaidUI_TeamObjName
{
    //! メインルート

    public const string MainRoot = "MainRoot";
    //! ScrollPanelBase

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
    //! BattleBtn

    public const string BattleBtn = "BattleBtn";
    //! ラベル

    public const string Label = "Label";
    //! ページタイトル

    public const string PageTitle = "PageTitle";
    //! 戻る

    public const string BackBtn = "BackBtn";
    //! カスタムラベル

    public const string LabelCustom = "LabelCustom";
}
