/// <summary>
/// Names the objects inside one scrolling entry of the present list: the entry button, the receive,
/// detail, item name and item count labels, character and item icons, and frame, badge, lock,
/// rarity, equip and window parts. Each value equals its field name. Frame, Text, Lock and Rare
/// also appear in other name classes with identical values, so they compare equal across classes.
/// </summary>
public static class PresentUI_ScrlItemObjName
{
    //! ボタン

    public const string EntryButton = "EntryButton";
    //! 受け取り

    public const string LabelReceive = "LabelReceive";
    //! 説明

    public const string LabelDetail = "LabelDetail";
    //! アイテム名

    public const string LabelItemName = "LabelItemName";
    //! アイテム数

    public const string LabelItemNum = "LabelItemNum";
    //! キャラアイコン

    public const string CharaIcon = "CharaIcon";
    //! Frame

    public const string Frame = "Frame";
    //! New

    public const string New = "New";
    //! Text

    public const string Text = "Text";
    //! Lock

    public const string Lock = "Lock";
    //! Rare

    public const string Rare = "Rare";
    //! Bg

    public const string Bg = "Bg";
    //! Rare2

    public const string Rare2 = "Rare2";
    //! Equip

    public const string Equip = "Equip";
    //! RareStar

    public const string RareStar = "RareStar";
    //! アイテム

    public const string ItemIcon = "ItemIcon";
    //! Window

    public const string Window = "Window";
    //! Sprite

    public const string Sprite = "Sprite";
}
