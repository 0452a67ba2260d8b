/// <summary>
/// Names the objects inside one exchange row of the collection list. These are the frame sprite, an
/// exchange button with its label, the item name, needed-count and limit-count labels, small item
/// and character icons with frame, badge, lock and rarity parts, and a title. BtnLabel and
/// ItemNameLabel share a description but differ in value. Every value equals its field name.
/// </summary>
public static class QuestUI_CollectionTop_ScrlItemObjName
{
    //! フレームスプライト画像

    public const string FrameSprite = "FrameSprite";
    //! 交換ボタン

    public const string ExchangeBtn = "ExchangeBtn";
    //! アイテム名のラベル

    public const string BtnLabel = "BtnLabel";
    //! アイテム名のラベル

    public const string ItemNameLabel = "ItemNameLabel";
    //! 必要なアイテム数のラベル

    public const string ItemNeedNumLabel = "ItemNeedNumLabel";
    //! アイテム制限数ラベル

    public const string ItemLimitNumLabel = "ItemLimitNumLabel";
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
    //! キャラアイコン小

    public const string CharaIconSmall = "CharaIconSmall";
    //! Lock

    public const string Lock = "Lock";
    //! Bg

    public const string Bg = "Bg";
    //! Rare

    public const string Rare = "Rare";
    //! Rare2

    public const string Rare2 = "Rare2";
    //! RareStar

    public const string RareStar = "RareStar";
    //! Title

    public const string Title = "Title";
}
