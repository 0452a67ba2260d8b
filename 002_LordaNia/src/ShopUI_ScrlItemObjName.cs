/// <summary>
/// Names the parts of one shop list entry: the button, the purchase, price, item name, price-amount
/// and detail labels, an item icon with frame, text, equip and sprite parts, and a window. Values
/// equal field names.
/// </summary>
public static class ShopUI_ScrlItemObjName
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
}
