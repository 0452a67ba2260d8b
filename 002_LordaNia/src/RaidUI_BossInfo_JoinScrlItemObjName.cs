/// <summary>
/// Names the parts of one participant row. These are a frame sprite, player name and level labels,
/// two damage labels sharing one description, and a small character icon with frame, check, badge,
/// lock, background, rarity and equip parts. Every value is its field name written out.
/// </summary>
public static class RaidUI_BossInfo_JoinScrlItemObjName
{
    //! フレームスプライト画像

    public const string FrameSprite = "FrameSprite";
    //! 発見プレイヤー名

    public const string PlayerNameLabel = "PlayerNameLabel";
    //! プレイヤーレベル

    public const string PlayerLvLabel = "PlayerLvLabel";
    //! ダメージ

    public const string DamageLabel = "DamageLabel";
    //! ダメージ

    public const string DamageNumLabel = "DamageNumLabel";
    //! キャラアイコン小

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
}
