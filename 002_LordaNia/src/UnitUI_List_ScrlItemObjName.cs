using UnityEngine;

/// <summary>
/// ユニット選択画面 (キャラクター一覧)で利用するUI名文字列クラス
/// </summary>
public static class UnitUI_List_ScrlItemObjName
{
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string IconRoot = "IconRoot";
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string Icon_1 = "Icon_1";
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string Frame = "Frame";
	/// <summary>Check ゲームObject名</summary>
	public const string Check = "Check";
	/// <summary>New ゲームObject名</summary>
	public const string New = "New";
	/// <summary>Text ゲームObject名</summary>
	public const string Text = "Text";
	/// <summary>Lock ゲームObject名</summary>
	public const string Lock = "Lock";
	/// <summary>Text2 ゲームObject名</summary>
	public const string Text2 = "Text2";
	/// <summary>属性色 ゲームObject名</summary>
	public const string Bg = "Bg";
	/// <summary>属性色sprite ゲームObject名</summary>
	public const string Rare = "Rare";
	/// <summary>属性色sprite ゲームObject名</summary>
	public const string Rare2 = "Rare2";
	/// <summary>Equip ゲームObject名</summary>
	public const string Equip = "Equip";
	/// <summary>枠線 ゲームObject名</summary>
	public const string RareStar = "RareStar";
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string Icon_2 = "Icon_2";
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string Icon_3 = "Icon_3";
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string Icon_4 = "Icon_4";
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string Icon_5 = "Icon_5";

	/// <summary>
	/// Builds an icon slot name; 1 gives "Icon_1". Slots 1 to 5 are listed, counted from one.
	/// </summary>
	public static string Get_Icon_X(object arg0)
	{
		// Any value is formatted as is; 0 gives "Icon_0", which no constant lists.
		return string.Format(
				Icon_Format,
				arg0);
	}

	/// <summary>
	/// Must match the Icon_ constants in this class.
	/// </summary>
	private const string Icon_Format = "Icon_{0}";
}
