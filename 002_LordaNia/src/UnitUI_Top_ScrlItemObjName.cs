using UnityEngine;

/// <summary>
/// 所属ユニット一覧(編集)画面 リストで利用するUI名文字列クラス
/// </summary>
public static class UnitUI_Top_ScrlItemObjName
{
	/// <summary>CharaNone ゲームObject名</summary>
	public const string CharaNone_2 = "CharaNone_2";
	/// <summary>CharaNone ゲームObject名</summary>
	public const string CharaNone_3 = "CharaNone_3";
	/// <summary>CharaNone ゲームObject名</summary>
	public const string CharaNone_4 = "CharaNone_4";
	/// <summary>コストのラベル ゲームObject名</summary>
	public const string Cost = "Cost";
	/// <summary>コストの数値 ゲームObject名</summary>
	public const string Num = "Num";
	/// <summary>リーダーに設定したユニットの位置 ゲームObject名</summary>
	public const string Quest_leader = "Quest_leader";
	/// <summary>リーダーラベル ゲームObject名</summary>
	public const string Quest_leader_Label = "Quest_leader_Label";
	/// <summary>リーダーラベル ゲームObject名</summary>
	public const string Quest_leader_skill_Label = "Quest_leader_skill_Label";
	/// <summary>リーダーラベル ゲームObject名</summary>
	public const string Quest_leader_skillname_Label = "Quest_leader_skillname_Label";
	/// <summary>選択カードの左上にラベルが出るそのラベル ゲームObject名</summary>
	public const string Quest_team_Label = "Quest_team_Label";
	/// <summary>リーダーの下に出るレベルラベル ゲームObject名</summary>
	public const string States_name_Label_1 = "States_name_Label_1";
	/// <summary>アタックアイコン ゲームObject名</summary>
	public const string icon = "icon";
	/// <summary>ダメージ数 ゲームObject名</summary>
	public const string Number_Label = "Number_Label";
	/// <summary>リーダーの下に出るレベルラベル ゲームObject名</summary>
	public const string States_name_Label = "States_name_Label";
	/// <summary>トロフィーラベル ゲームObject名</summary>
	public const string States_name_Label_2 = "States_name_Label_2";
	/// <summary>プレイヤーステータス3 ゲームObject名</summary>
	public const string States_name_Label_3 = "States_name_Label_3";
	/// <summary>プレイヤーステータス4 ゲームObject名</summary>
	public const string States_name_Label_4 = "States_name_Label_4";
	/// <summary>プレイヤーステータス5 ゲームObject名</summary>
	public const string States_name_Label_5 = "States_name_Label_5";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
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
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIcon_2 = "CharaIcon_2";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIcon_3 = "CharaIcon_3";
	/// <summary>チーム編成ページ ゲームObject名</summary>
	public const string Quest_team_pagenow_Label = "Quest_team_pagenow_Label";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIcon_4 = "CharaIcon_4";

	/// <summary>
	/// Builds an empty slot name; 2 gives "CharaNone_2". Only 2 to 4 are listed; there is no
	/// CharaNone_1.
	/// </summary>
	public static string Get_CharaNone_X(object arg0)
	{
		// Passing 1 gives "CharaNone_1", which this class does not list.
		return string.Format(
				CharaNone_Format,
				arg0);
	}

	private const string CharaNone_Format = "CharaNone_{0}";

	/// <summary>
	/// Builds a status label name; 5 gives "States_name_Label_5". Listed labels are 1 to 5.
	/// </summary>
	public static string Get_States_name_Label_X(object arg0)
	{
		return string.Format(
				States_name_Label_Format,
				arg0);
	}

	private const string States_name_Label_Format = "States_name_Label_{0}";

	/// <summary>
	/// Builds a unit icon name; 3 gives "CharaIcon_3". CharaIcon_1 to CharaIcon_4 are listed here,
	/// one fewer than on the quest team screen.
	/// </summary>
	public static string Get_CharaIcon_X(object arg0)
	{
		return string.Format(
				CharaIcon_Format,
				arg0);
	}

	private const string CharaIcon_Format = "CharaIcon_{0}";
}
