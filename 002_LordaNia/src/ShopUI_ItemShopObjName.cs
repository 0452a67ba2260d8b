using UnityEngine;

/// <summary>
/// アイテムショップ一覧画面で利用するUI名文字列クラス
/// </summary>
public static class ShopUI_ItemShopObjName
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
	/// <summary> ゲームObject名</summary>
	public const string fadebg = "fadebg";

	/// <summary>
	/// Builds "btn" plus the argument; 1 gives "btn1". This class lists no btn constants, so every
	/// button name on this screen comes from here.
	/// </summary>
	public static string Get_btnX(object arg0)
	{
		return string.Format(
				btn_Format,
				arg0);
	}

	/// <summary>
	/// No separator between prefix and number.
	/// </summary>
	private const string btn_Format = "btn{0}";
}
