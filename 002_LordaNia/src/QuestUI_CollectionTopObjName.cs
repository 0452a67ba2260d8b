/// <summary>
/// Gathers the object names for the collection top screen, each a const string identical to its
/// field name. Read top to bottom, they fall into several groups. First come a main root and a
/// switchable top image. Next is a window with collection, item-count and quest-count labels, plus
/// a small item icon with frame and badge parts. Then a menu block holds event info, quest, shop,
/// ranking and reward buttons, with an icon and notify-count parts. Last is a scroll area with bar,
/// foreground, view, grid, title and back button. CollectiomLabel and CollectionDataLabel carry the
/// same description, so only name and value separate them.
/// </summary>
public static class QuestUI_CollectionTopObjName
{
    //! メインルート

    public const string MainRoot = "MainRoot";
    //! メイン切り替え画像

    public const string Top = "Top";
    //! Window

    public const string Window = "Window";
    //! コレクションの数

    public const string CollectiomLabel = "CollectiomLabel";
    //! コレクションの数

    public const string CollectionDataLabel = "CollectionDataLabel";
    //! 所持アイテムの個数

    public const string CollectionItemNumLabel = "CollectionItemNumLabel";
    //! アイテム小

    public const string ItemIconSmall = "ItemIconSmall";
    //! Frame

    public const string Frame = "Frame";
    //! New

    public const string New = "New";
    //! Check

    public const string Check = "Check";
    //! Text

    public const string Text = "Text";
    //! Equip

    public const string Equip = "Equip";
    //! Text2

    public const string Text2 = "Text2";
    //! クエストの数

    public const string CollectionQuestDataLabel = "CollectionQuestDataLabel";
    //! メニューアイテム

    public const string MenuItemTop = "MenuItemTop";
    //! イベント情報

    public const string EventInfoBtn = "EventInfoBtn";
    //! カスタムラベル

    public const string LabelCustom = "LabelCustom";
    //! クエスト

    public const string QuestBtn = "QuestBtn";
    //! アイコン

    public const string icon = "icon";
    //! 通知数

    public const string NotifyNumber = "NotifyNumber";
    //! ラベル

    public const string Label = "Label";
    //! スプライト

    public const string Sprite = "Sprite";
    //! かみさまの贈り物

    public const string ShopBtn = "ShopBtn";
    //! ランキング

    public const string RankingBtn = "RankingBtn";
    //! 報酬

    public const string RewardBtn = "RewardBtn";
    //! メニューアイテム

    public const string MenuItemShop = "MenuItemShop";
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
}
