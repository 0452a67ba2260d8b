using UnityEngine;

/// <summary>
/// 課金ポイント一覧画面で利用するUI名文字列クラス
/// </summary>
public static class ShopUI_BillingPointObjName
{
	/// <summary>スクロール ゲームObject名</summary>
	public const string Scroll = "Scroll";
	/// <summary>スクロールパネルベース ゲームObject名</summary>
	public const string ScrollPanelBase = "ScrollPanelBase";
	/// <summary>スクロールビュー ゲームObject名</summary>
	public const string ScrollView = "ScrollView";
	/// <summary>グリッド ゲームObject名</summary>
	public const string Grid = "Grid";
	/// <summary>スクロールバー ゲームObject名</summary>
	public const string ScrollBar = "ScrollBar";
	/// <summary>スクロールバー前景 ゲームObject名</summary>
	public const string ScrollBarForeground = "ScrollBarForeground";
	/// <summary>ページタイトル ゲームObject名</summary>
	public const string PageTitle = "PageTitle";
	/// <summary>戻るボタン ゲームObject名</summary>
	public const string BackBtn = "BackBtn";
	/// <summary>LabelCustom ゲームObject名</summary>
	public const string LabelCustom = "LabelCustom";
	/// <summary>ボタンコンテナ ゲームObject名</summary>
	public const string btncontainer = "btncontainer";
	/// <summary> ゲームObject名</summary>
	public const string btn1 = "btn1";
	/// <summary> ゲームObject名</summary>
	public const string btn2 = "btn2";
	/// <summary>背景 ゲームObject名</summary>
	public const string fadebg = "fadebg";

	/// <summary>
	/// Builds a button name with no separator; 2 gives "btn2". Only btn1 and btn2 are listed.
	/// </summary>
	public static string Get_btnX(object arg0)
	{
		// The number is appended straight after "btn", so 12 gives "btn12", not a second-level
		// name.
		return string.Format(
				btn_Format,
				arg0);
	}

	/// <summary>
	/// No underscore here, unlike most other screens' formats.
	/// </summary>
	private const string btn_Format = "btn{0}";
}
