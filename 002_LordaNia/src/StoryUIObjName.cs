using UnityEngine;

/// <summary>
/// ストーリープレイヤー画面で利用するUI名文字列クラス
/// </summary>
public static class StoryUIObjName
{
	/// <summary>CharaBase ゲームObject名</summary>
	public const string CharaBase = "CharaBase";
	/// <summary>Chara0 ゲームObject名</summary>
	public const string Chara0 = "Chara0";
	/// <summary>Chara1 ゲームObject名</summary>
	public const string Chara1 = "Chara1";
	/// <summary>Chara2 ゲームObject名</summary>
	public const string Chara2 = "Chara2";
	/// <summary>Message ゲームObject名</summary>
	public const string Message = "Message";
	/// <summary>キャラクター名ラベル ゲームObject名</summary>
	public const string CharaNameLabel = "CharaNameLabel";
	/// <summary>メッセージ背景 ゲームObject名</summary>
	public const string MessageFlame = "MessageFlame";
	/// <summary>Next ゲームObject名</summary>
	public const string Next = "Next";
	/// <summary>メッセージラベル ゲームObject名</summary>
	public const string MessageLabel = "MessageLabel";
	/// <summary>キャラクター名背景 ゲームObject名</summary>
	public const string CharaNameFlame = "CharaNameFlame";
	/// <summary>メッセージLeft ゲームObject名</summary>
	public const string MessageFlameLeft = "MessageFlameLeft";
	/// <summary>背景 ゲームObject名</summary>
	public const string BackGround = "BackGround";
	/// <summary>スキップ ゲームObject名</summary>
	public const string Skip = "Skip";
	/// <summary>スキップラベル ゲームObject名</summary>
	public const string SkipLabel = "SkipLabel";

	/// <summary>
	/// Builds a story character slot name; 1 gives "Chara1". Constants cover Chara0 to Chara2, so
	/// slots count from zero.
	/// </summary>
	public static string Get_CharaX(object arg0)
	{
		// No range check; 3 yields "Chara3", which no constant lists.
		return string.Format(
				Chara_Format,
				arg0);
	}

	/// <summary>
	/// No separator between prefix and number.
	/// </summary>
	private const string Chara_Format = "Chara{0}";
}
