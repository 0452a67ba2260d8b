using UnityEngine;

/// <summary>
/// ユニット（キャラクター）売却で利用するUI名文字列クラス
/// </summary>
public static class UnitUI_SellWindowObjName
{
	/// <summary>黒背景 ゲームObject名</summary>
	public const string Window = "Window";
	/// <summary>ボタングループ ゲームObject名</summary>
	public const string BtnGroup = "BtnGroup";
	/// <summary>BtnYes ゲームObject名</summary>
	public const string BtnYes = "BtnYes";
	/// <summary>ラベル ゲームObject名</summary>
	public const string Label = "Label";
	/// <summary>BtnNo ゲームObject名</summary>
	public const string BtnNo = "BtnNo";
	/// <summary>背景 ゲームObject名</summary>
	public const string Grid = "Grid";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall_3 = "CharaIconSmall_3";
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
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall_1 = "CharaIconSmall_1";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall_2 = "CharaIconSmall_2";
	/// <summary>売却で変化する金額 ゲームObject名</summary>
	public const string Money = "Money";
	/// <summary>ラベル ゲームObject名</summary>
	public const string Str = "Str";
	/// <summary>売却金額 ゲームObject名</summary>
	public const string Num = "Num";
	/// <summary>黒背景 ゲームObject名</summary>
	public const string Base = "Base";
	/// <summary>黒背景 ゲームObject名</summary>
	public const string Note = "Note";
	/// <summary>Sprite ゲームObject名</summary>
	public const string Sprite = "Sprite";

	/// <summary>
	/// Builds a sell icon slot name; 7 gives "CharaIconSmall_7". The same 1 to 10 range as the sell
	/// confirmation screen applies.
	/// </summary>
	public static string Get_CharaIconSmall_X(object arg0)
	{
		// No range check; 0 or 11 yields a name no constant lists.
		return string.Format(
				CharaIconSmall_Format,
				arg0);
	}

	/// <summary>
	/// No padding and an underscore separator, matching the constants above.
	/// </summary>
	private const string CharaIconSmall_Format = "CharaIconSmall_{0}";
}
