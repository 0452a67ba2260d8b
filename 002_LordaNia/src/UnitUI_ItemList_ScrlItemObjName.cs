using UnityEngine;

/// <summary>
/// キャラクター選択画面14 売却ユニット選択画面 カードスロット化で利用するUI名文字列クラス
/// </summary>
public static class UnitUI_ItemList_ScrlItemObjName
{
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string IconRoot = "IconRoot";
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string Icon_2 = "Icon_2";
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string Frame = "Frame";
	/// <summary>New ゲームObject名</summary>
	public const string New = "New";
	/// <summary>Check ゲームObject名</summary>
	public const string Check = "Check";
	/// <summary>Text ゲームObject名</summary>
	public const string Text = "Text";
	/// <summary>Equip ゲームObject名</summary>
	public const string Equip = "Equip";
	/// <summary>Text2 ゲームObject名</summary>
	public const string Text2 = "Text2";
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string Icon_1 = "Icon_1";
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string Icon_3 = "Icon_3";
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string Icon_4 = "Icon_4";
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string Icon_5 = "Icon_5";

	/// <summary>
	/// Builds an icon slot name; 5 gives "Icon_5". Slots 1 to 5 are listed, counted from one.
	/// </summary>
	public static string Get_Icon_X(object arg0)
	{
		// No range check is made on the slot number.
		return string.Format(
				Icon_Format,
				arg0);
	}

	/// <summary>
	/// Underscore form, unlike the submenu screen's "Icon" format.
	/// </summary>
	private const string Icon_Format = "Icon_{0}";
}
