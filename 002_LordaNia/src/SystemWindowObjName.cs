using UnityEngine;

/// <summary>
/// 共通ウィンドウで利用するUI名文字列クラス
/// </summary>
public static class SystemWindowObjName
{
	/// <summary>window ゲームObject名</summary>
	public const string window = "window";
	/// <summary>Label ゲームObject名</summary>
	public const string Label = "Label";
	/// <summary>名前 ゲームObject名</summary>
	public const string title = "title";
	/// <summary>ボタンコンテナ ゲームObject名</summary>
	public const string ptn1 = "ptn1";
	/// <summary>OK ゲームObject名</summary>
	public const string button1 = "button1";
	/// <summary>ボタンコンテナ ゲームObject名</summary>
	public const string ptn2 = "ptn2";
	/// <summary>NO ゲームObject名</summary>
	public const string button2 = "button2";
	/// <summary>ボタンコンテナ ゲームObject名</summary>
	public const string ptn3 = "ptn3";
	/// <summary>YES ゲームObject名</summary>
	public const string button3 = "button3";
	/// <summary>Base ゲームObject名</summary>
	public const string Base = "Base";

	/// <summary>
	/// Builds a button container name; 2 gives "ptn2". Containers 1 to 3 are listed, each paired
	/// with the button of the same number.
	/// </summary>
	public static string Get_ptnX(object arg0)
	{
		return string.Format(
				ptn_Format,
				arg0);
	}

	private const string ptn_Format = "ptn{0}";

	/// <summary>
	/// Builds a button name; 3 gives "button3". Use the same number as the container from Get_ptnX
	/// so the button is looked up inside its own container.
	/// </summary>
	public static string Get_buttonX(object arg0)
	{
		// No range check; 0 or 4 yields a name no constant lists.
		return string.Format(
				button_Format,
				arg0);
	}

	/// <summary>
	/// No separator between prefix and number.
	/// </summary>
	private const string button_Format = "button{0}";
}
