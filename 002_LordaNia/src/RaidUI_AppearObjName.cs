/// <summary>
/// Names the objects of the raid boss appearance display. These are an LWF object and a window
/// holding a frame sprite, fight and not-now buttons, a custom label, and the boss texture, name,
/// level and HP. Values equal field names.
/// </summary>
public static class RaidUI_AppearObjName
{
    //! LwFオブジェ

    public const string LwfObject = "LwfObject";
    //! ウインドウ

    public const string AppearWindow = "AppearWindow";
    //! フレームスプライト画像

    public const string FrameSprite = "FrameSprite";
    //! 戦闘開始ボタン

    public const string BattleBtn = "BattleBtn";
    //! カスタムラベル

    public const string LabelCustom = "LabelCustom";
    //! 今はやめておくボタン

    public const string NoBattleBtn = "NoBattleBtn";
    //! レイドボスイメージ

    public const string RaidBossTexture = "RaidBossTexture";
    //! レイドボス名

    public const string RaidBossName = "RaidBossName";
    //! レイドボスLV

    public const string RaidBossLv = "RaidBossLv";
    //! レイドボスHP

    public const string RaidBossHp = "RaidBossHp";
}
