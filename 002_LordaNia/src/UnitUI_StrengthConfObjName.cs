using UnityEngine;

/// <summary>
/// ユニット強化確認画面で利用するUI名文字列クラス
/// </summary>
public static class UnitUI_StrengthConfObjName
{
	/// <summary>黒背景 ゲームObject名</summary>
	public const string MainRoot = "MainRoot";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Arrow = "Arrow";
	/// <summary>黒背景 ゲームObject名</summary>
	public const string Bottom = "Bottom";
	/// <summary>に変更 ゲームObject名</summary>
	public const string Money = "Money";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Ground = "Ground";
	/// <summary>ラベル ゲームObject名</summary>
	public const string Str = "Str";
	/// <summary>疑問 ゲームObject名</summary>
	public const string MoneyNum = "MoneyNum";
	/// <summary>ボタングループ ゲームObject名</summary>
	public const string BtnGroup = "BtnGroup";
	/// <summary>好き ゲームObject名</summary>
	public const string BtnSelect = "BtnSelect";
	/// <summary>ラベル ゲームObject名</summary>
	public const string Label = "Label";
	/// <summary>決定 ゲームObject名</summary>
	public const string BtnOK = "BtnOK";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Top = "Top";
	/// <summary>疑問 ゲームObject名</summary>
	public const string TopR = "TopR";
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
	public const string ExpGaugeFrame = "ExpGaugeFrame";
	/// <summary>疑問 ゲームObject名</summary>
	public const string ExpGaugeInside = "ExpGaugeInside";
	/// <summary>疑問 ゲームObject名</summary>
	public const string ExpLabel = "ExpLabel";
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
	public const string Exp = "Exp";
	/// <summary>疑問 ゲームObject名</summary>
	public const string ExpNum = "ExpNum";
	/// <summary>遷移する先のステータスの数値 ゲームObject名</summary>
	public const string AfterLv = "AfterLv";
	/// <summary>遷移する先のステータスの数値 ゲームObject名</summary>
	public const string AfterLvNum = "AfterLvNum";
	/// <summary>疑問 ゲームObject名</summary>
	public const string ChainL = "ChainL";
	/// <summary>疑問 ゲームObject名</summary>
	public const string ChainR = "ChainR";
	/// <summary>黒背景 ゲームObject名</summary>
	public const string Expwindow = "Expwindow";
	/// <summary>ラベル ゲームObject名</summary>
	public const string SpLabel = "SpLabel";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Fabric = "Fabric";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall_9 = "CharaIconSmall_9";
	/// <summary>Check ゲームObject名</summary>
	public const string Check = "Check";
	/// <summary>Text2 ゲームObject名</summary>
	public const string Text2 = "Text2";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall_10 = "CharaIconSmall_10";
	/// <summary>ユニット選択中アイコン ゲームObject名</summary>
	public const string CharaIconSmall_1 = "CharaIconSmall_1";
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
	/// <summary>ページタイトル ゲームObject名</summary>
	public const string PageTitle = "PageTitle";
	/// <summary>戻るボタン ゲームObject名</summary>
	public const string BackBtn = "BackBtn";
	/// <summary>LabelCustom ゲームObject名</summary>
	public const string LabelCustom = "LabelCustom";

	/// <summary>
	/// Builds a material icon name; 9 gives "CharaIconSmall_9". Slots 1 to 10 are listed.
	/// </summary>
	public static string Get_CharaIconSmall_X(object arg0)
	{
		// Numbers are not zero-padded and not range checked.
		return string.Format(
				CharaIconSmall_Format,
				arg0);
	}

	/// <summary>
	/// Must match the CharaIconSmall_ constants in this class.
	/// </summary>
	private const string CharaIconSmall_Format = "CharaIconSmall_{0}";
}
