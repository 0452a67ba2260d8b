/// <summary>
/// Lists the object names for the ranking reward screen. The list matches
/// QuestUI_RankingListObjName name for name, except that RewardBtn and NormBtn stand where that
/// class has BtnL and BtnR. Each const value equals its field name.
/// </summary>
public static class QuestUI_RankingRewardObjName
{
    //! メインルート

    public const string MainRoot = "MainRoot";
    //! メニューボタンオブジェクト

    public const string MenuBtnObj = "MenuBtnObj";
    //! RewardBtn

    public const string RewardBtn = "RewardBtn";
    //! カスタムラベル

    public const string LabelCustom = "LabelCustom";
    //! NormBtn

    public const string NormBtn = "NormBtn";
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
