using UnityEngine;

/// <summary>
/// レイド 開催中レイドボス情報画面で利用するUI名文字列クラス
/// </summary>
public static class RaidUI_BossInfoObjName
{
	/// <summary>リストページ移動ボタン プレハブ名</summary>
	public const string MenuItemObj = "MenuItemObj";
	/// <summary>ボスバナー画像 ゲームObject名</summary>
	public const string RaidBossBannerSprite = "RaidBossBannerSprite";
	/// <summary>ボスバナー画像 ゲームObject名</summary>
	public const string RaidStatesSprite = "RaidStatesSprite";
	/// <summary>ボス名  ゲームObject名</summary>
	public const string RaidBossNameLabel = "RaidBossNameLabel";
	/// <summary>期間限定 ゲームObject名</summary>
	public const string Bossname = "Bossname";
	/// <summary>ボスレベル ゲームObject名</summary>
	public const string RaidBossLv = "RaidBossLv";
	/// <summary>ボスレベル  ゲームObject名</summary>
	public const string RaidBossLvLabel = "RaidBossLvLabel";
	/// <summary>HP  ゲームObject名</summary>
	public const string RaidBossHpLabel = "RaidBossHpLabel";
	/// <summary>HP数  ゲームObject名</summary>
	public const string RaidBossHpNumLabel = "RaidBossHpNumLabel";
	/// <summary>HPバー背景 ゲームObject名</summary>
	public const string RaidBossHpBarFrame = "RaidBossHpBarFrame";
	/// <summary>HPバー ゲームObject名</summary>
	public const string RaidBossHpBar = "RaidBossHpBar";
	/// <summary>開催終了まで  ゲームObject名</summary>
	public const string RaidTimeLabel = "RaidTimeLabel";
	/// <summary>残り時間 ゲームObject名</summary>
	public const string RaidTimeNumLabel = "RaidTimeNumLabel";
	/// <summary>バトルObj ゲームObject名</summary>
	public const string BattleObj = "BattleObj";
	/// <summary>バトルボタン ゲームObject名</summary>
	public const string BattleBtn = "BattleBtn";
	/// <summary>LabelCustom ゲームObject名</summary>
	public const string LabelCustom = "LabelCustom";
	/// <summary>レイドポイント  ゲームObject名</summary>
	public const string RaidPointLabel = "RaidPointLabel";
	/// <summary>レイドポイントLabel0 ゲームObject名</summary>
	public const string RaidPoint_0 = "RaidPoint_0";
	/// <summary>レイドポイントLabel1 ゲームObject名</summary>
	public const string RaidPoint_1 = "RaidPoint_1";
	/// <summary>レイドポイントLabel2 ゲームObject名</summary>
	public const string RaidPoint_2 = "RaidPoint_2";
	/// <summary>レイドポイントLabel3 ゲームObject名</summary>
	public const string RaidPoint_3 = "RaidPoint_3";
	/// <summary>レイドポイントLabel4 ゲームObject名</summary>
	public const string RaidPoint_4 = "RaidPoint_4";
	/// <summary>レイドポイントLabel5 ゲームObject名</summary>
	public const string RaidPoint_5 = "RaidPoint_5";
	/// <summary>レイドポイント数 ゲームObject名</summary>
	public const string RaidPointNumLabel = "RaidPointNumLabel";
	/// <summary>レイドポイント数Label ゲームObject名</summary>
	public const string Sprite = "Sprite";
	/// <summary>レイドポイント回復時間 ゲームObject名</summary>
	public const string RecoveryTime = "RecoveryTime";
	/// <summary>報酬ボタンObj ゲームObject名</summary>
	public const string RewardObj = "RewardObj";
	/// <summary>報酬ボタン ゲームObject名</summary>
	public const string RewardBtn = "RewardBtn";
	/// <summary>発見者  ゲームObject名</summary>
	public const string DiscoveryLabel = "DiscoveryLabel";
	/// <summary>発見者名 ゲームObject名</summary>
	public const string DiscoveryNameLabel = "DiscoveryNameLabel";
	/// <summary>フレンド参加ボタン ゲームObject名</summary>
	public const string JoinFriendBtn = "JoinFriendBtn";
	/// <summary>Pinl ゲームObject名</summary>
	public const string Pin_left = "Pin_left";
	/// <summary>Pinr ゲームObject名</summary>
	public const string Pin_right = "Pin_right";
	/// <summary>黒背景 ゲームObject名</summary>
	public const string Window = "Window";
	/// <summary>ページタイトル ゲームObject名</summary>
	public const string PageTitle = "PageTitle";
	/// <summary>戻るボタン ゲームObject名</summary>
	public const string BackBtn = "BackBtn";

	/// <summary>
	/// Builds a raid point label name; 4 gives "RaidPoint_4". Matching constants exist for 0 to 5,
	/// so this count starts at zero.
	/// </summary>
	public static string Get_RaidPoint_X(object arg0)
	{
		// The index is not checked; 6 or a negative number yields a name no constant lists.
		return string.Format(
				RaidPoint_Format,
				arg0);
	}

	/// <summary>
	/// Same pattern as the raid list screen's builder, so the two screens share these label names.
	/// </summary>
	private const string RaidPoint_Format = "RaidPoint_{0}";
}
