using UnityEngine;

/// <summary>
/// クエスト ヘルパー所属チーム編成画面で利用するUI名文字列クラス
/// </summary>
public static class QuestUI_TeamSelect_ScrlItemObjName
{
	/// <summary>フレンドリーダー アイコン ゲームObject名</summary>
	public const string Quest_leader = "Quest_leader";
	/// <summary>フレンド アイコン下リーダーLabel ゲームObject名</summary>
	public const string Quest_leader_Label = "Quest_leader_Label";
	/// <summary>フレンド アイコン下リーダーLabel ゲームObject名</summary>
	public const string Quest_leader_skill_Label = "Quest_leader_skill_Label";
	/// <summary>フレンド アイコン下リーダーLabel ゲームObject名</summary>
	public const string Quest_leader_skillname_Label = "Quest_leader_skillname_Label";
	/// <summary>フレンド アイコン下チームLabel ゲームObject名</summary>
	public const string Quest_team_Label = "Quest_team_Label";
	/// <summary>プレイヤーステータス1 ゲームObject名</summary>
	public const string States_name_Label_1 = "States_name_Label_1";
	/// <summary>アタックアイコン ゲームObject名</summary>
	public const string icon = "icon";
	/// <summary>ダメージ数 ゲームObject名</summary>
	public const string Number_Label = "Number_Label";
	/// <summary>プレイヤーステータス ゲームObject名</summary>
	public const string States_name_Label = "States_name_Label";
	/// <summary>プレイヤーステータス2 ゲームObject名</summary>
	public const string States_name_Label_2 = "States_name_Label_2";
	/// <summary>フレンドリーダー場所 ゲームObject名</summary>
	public const string Quest_Friendleader = "Quest_Friendleader";
	/// <summary>プレイヤーステータス3 ゲームObject名</summary>
	public const string States_name_Label_3 = "States_name_Label_3";
	/// <summary>プレイヤーステータス4 ゲームObject名</summary>
	public const string States_name_Label_4 = "States_name_Label_4";
	/// <summary>プレイヤーステータス5 ゲームObject名</summary>
	public const string States_name_Label_5 = "States_name_Label_5";
	/// <summary>フレンド ユニットアイコン ゲームObject名</summary>
	public const string CharaIcon_1 = "CharaIcon_1";
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string Frame = "Frame";
	/// <summary>New ゲームObject名</summary>
	public const string New = "New";
	/// <summary>Text ゲームObject名</summary>
	public const string Text = "Text";
	/// <summary>Lock ゲームObject名</summary>
	public const string Lock = "Lock";
	/// <summary>属性色 ゲームObject名</summary>
	public const string Rare = "Rare";
	/// <summary>属性色sprite ゲームObject名</summary>
	public const string Bg = "Bg";
	/// <summary>属性色sprite ゲームObject名</summary>
	public const string Rare2 = "Rare2";
	/// <summary>Equip ゲームObject名</summary>
	public const string Equip = "Equip";
	/// <summary>枠線 ゲームObject名</summary>
	public const string RareStar = "RareStar";
	/// <summary>フレンド ユニットアイコン2 ゲームObject名</summary>
	public const string CharaIcon_2 = "CharaIcon_2";
	/// <summary>フレンド ユニットアイコン3 ゲームObject名</summary>
	public const string CharaIcon_3 = "CharaIcon_3";
	/// <summary>フレンド ユニットアイコン4 ゲームObject名</summary>
	public const string CharaIcon_4 = "CharaIcon_4";
	/// <summary>フレンド ユニットアイコン5 ゲームObject名</summary>
	public const string CharaIcon_5 = "CharaIcon_5";
	/// <summary>チーム編成ページ・ゲームObject名</summary>
	public const string Quest_team_pagenow_Label = "Quest_team_pagenow_Label";

	/// <summary>
	/// Builds a numbered status label name; 3 gives "States_name_Label_3", the same string as the
	/// constant States_name_Label_3. A null argument formats as empty and gives
	/// "States_name_Label_", which matches no listed name.
	/// </summary>
	public static string Get_States_name_Label_X(object arg0)
	{
		// The argument goes through string.Format as given, so any type is accepted and no range
		// check is made; 0 or 6 yield names outside the listed 1 to 5.
		return string.Format(
				States_name_Label_Format,
				arg0);
	}

	/// <summary>
	/// The underscore before the number must stay, or built names stop matching the fixed constants
	/// above.
	/// </summary>
	private const string States_name_Label_Format = "States_name_Label_{0}";

	/// <summary>
	/// Builds a friend unit icon name; 2 gives "CharaIcon_2". Only 1 to 5 have matching constants
	/// here.
	/// </summary>
	public static string Get_CharaIcon_X(object arg0)
	{
		return string.Format(
				CharaIcon_Format,
				arg0);
	}

	/// <summary>
	/// Keep this prefix in step with the CharaIcon_ constants so both ways of naming find the same
	/// object.
	/// </summary>
	private const string CharaIcon_Format = "CharaIcon_{0}";
}
