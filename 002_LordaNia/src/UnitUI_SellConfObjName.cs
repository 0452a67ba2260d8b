using UnityEngine;

/// <summary>
/// キャラクター売却確認で利用するUI名文字列クラス
/// </summary>
public static class UnitUI_SellConfObjName
{
	/// <summary>黒背景 ゲームObject名</summary>
	public const string Window = "Window";
	/// <summary>Base ゲームObject名</summary>
	public const string Base = "Base";
	/// <summary>ボタングループ ゲームObject名</summary>
	public const string BtnGroup = "BtnGroup";
	/// <summary>BtnYes ゲームObject名</summary>
	public const string Yes = "Yes";
	/// <summary>ラベル ゲームObject名</summary>
	public const string Label = "Label";
	/// <summary>BtnNo ゲームObject名</summary>
	public const string No = "No";
	/// <summary>背景 ゲームObject名</summary>
	public const string Grid = "Grid";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall_1 = "CharaIconSmall_1";
	/// <summary>要素色フレーム ゲームObject名</summary>
	public const string ElementFrame = "ElementFrame";
	/// <summary>Check ゲームObject名</summary>
	public const string Check = "Check";
	/// <summary>リーダー ゲームObject名</summary>
	public const string Leader = "Leader";
	/// <summary>レベル ゲームObject名</summary>
	public const string Lv = "Lv";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall_2 = "CharaIconSmall_2";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall_3 = "CharaIconSmall_3";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall_4 = "CharaIconSmall_4";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall_5 = "CharaIconSmall_5";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall_6 = "CharaIconSmall_6";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall_7 = "CharaIconSmall_7";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall_8 = "CharaIconSmall_8";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall_9 = "CharaIconSmall_9";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall_10 = "CharaIconSmall_10";
	/// <summary>売却で変化する金額 ゲームObject名</summary>
	public const string Money = "Money";
	/// <summary>ラベル ゲームObject名</summary>
	public const string Str = "Str";
	/// <summary>売却金額 ゲームObject名</summary>
	public const string Num = "Num";
	/// <summary>黒背景 ゲームObject名</summary>
	public const string Note = "Note";

	/// <summary>
	/// Builds a selected icon name; 10 gives "CharaIconSmall_10". Slots 1 to 10 are listed, counted
	/// from one.
	/// </summary>
	public static string Get_CharaIconSmall_X(object arg0)
	{
		// Numbers are not zero-padded, so 1 gives "CharaIconSmall_1", not "CharaIconSmall_01".
		return string.Format(
				CharaIconSmall_Format,
				arg0);
	}

	/// <summary>
	/// The underscore must stay to match the CharaIconSmall_ constants.
	/// </summary>
	private const string CharaIconSmall_Format = "CharaIconSmall_{0}";
}
