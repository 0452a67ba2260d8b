/// <summary>
/// Names the parts of one ranking row. These are player name and level labels with their sprites, a
/// Lv marker, and a small character icon with frame, check, badge, lock, background, rarity and
/// equip parts. The row also has a point label, the rank label, and a frame described as the
/// player's own. Values are exactly the field names.
/// </summary>
public static class QuestUI_RankingList_ScrlItemObjName
{
    //! プレイヤー名

    public const string PlayerNameLabel = "PlayerNameLabel";
    //! PlayerNameSprite

    public const string PlayerNameSprite = "PlayerNameSprite";
    //! プレイヤーレベル

    public const string PlayerLvLabel = "PlayerLvLabel";
    //! PlayerLvSprite

    public const string PlayerLvSprite = "PlayerLvSprite";
    //! Lv

    public const string Lv = "Lv";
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
    //! Point

    public const string Point = "Point";
    //! 順位ラベル

    public const string Rank = "Rank";
    //! 自身フレーム

    public const string PlayerFrame = "PlayerFrame";
}
