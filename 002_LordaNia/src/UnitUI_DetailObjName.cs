using UnityEngine;

/// <summary>
/// ユニット詳細画面で利用するUI名文字列クラス
/// </summary>
public static class UnitUI_DetailObjName
{
	/// <summary>黒背景 ゲームObject名</summary>
	public const string MainRoot = "MainRoot";
	/// <summary>詳しくボタン ゲームObject名</summary>
	public const string ViewerBtn = "ViewerBtn";
	/// <summary>説明格納UIロジック遷移元の説明１くん ゲームObject名</summary>
	public const string BottomBlock = "BottomBlock";
	/// <summary>タブ ゲームObject名</summary>
	public const string Tabs = "Tabs";
	/// <summary>右飾り ゲームObject名</summary>
	public const string Pin_r = "Pin_r";
	/// <summary>前景 ゲームObject名</summary>
	public const string Front = "Front";
	/// <summary>LabelCustom ゲームObject名</summary>
	public const string LabelCustom = "LabelCustom";
	/// <summary>攻撃情報 ゲームObject名</summary>
	public const string AttackInfo = "AttackInfo";
	/// <summary>What ｓｓｓ ゲームObject名</summary>
	public const string Info2 = "Info2";
	/// <summary>What ｓｓｓ ゲームObject名</summary>
	public const string Info_PointNum = "Info_PointNum";
	/// <summary>What ｓｓｓ ゲームObject名</summary>
	public const string Info_Name = "Info_Name";
	/// <summary>What ｓｓｓ ゲームObject名</summary>
	public const string Info_Title = "Info_Title";
	/// <summary>What ｓｓｓ ゲームObject名</summary>
	public const string Title = "Title";
	/// <summary>Base ゲームObject名</summary>
	public const string Base = "Base";
	/// <summary>What ｓｓｓ ゲームObject名</summary>
	public const string Info_Atk = "Info_Atk";
	/// <summary>What ｓｓｓ ゲームObject名</summary>
	public const string Info_Point = "Info_Point";
	/// <summary>攻撃力情報グループ ゲームObject名</summary>
	public const string Arrow = "Arrow";
	/// <summary>What ｓｓｓ ゲームObject名</summary>
	public const string Info_AtkNum = "Info_AtkNum";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Info3 = "Info3";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Info1 = "Info1";
	/// <summary>左飾り ゲームObject名</summary>
	public const string Pin_l = "Pin_l";
	/// <summary>スキル情報 ゲームObject名</summary>
	public const string SkillInfo = "SkillInfo";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Info_Disc = "Info_Disc";
	/// <summary>基本情報 ゲームObject名</summary>
	public const string BasicInfo = "BasicInfo";
	/// <summary>リーダースキル ゲームObject名</summary>
	public const string Quest_leader_skillname_Label = "Quest_leader_skillname_Label";
	/// <summary>リーダースキル ゲームObject名</summary>
	public const string Info1_Title = "Info1_Title";
	/// <summary>リーダースキル ゲームObject名</summary>
	public const string Quest_leader_skill_Label = "Quest_leader_skill_Label";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Info2_Name = "Info2_Name";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Info2_Title = "Info2_Title";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Info2_Disc = "Info2_Disc";
	/// <summary>疑問 ゲームObject名</summary>
	public const string SpLv = "SpLv";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Info3_Name = "Info3_Name";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Info3_Title = "Info3_Title";
	/// <summary>疑問 ゲームObject名</summary>
	public const string Info3_Disc = "Info3_Disc";
	/// <summary>黒背景 ゲームObject名</summary>
	public const string RightBlock = "RightBlock";
	/// <summary>Lv ゲームObject名</summary>
	public const string Lv = "Lv";
	/// <summary>Lv ゲームObject名</summary>
	public const string LvNow = "LvNow";
	/// <summary>Lv ゲームObject名</summary>
	public const string LvMax = "LvMax";
	/// <summary>Lv ゲームObject名</summary>
	public const string ExpNum = "ExpNum";
	/// <summary>EXP ゲームObject名</summary>
	public const string Exp = "Exp";
	/// <summary>体力表示ゲージ背景 ゲームObject名</summary>
	public const string ExpGaugeFrame = "ExpGaugeFrame";
	/// <summary>表示中体力 ゲームObject名</summary>
	public const string ExpGaugeInside = "ExpGaugeInside";
	/// <summary>ATK ゲームObject名</summary>
	public const string Atk = "Atk";
	/// <summary>ATK ゲームObject名</summary>
	public const string AtkNum = "AtkNum";
	/// <summary>COST ゲームObject名</summary>
	public const string Cost = "Cost";
	/// <summary>COST ゲームObject名</summary>
	public const string CostNum = "CostNum";
	/// <summary>HP ゲームObject名</summary>
	public const string HP = "HP";
	/// <summary>ユニットHP ゲームObject名</summary>
	public const string HPNum = "HPNum";
	/// <summary>キャラクターアイコン ゲームObject名</summary>
	public const string Icon = "Icon";
	/// <summary>製造番号ラベル ゲームObject名</summary>
	public const string No = "No";
	/// <summary>製造番号 ゲームObject名</summary>
	public const string NoNum = "NoNum";
	/// <summary>キャラクターアイコン ゲームObject名</summary>
	public const string CharaIconSmall = "CharaIconSmall";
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
	/// <summary>強化ボタン ゲームObject名</summary>
	public const string Strength = "Strength";
	/// <summary>進化ボタン ゲームObject名</summary>
	public const string Evolve = "Evolve";
	/// <summary>枠線 ゲームObject名</summary>
	public const string RareStar = "RareStar";
	/// <summary>最大最小体力 ゲームObject名</summary>
	public const string LvMAX = "LvMAX";
	/// <summary>疑問 ゲームObject名</summary>
	public const string LvMAXNum = "LvMAXNum";
	/// <summary>疑問 ゲームObject名</summary>
	public const string NameBg = "NameBg";
	/// <summary>ロックボタン ゲームObject名</summary>
	public const string LockBtn = "LockBtn";
	/// <summary>ユニット名 ゲームObject名</summary>
	public const string UnitName = "UnitName";
	/// <summary>疑問 ゲームObject名</summary>
	public const string RareLwf = "RareLwf";
	/// <summary>ユニット縦回転ボタン ゲームObject名</summary>
	public const string ScaleDownBtn = "ScaleDownBtn";
	/// <summary>ユニット横回転ボタン ゲームObject名</summary>
	public const string RotateXBtn = "RotateXBtn";
	/// <summary>星の親 ゲームObject名</summary>
	public const string RareStarRoot = "RareStarRoot";
	/// <summary>疑問 ゲームObject名</summary>
	public const string RareStar1 = "RareStar1";
	/// <summary>星SdLwf ゲームObject名</summary>
	public const string StarLwf = "StarLwf";
	/// <summary>疑問 ゲームObject名</summary>
	public const string RareStar2 = "RareStar2";
	/// <summary>疑問 ゲームObject名</summary>
	public const string RareStar3 = "RareStar3";
	/// <summary>疑問 ゲームObject名</summary>
	public const string RareStar4 = "RareStar4";
	/// <summary>疑問 ゲームObject名</summary>
	public const string RareStar5 = "RareStar5";
	/// <summary>疑問 ゲームObject名</summary>
	public const string RareStar6 = "RareStar6";
	/// <summary>ページタイトル ゲームObject名</summary>
	public const string PageTitle = "PageTitle";
	/// <summary>戻るボタン ゲームObject名</summary>
	public const string BackBtn = "BackBtn";
	/// <summary>ボタングループ ゲームObject名</summary>
	public const string BtnGroup = "BtnGroup";

	/// <summary>
	/// Builds an info block name; 2 gives "Info2". Info1 to Info3 are listed.
	/// </summary>
	public static string Get_InfoX(object arg0)
	{
		// Sub-element names such as "Info2_Name" are not built here; only the block name is.
		return string.Format(
				Info_Format,
				arg0);
	}

	/// <summary>
	/// No separator, so 0 gives "Info0", which no constant lists.
	/// </summary>
	private const string Info_Format = "Info{0}";

	/// <summary>
	/// Builds a rarity star name; 5 gives "RareStar5". RareStar1 to RareStar6 are listed.
	/// </summary>
	public static string Get_RareStarX(object arg0)
	{
		// Passing nothing useful, for example an empty string, gives "RareStar", the plain frame
		// constant, not a numbered star.
		return string.Format(
				RareStar_Format,
				arg0);
	}

	/// <summary>
	/// No separator between prefix and number.
	/// </summary>
	private const string RareStar_Format = "RareStar{0}";
}
