using UnityEngine;

/// <summary>
/// 報酬一覧画面で利用するUI名文字列クラス
/// </summary>
public static class RaidUI_RewardObjName
{
	/// <summary>黒背景 ゲームObject名</summary>
	public const string Window = "Window";
	/// <summary>GetRewardLwf ゲームObject名</summary>
	public const string GetRewardLwf = "GetRewardLwf";
	/// <summary>OKボタン ゲームObject名</summary>
	public const string OkBtn = "OkBtn";
	/// <summary>OKボタンLabel ゲームObject名</summary>
	public const string OkLabel = "OkLabel";
	/// <summary>報酬オブジェクト0 ゲームObject名</summary>
	public const string RewardObject_0 = "RewardObject_0";
	/// <summary>報酬名 ゲームObject名</summary>
	public const string RewardLabel = "RewardLabel";
	/// <summary>ユニット ゲームObject名</summary>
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
	/// <summary>枠線 ゲームObject名</summary>
	public const string RareStar = "RareStar";
	/// <summary>アイテム ゲームObject名</summary>
	public const string ItemIconSmall = "ItemIconSmall";
	/// <summary>報酬オブジェクト1 ゲームObject名</summary>
	public const string RewardObject_1 = "RewardObject_1";
	/// <summary>名前 ゲームObject名</summary>
	public const string Label = "Label";

	/// <summary>
	/// Builds a reward slot name; 1 gives "RewardObject_1". Only slots 0 and 1 have constants here.
	/// </summary>
	public static string Get_RewardObject_X(object arg0)
	{
		// Any value is formatted as is, so slot numbers past 1 produce names not listed above.
		return string.Format(
				RewardObject_Format,
				arg0);
	}

	/// <summary>
	/// The underscore is part of the name; "RewardObject1" would not match.
	/// </summary>
	private const string RewardObject_Format = "RewardObject_{0}";
}
