using UnityEngine;

/// <summary>
/// レイド一覧画面で利用するUI名文字列クラス
/// </summary>
public static class RaidUI_BossListObjName
{
	/// <summary>リストページ移動ボタン プレハブ名</summary>
	public const string MenuItemObj = "MenuItemObj";
	/// <summary>報酬ボタン ゲームObject名</summary>
	public const string RewardBtn = "RewardBtn";
	/// <summary>LabelCustom ゲームObject名</summary>
	public const string LabelCustom = "LabelCustom";
	/// <summary>ランキングボタン ゲームObject名</summary>
	public const string RankingBtn = "RankingBtn";
	/// <summary>開催情報ボタン ゲームObject名</summary>
	public const string EventInfoBtn = "EventInfoBtn";
	/// <summary>レイドポイントObj ゲームObject名</summary>
	public const string RaidPointObj = "RaidPointObj";
	/// <summary>レイドポイントLabel ゲームObject名</summary>
	public const string RaidPointLabel = "RaidPointLabel";
	/// <summary>レイドポイントLabel0 ゲームObject名</summary>
	public const string RaidPoint_0 = "RaidPoint_0";
	/// <summary>レイドポイントLabel1 ゲームObject名</summary>
	public const string RaidPoint_1 = "RaidPoint_1";
	/// <summary>レイドポイントLabel2 ゲームObject名</summary>
	public const string RaidPoint_2 = "RaidPoint_2";
	/// <summary>レイドポイント数 ゲームObject名</summary>
	public const string RaidPointNumLabel = "RaidPointNumLabel";
	/// <summary>レイドポイント数Label ゲームObject名</summary>
	public const string Sprite = "Sprite";
	/// <summary>レイドポイントLabel3 ゲームObject名</summary>
	public const string RaidPoint_3 = "RaidPoint_3";
	/// <summary>レイドポイントLabel4 ゲームObject名</summary>
	public const string RaidPoint_4 = "RaidPoint_4";
	/// <summary>レイドポイントLabel5 ゲームObject名</summary>
	public const string RaidPoint_5 = "RaidPoint_5";
	/// <summary>レイドポイント回復時間 ゲームObject名</summary>
	public const string RecoveryTime = "RecoveryTime";
	/// <summary>スクロール ゲームObject名</summary>
	public const string Scroll = "Scroll";
	/// <summary>スクロールパネルベース ゲームObject名</summary>
	public const string ScrollPanelBase = "ScrollPanelBase";
	/// <summary>スクロールバー ゲームObject名</summary>
	public const string ScrollBar = "ScrollBar";
	/// <summary>スクロールバー前景 ゲームObject名</summary>
	public const string ScrollBarForeground = "ScrollBarForeground";
	/// <summary>スクロールビュー ゲームObject名</summary>
	public const string ScrollView = "ScrollView";
	/// <summary>グリッド ゲームObject名</summary>
	public const string Grid = "Grid";
	/// <summary>遠征ボタン ゲームObject名</summary>
	public const string AdventBtn = "AdventBtn";
	/// <summary>通知数 ゲームObject名</summary>
	public const string NotifyNumber = "NotifyNumber";
	/// <summary>ラベル ゲームObject名</summary>
	public const string Label = "Label";
	/// <summary>討伐戦ボタン ゲームObject名</summary>
	public const string DefeatBtn = "DefeatBtn";
	/// <summary>ページタイトル ゲームObject名</summary>
	public const string PageTitle = "PageTitle";
	/// <summary>戻るボタン ゲームObject名</summary>
	public const string BackBtn = "BackBtn";

	/// <summary>
	/// Builds a raid point label name for the list screen; 0 gives "RaidPoint_0". Listed constants
	/// cover 0 to 5.
	/// </summary>
	public static string Get_RaidPoint_X(object arg0)
	{
		// No range check is made; a null argument gives "RaidPoint_".
		return string.Format(
				RaidPoint_Format,
				arg0);
	}

	/// <summary>
	/// Must match the RaidPoint_ constants in this class for lookups by index and by constant to
	/// agree.
	/// </summary>
	private const string RaidPoint_Format = "RaidPoint_{0}";
}
