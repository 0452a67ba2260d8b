using UnityEngine;

/// <summary>
/// 強化テストバトル後リザルト画面 ユニットリスト アイテム で利用するUI名文字列クラス
/// </summary>
public static class UnitDataItemGroupObjName
{
	/// <summary>UnitDataItemGroup ゲームObject名</summary>
	public const string UnitDataItem0 = "UnitDataItem0";
	/// <summary>MPFResultUI_UnitDataItem ゲームObject名</summary>
	public const string MPFResultUI_UnitDataItem = "MPFResultUI_UnitDataItem";
	/// <summary>黒背景 ゲームObject名</summary>
	public const string BackSprite = "BackSprite";
	/// <summary>ランク ゲームObject名</summary>
	public const string UnitData = "UnitData";
	/// <summary>ユニット名 ゲームObject名</summary>
	public const string UnitName = "UnitName";
	/// <summary>強化前ATKLabel ゲームObject名</summary>
	public const string AtkPtLabel = "AtkPtLabel";
	/// <summary>強化前ATKLabel ゲームObject名</summary>
	public const string AtkPtNumLabel = "AtkPtNumLabel";
	/// <summary>ユニット絵 ゲームObject名</summary>
	public const string UnitPict = "UnitPict";
	/// <summary>キャラクターアイコン ゲームObject名</summary>
	public const string CharaIcon = "CharaIcon";
	/// <summary>コストフレーム ゲームObject名</summary>
	public const string Frame = "Frame";
	/// <summary>New ゲームObject名</summary>
	public const string New = "New";
	/// <summary>Text ゲームObject名</summary>
	public const string Text = "Text";
	/// <summary>Lock ゲームObject名</summary>
	public const string Lock = "Lock";
	/// <summary>属性色 ゲームObject名</summary>
	public const string Rare = "Rare";
	/// <summary>属性色sprite ゲームObject名</summary>
	public const string Bg = "Bg";
	/// <summary>属性色sprite ゲームObject名</summary>
	public const string Rare2 = "Rare2";
	/// <summary>Equip ゲームObject名</summary>
	public const string Equip = "Equip";
	/// <summary>枠線 ゲームObject名</summary>
	public const string RareStar = "RareStar";
	/// <summary>UnitDataItemGroup ゲームObject名</summary>
	public const string UnitDataItem1 = "UnitDataItem1";
	/// <summary>UnitDataItemGroup ゲームObject名</summary>
	public const string UnitDataItem2 = "UnitDataItem2";
	/// <summary>UnitDataItemGroup ゲームObject名</summary>
	public const string UnitDataItem3 = "UnitDataItem3";

	/// <summary>
	/// Builds a result row name; 2 gives "UnitDataItem2". Rows 0 to 3 are listed, counted from
	/// zero.
	/// </summary>
	public static string Get_UnitDataItemX(object arg0)
	{
		// Any value is formatted as is; 4 or more yields names not listed here.
		return string.Format(
				UnitDataItem_Format,
				arg0);
	}

	/// <summary>
	/// No separator between prefix and number.
	/// </summary>
	private const string UnitDataItem_Format = "UnitDataItem{0}";
}
