using UnityEngine;

/// <summary>
/// ユニット画面のソート・絞り込みタイプ選択で利用するUI名文字列クラス
/// </summary>
public static class UnitUI_SortWindowObjName
{
	/// <summary>黒背景 ゲームObject名</summary>
	public const string Window = "Window";
	/// <summary>ボタングループ ゲームObject名</summary>
	public const string BtnGroup = "BtnGroup";
	/// <summary>ソートタイプ選択・BtnSort(プレハブ名兼GameObject名) ゲームObject名</summary>
	public const string Sort_1 = "Sort_1";
	/// <summary>ラベル ゲームObject名</summary>
	public const string Label = "Label";
	/// <summary>ソートタイプ選択・BtnSort(プレハブ名兼GameObject名) ゲームObject名</summary>
	public const string Sort_8 = "Sort_8";
	/// <summary>ソートタイプ選択・BtnSort(プレハブ名兼GameObject名) ゲームObject名</summary>
	public const string Sort_6 = "Sort_6";
	/// <summary>ソートタイプ選択・BtnSort(プレハブ名兼GameObject名) ゲームObject名</summary>
	public const string Sort_5 = "Sort_5";
	/// <summary>ソートタイプ選択・BtnSort(プレハブ名兼GameObject名) ゲームObject名</summary>
	public const string Sort_3 = "Sort_3";
	/// <summary>ソートタイプ選択・BtnSort(プレハブ名兼GameObject名) ゲームObject名</summary>
	public const string Sort_2 = "Sort_2";
	/// <summary>ソートタイプ選択・BtnSort(プレハブ名兼GameObject名) ゲームObject名</summary>
	public const string Sort_4 = "Sort_4";
	/// <summary>ソートタイプ選択・BtnSort(プレハブ名兼GameObject名) ゲームObject名</summary>
	public const string Sort_7 = "Sort_7";
	/// <summary>Title ゲームObject名</summary>
	public const string Title = "Title";
	/// <summary>属性色sprite ゲームObject名</summary>
	public const string Sprite = "Sprite";
	/// <summary>CloseBtn ゲームObject名</summary>
	public const string CloseBtn = "CloseBtn";
	/// <summary>Desc ゲームObject名</summary>
	public const string Desc = "Desc";

	/// <summary>
	/// Builds a sort button name; 8 gives "Sort_8". Buttons 1 to 8 are listed; the constants are
	/// not in numeric order, but the names are.
	/// </summary>
	public static string Get_Sort_X(object arg0)
	{
		// No range check; 0 or 9 yields a name no constant lists.
		return string.Format(
				Sort_Format,
				arg0);
	}

	/// <summary>
	/// The underscore must stay, and this name also serves as the prefab name.
	/// </summary>
	private const string Sort_Format = "Sort_{0}";
}
