/// <summary>
/// Names the parts of one reward-threshold row on the ranking screen. These are a receive button
/// and custom label, a point label, reached and not-yet-reached frames, a ground, and the content
/// label. The row also has small character and item icons, one set of frame, badge, lock, rarity
/// and equip names, and a received marker. All values equal their field names.
/// </summary>
public static class QuestUI_RankingNorm_ScrlItemObjName
{
    //! RecvBtn

    public const string RecvBtn = "RecvBtn";
    //! カスタムラベル

    public const string LabelCustom = "LabelCustom";
    //! PointLabel

    public const string PointLabel = "PointLabel";
    //! 到達済フレーム

    public const string NormClearSp = "NormClearSp";
    //! Ground

    public const string Ground = "Ground";
    //! 内容ラベル

    public const string ItemLabel = "ItemLabel";
    //! CharaIconSmall

    public const string CharaIconSmall = "CharaIconSmall";
    //! Frame

    public const string Frame = "Frame";
    //! Check

    public const string Check = "Check";
    //! New

    public const string New = "New";
    //! Text

    public const string Text = "Text";
    //! Lock

    public const string Lock = "Lock";
    //! Text2

    public const string Text2 = "Text2";
    //! Bg

    public const string Bg = "Bg";
    //! Rare

    public const string Rare = "Rare";
    //! Rare2

    public const string Rare2 = "Rare2";
    //! Equip

    public const string Equip = "Equip";
    //! RareStar

    public const string RareStar = "RareStar";
    //! ItemIconSmall

    public const string ItemIconSmall = "ItemIconSmall";
    //! 未到達フレーム

    public const string NormYetSp = "NormYetSp";
    //! 受取済枠

    public const string RecvDone = "RecvDone";
}
