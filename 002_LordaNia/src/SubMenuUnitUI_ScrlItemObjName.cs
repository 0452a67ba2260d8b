using UnityEngine;

/// <summary>
/// サブメニュー所属ユニット選択画面で利用するUI名文字列クラス
/// </summary>
public static class SubMenuUnitUI_ScrlItemObjName
{
	/// <summary>Iconライン ゲームObject名</summary>
	public const string Icon0 = "Icon0";
	/// <summary>BG ゲームObject名</summary>
	public const string BG = "BG";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall = "CharaIconSmall";
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string Frame = "Frame";
	/// <summary>Check ゲームObject名</summary>
	public const string Check = "Check";
	/// <summary>New ゲームObject名</summary>
	public const string New = "New";
	/// <summary>Text ゲームObject名</summary>
	public const string Text = "Text";
	/// <summary>Iconライン1 ゲームObject名</summary>
	public const string Icon1 = "Icon1";
	/// <summary>Iconライン2 ゲームObject名</summary>
	public const string Icon2 = "Icon2";
	/// <summary>Iconライン3 ゲームObject名</summary>
	public const string Icon3 = "Icon3";
	/// <summary>Iconライン4 ゲームObject名</summary>
	public const string Icon4 = "Icon4";

	/// <summary>
	/// Builds an icon line name; 4 gives "Icon4". Listed lines run from 0 to 4.
	/// </summary>
	public static string Get_IconX(object arg0)
	{
		// Any argument is formatted as is; a null argument gives "Icon".
		return string.Format(
				Icon_Format,
				arg0);
	}

	/// <summary>
	/// No underscore, unlike the unit list screens' "Icon_" format.
	/// </summary>
	private const string Icon_Format = "Icon{0}";
}
