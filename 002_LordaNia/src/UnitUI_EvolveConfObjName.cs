using UnityEngine;

/// <summary>
/// ユニット進化確認画面で利用するUI名文字列クラス
/// </summary>
public static class UnitUI_EvolveConfObjName
{
	/// <summary>黒背景 ゲームObject名</summary>
	public const string MainRoot = "MainRoot";
	/// <summary>決定 ゲームObject名</summary>
	public const string BtnOK = "BtnOK";
	/// <summary>ラベル ゲームObject名</summary>
	public const string Label = "Label";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Top = "Top";
	/// <summary>Base ゲームObject名</summary>
	public const string Base = "Base";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Atk = "Atk";
	/// <summary>遷移する先のステータスの数値 ゲームObject名</summary>
	public const string AtkNum = "AtkNum";
	/// <summary>疑問 ゲームObject名</summary>
	public const string CharaIcon = "CharaIcon";
	/// <summary>好き ゲームObject名</summary>
	public const string Frame = "Frame";
	/// <summary>Attention ゲームObject名</summary>
	public const string New = "New";
	/// <summary>Touch ゲームObject名</summary>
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
	/// <summary>好き ゲームObject名</summary>
	public const string RareStar = "RareStar";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Cost = "Cost";
	/// <summary>遷移する先のステータスの数値 ゲームObject名</summary>
	public const string CostNum = "CostNum";
	/// <summary>疑問 ゲームObject名</summary>
	public const string HP = "HP";
	/// <summary>遷移する先のステータスの数値 ゲームObject名</summary>
	public const string HPNum = "HPNum";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Name = "Name";
	/// <summary>疑問 ゲームObject名</summary>
	public const string BasePlate = "BasePlate";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Fabric = "Fabric";
	/// <summary>疑問 ゲームObject名</summary>
	public const string ItemIconSmall_5 = "ItemIconSmall_5";
	/// <summary>Check ゲームObject名</summary>
	public const string Check = "Check";
	/// <summary>Text2 ゲームObject名</summary>
	public const string Text2 = "Text2";
	/// <summary>疑問 ゲームObject名</summary>
	public const string ItemIconSmall_1 = "ItemIconSmall_1";
	/// <summary>疑問 ゲームObject名</summary>
	public const string ItemIconSmall_2 = "ItemIconSmall_2";
	/// <summary>疑問 ゲームObject名</summary>
	public const string ItemIconSmall_3 = "ItemIconSmall_3";
	/// <summary>疑問 ゲームObject名</summary>
	public const string ItemIconSmall_4 = "ItemIconSmall_4";
	/// <summary>疑問 ゲームObject名</summary>
	public const string FabricPlate = "FabricPlate";
	/// <summary>に変更 ゲームObject名</summary>
	public const string Money = "Money";
	/// <summary>疑問 ゲームObject名</summary>
	public const string MoneyStr = "MoneyStr";
	/// <summary>疑問 ゲームObject名</summary>
	public const string MoneyNum = "MoneyNum";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Arrow = "Arrow";
	/// <summary>黒背景 ゲームObject名</summary>
	public const string Bottom = "Bottom";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Plate = "Plate";
	/// <summary>ページタイトル ゲームObject名</summary>
	public const string PageTitle = "PageTitle";
	/// <summary>戻るボタン ゲームObject名</summary>
	public const string BackBtn = "BackBtn";
	/// <summary>LabelCustom ゲームObject名</summary>
	public const string LabelCustom = "LabelCustom";

	/// <summary>
	/// Builds a material icon name; 3 gives "ItemIconSmall_3". Constants cover 1 to 5, so the count
	/// starts at one.
	/// </summary>
	public static string Get_ItemIconSmall_X(object arg0)
	{
		// No range check; 0 or 6 yields names no constant lists.
		return string.Format(
				ItemIconSmall_Format,
				arg0);
	}

	/// <summary>
	/// The underscore must stay to match the ItemIconSmall_ constants.
	/// </summary>
	private const string ItemIconSmall_Format = "ItemIconSmall_{0}";
}
