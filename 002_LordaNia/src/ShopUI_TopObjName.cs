using UnityEngine;

/// <summary>
/// ショップトップ画面で利用するUI名文字列クラス
/// </summary>
public static class ShopUI_TopObjName
{
	/// <summary>TopMenuItem ゲームObject名</summary>
	public const string TopMenuItem = "TopMenuItem";
	/// <summary>回復アイテム ゲームObject名</summary>
	public const string Item0 = "Item0";
	/// <summary>名前 ゲームObject名</summary>
	public const string ItemLabel = "ItemLabel";
	/// <summary>回復アイテムLabel ゲームObject名</summary>
	public const string Recovery = "Recovery";
	/// <summary>遺産アイテム ゲームObject名</summary>
	public const string Item1 = "Item1";
	/// <summary>名前 ゲームObject名</summary>
	public const string Unit = "Unit";
	/// <summary>配布アイテム ゲームObject名</summary>
	public const string Item2 = "Item2";
	/// <summary>名前 ゲームObject名</summary>
	public const string Item = "Item";
	/// <summary>貢献メダルアイテム ゲームObject名</summary>
	public const string Item3 = "Item3";
	/// <summary>課金ポイント ゲームObject名</summary>
	public const string Chargescoin = "Charges coin";
	/// <summary>ページタイトル ゲームObject名</summary>
	public const string PageTitle = "PageTitle";
	/// <summary>戻るボタン ゲームObject名</summary>
	public const string BackBtn = "BackBtn";
	/// <summary>LabelCustom ゲームObject名</summary>
	public const string LabelCustom = "LabelCustom";
	/// <summary>トロフィーアイテム ゲームObject名</summary>
	public const string Item4 = "Item4";

	/// <summary>
	/// Builds a shop top item name; 3 gives "Item3". Constants exist for Item0 to Item4 only.
	/// </summary>
	public static string Get_ItemX(object arg0)
	{
		// The coin entry's name "Charges coin" does not follow this pattern and cannot be built
		// here.
		return string.Format(
				Item_Format,
				arg0);
	}

	/// <summary>
	/// No separator: "Item" followed directly by the number.
	/// </summary>
	private const string Item_Format = "Item{0}";
}
