/// <summary>
/// Holds the app's scene names as const strings, each equal to its field name. The set mixes game
/// screens, such as logo, title, quest, battle and its result, units, items, friends, gacha, shop,
/// raid, story, mission and the two MPF scenes, with debug scenes, test scenes and model viewers.
/// As consts, the values are copied into every call site at compile time. A changed value reaches a
/// caller only after that caller is rebuilt, and renaming a field alone leaves its string
/// unchanged.
/// </summary>
public static class SceneName
{
    //! 共通アプリメインシーン

    public const string AppMainScene = "AppMainScene";
    //! デバッグ

    public const string DebugScene = "DebugScene";
    //! バトル

    public const string BattleScene = "BattleScene";
    //! クエスト

    public const string QuestScene = "QuestScene";
    //! LWF自動テスト

    public const string LWFTest = "LWFTest";
    //! UITest確認用

    public const string UITestViewer = "UITestViewer";
    //! ロゴ

    public const string LogoScene = "LogoScene";
    //! タイトル

    public const string TitleScene = "TitleScene";
    //! プレイヤー作成

    public const string CreatePlayerScene = "CreatePlayerScene";
    //! 魔女バトル

    public const string CoalitionBattleScene = "CoalitionBattleScene";
    //! プレゼントシーン

    public const string PresentScene = "PresentScene";
    //! その他シーン

    public const string SubMenuScene = "SubMenuScene";
    //! URL選択シーン

    public const string DebugUrlSelectScene = "DebugUrlSelectScene";
    //! デバッグ用

    public const string ZenrorexDebugScene = "ZenrorexDebugScene";
    //! モデルビューワ

    public const string MV_Model = "MV_Model";
    //! モデルビューワ(DS)

    public const string MV_Model_DS = "MV_Model_DS";
    //! モデルビューワ(PL)

    public const string MV_Model_PL = "MV_Model_PL";
    //! バトルリザルトシーン

    public const string BattleResultScene = "BattleResultScene";
    //! ユニット一覧シーン

    public const string UnitScene = "UnitScene";
    //! ストーリー

    public const string StoryScene = "StoryScene";
    //! ミッション

    public const string MissionScene = "MissionScene";
    //! ローディング

    public const string LoadingScene = "LoadingScene";
    //! アイテム

    public const string ItemScene = "ItemScene";
    //! フレンド

    public const string FriendScene = "FriendScene";
    //! ガチャ

    public const string GachaScene = "GachaScene";
    //! ログインボーナス

    public const string LoginBonusScene = "LoginBonusScene";
    //! ショップ

    public const string ShopScene = "ShopScene";
    //! プッシュデモ

    public const string PushDemo = "PushDemo";
    //! チュートリアルキャラ選択

    public const string Tutorial_CharaSelectScene = "Tutorial_CharaSelectScene";
    //! レイド

    public const string RaidScene = "RaidScene";
    //! SNSデモ

    public const string SNSDemo = "SNSDemo";
    //! シーン遷移時にオブジェクトが残らないかチェックする為のデバッグシーン

    public const string DebugSceneDestroyCheck = "DebugSceneDestroyCheck";
    //! アチーブメント

    public const string AchievementScene = "AchievementScene";
    //! 地下迷宮祭り_メイン

    public const string MPFScene = "MPFScene";
    //! 地下迷宮祭り_結果発表

    public const string MPFResultScene = "MPFResultScene";
}
