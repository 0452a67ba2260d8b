using UnityEngine;

/// <summary>
/// チュートリアル(ユニット選択)画面で利用するUI名文字列クラス
/// </summary>
public static class TutorialUI_CharaSelectObjName
{
	/// <summary>キャラクター選択ラベル ゲームObject名</summary>
	public const string CharaSelectLabel = "CharaSelectLabel";
	/// <summary>四角い箱？ ゲームObject名</summary>
	public const string Sprite = "Sprite";
	/// <summary>キャラクター選択ラベル ゲームObject名</summary>
	public const string CharaSelectLabel2 = "CharaSelectLabel2";
	/// <summary>キャラクター選択 ゲームObject名</summary>
	public const string CharaSelectLabel3 = "CharaSelectLabel3";
	/// <summary>キャラクターオブジェクト ゲームObject名</summary>
	public const string CharaObject = "CharaObject";
	/// <summary>キャラクターオブジェクトPrefab ゲームObject名</summary>
	public const string CharaObj_0 = "CharaObj_0";
	/// <summary>キャラクター選択リストPrefab ゲームObject名</summary>
	public const string TutorialUI_CharaSelectItem = "TutorialUI_CharaSelectItem";
	/// <summary>キャラクター名 ゲームObject名</summary>
	public const string CharaNameLabel = "CharaNameLabel";
	/// <summary>ATK＝攻撃力の値 ゲームObject名</summary>
	public const string CharaAtkLabel = "CharaAtkLabel";
	/// <summary>HP体力の値 ゲームObject名</summary>
	public const string CharaHpLabel = "CharaHpLabel";
	/// <summary>ラベルHP体力 ゲームObject名</summary>
	public const string CharaHpNumLabel = "CharaHpNumLabel";
	/// <summary>ラベルATK＝攻撃力 ゲームObject名</summary>
	public const string CharaAtkNumLabel = "CharaAtkNumLabel";
	/// <summary>OK ゲームObject名</summary>
	public const string OkBtn = "OkBtn";
	/// <summary>何かラベル ゲームObject名</summary>
	public const string LabelCustom = "LabelCustom";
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
	/// <summary>黒背景 ゲームObject名</summary>
	public const string Window = "Window";
	/// <summary>キャラクターオブジェクトPrefab ゲームObject名</summary>
	public const string CharaObj_1 = "CharaObj_1";
	/// <summary>キャラクターオブジェクトPrefab ゲームObject名</summary>
	public const string CharaObj_2 = "CharaObj_2";
	/// <summary>キャラクターオブジェクトPrefab ゲームObject名</summary>
	public const string CharaObj_3 = "CharaObj_3";
	/// <summary>背景 ゲームObject名</summary>
	public const string MenuBg = "MenuBg";

	/// <summary>
	/// Builds a selection label name with no separator; 2 gives "CharaSelectLabel2". The first
	/// label has no number, so passing 1 gives "CharaSelectLabel1", which is not listed.
	/// </summary>
	public static string Get_CharaSelectLabelX(object arg0)
	{
		// Only 2 and 3 produce listed names; use the constant CharaSelectLabel for the first
		// label.
		return string.Format(
				CharaSelectLabel_Format,
				arg0);
	}

	/// <summary>
	/// No separator, unlike the CharaObj_ format below.
	/// </summary>
	private const string CharaSelectLabel_Format = "CharaSelectLabel{0}";

	/// <summary>
	/// Builds a character object name; 0 gives "CharaObj_0". Constants cover 0 to 3, so slots count
	/// from zero.
	/// </summary>
	public static string Get_CharaObj_X(object arg0)
	{
		// No range check; 4 yields "CharaObj_4", which no constant lists.
		return string.Format(
				CharaObj_Format,
				arg0);
	}

	/// <summary>
	/// The underscore is required to match the CharaObj_ constants.
	/// </summary>
	private const string CharaObj_Format = "CharaObj_{0}";
}
