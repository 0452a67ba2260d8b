/// <summary>
/// Names the parts of one raid boss row. These are the frame, a discoverer label, a status sprite,
/// and the boss image, name, level unit and label. The row also has an HP label and number, an HP
/// bar frame and bar, a time label and number, and a reward label. Each const value equals its
/// field name.
/// </summary>
public static class RaidUI_BossList_ScrlItemObjName
{
    //! フレームスプライト画像

    public const string FrameSprite = "FrameSprite";
    //! 発見プレイヤー名

    public const string DiscoveryPlayerLabel = "DiscoveryPlayerLabel";
    //! ステータス表示

    public const string StatesSprite = "StatesSprite";
    //! レイドボスイメージ

    public const string RaidBossSprite = "RaidBossSprite";
    //! BossNameLabel

    public const string RaidBossNameLabel = "RaidBossNameLabel";
    //! BossLvユニット

    public const string RaidBossLv = "RaidBossLv";
    //! BossLvラベル

    public const string RaidBossLvLabel = "RaidBossLvLabel";
    //! BossHPラベル

    public const string RaidBossHpLabel = "RaidBossHpLabel";
    //! BossHPNumラベル

    public const string RaidBossHpNumLabel = "RaidBossHpNumLabel";
    //! HPバー

    public const string RaidHpBarFrame = "RaidHpBarFrame";
    //! HPバー

    public const string RaidHpBar = "RaidHpBar";
    //! 時間ラベル

    public const string TimeLabel = "TimeLabel";
    //! 時間Numラベル

    public const string TimeNumLabel = "TimeNumLabel";
    //! 報酬を受取る

    public const string RewardLabel = "RewardLabel";
}
