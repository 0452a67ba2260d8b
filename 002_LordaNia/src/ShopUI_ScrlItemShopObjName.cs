/// <summary>
/// Names the parts of one shop entry. Its first twelve constants match ShopUI_ScrlItemObjName in
/// order and value. It adds LabelEndDate, LabelLimit and LabelRemain for the date, the purchase
/// limit and the remaining count.
/// </summary>
public static class ShopUI_ScrlItemShopObjName
{
    //! ボタン

    public const string EntryButton = "EntryButton";
    //! 購入

    public const string LabelReceive = "LabelReceive";
    //! 金額

    public const string LabelPrice = "LabelPrice";
    //! アイテム名

    public const string LabelItemName = "LabelItemName";
    //! アイテム

    public const string ItemIcon = "ItemIcon";
    //! Frame

    public const string Frame = "Frame";
    //! Text

    public const string Text = "Text";
    //! Equip

    public const string Equip = "Equip";
    //! Sprite

    public const string Sprite = "Sprite";
    //! 金額表記

    public const string LabelPriceNumber = "LabelPriceNumber";
    //! 説明

    public const string LabelDetail = "LabelDetail";
    //! Window

    public const string Window = "Window";
    //! 下限表記

    public const string LabelEndDate = "LabelEndDate";
    //! 上限表記

    public const string LabelLimit = "LabelLimit";
    //! 残数表記

    public const string LabelRemain = "LabelRemain";
}
