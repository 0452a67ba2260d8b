/// <summary>
/// Lists the object names for the quest top screen as const strings whose values match their field
/// names. Four Button_ constants, for information, menu, mission and present, are each followed by
/// a lower-case constant with the same stem. Button_achievement and Button_MPF have no such
/// partner. The rest cover a notify-count label and sprite, the bottom cloud, the banner root, the
/// scroll panel, view and grid, the banner board and pin, and two event raid entries.
/// </summary>
public static class QuestUI_BaseObjName
{
    //! 左上バナーの情報ページ

    public const string Button_information = "Button_information";
    //! 中身

    public const string information = "information";
    //! Obj

    public const string Button_menu = "Button_menu";
    //! クエストミッションメインメニュー

    public const string menu = "menu";
    //! ミッションメニュー

    public const string Button_mission = "Button_mission";
    //! 中身

    public const string mission = "mission";
    //! 通知数

    public const string NotifyNumber = "NotifyNumber";
    //! ラベル

    public const string Label = "Label";
    //! スプライト

    public const string Sprite = "Sprite";
    //! プレゼントページ

    public const string Button_present = "Button_present";
    //! プレゼント

    public const string present = "present";
    //! クラウド

    public const string Cloud_bottom = "Cloud_bottom";
    //! クエストのメインROOT

    public const string QuestBannerRoot = "QuestBannerRoot";
    //! スクロールパネルベース

    public const string ScrollPanelBase = "ScrollPanelBase";
    //! スクロールビュー

    public const string ScrollView = "ScrollView";
    //! グリッド

    public const string Grid = "Grid";
    //! 画像

    public const string Banner_board = "Banner_board";
    //! ピン画像

    public const string Pin = "Pin";
    //! Event用。RAID設置場所

    public const string RaidObject = "RaidObject";
    //! Event用。RAID情報

    public const string RaidEvent_0 = "RaidEvent_0";
    //! 実績情報ページ

    public const string Button_achievement = "Button_achievement";
    //! 地下迷宮フェスティバル

    public const string Button_MPF = "Button_MPF";
}
