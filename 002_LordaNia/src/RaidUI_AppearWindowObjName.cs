/// <summary>
/// Names the raid boss appearance window's objects. It repeats most of RaidUI_AppearObjName but has
/// Window where that class has LwfObject and AppearWindow. It adds Bossname plus separate HP and
/// level label names. All values equal their field names.
/// </summary>
public static class RaidUI_AppearWindowObjName
{
    //! Window

    public const string Window = "Window";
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
    //! RaidBossName

    public const string RaidBossName = "RaidBossName";
    //! Bossname

    public const string Bossname = "Bossname";
    //! レイドボスLV

    public const string RaidBossLv = "RaidBossLv";
    //! レイドボスHP

    public const string RaidBossHp = "RaidBossHp";
    //! Raidボスlavel

    public const string RaidBossHpLavel = "RaidBossHpLavel";
    //! RaidボスlvLabel

    public const string RaidBossLvLavel = "RaidBossLvLavel";
}
