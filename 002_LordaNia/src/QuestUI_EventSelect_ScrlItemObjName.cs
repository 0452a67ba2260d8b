/// <summary>
/// Names the parts of one event list entry: its button and custom label, a time label, and a
/// notify-count group made of a label and a sprite.
/// </summary>
public static class QuestUI_EventSelect_ScrlItemObjName
{
    //! ボタン

    public const string Btn = "Btn";
    //! カスタムラベル

    public const string LabelCustom = "LabelCustom";
    //! 時間ラベル

    public const string TimeLabel = "TimeLabel";
    //! 通知数

    public const string NotifyNumber = "NotifyNumber";
    //! ラベル

    public const string Label = "Label";
    //! スプライト

    public const string Sprite = "Sprite";
}
