//------------------------------------------------------------------------------
// データベースから取れる値と内部での扱う値の対応を行うEnumクラス
// GachaTable
//------------------------------------------------------------------------------
using System.Collections.Generic;

/// <summary>
/// Converts gacha play kind names, including the suffixed "Premium10" and "Event10" variants, to
/// and from GACHA_PLAY_KIND.
/// </summary>
public class CEnumGachaPlayKind
{
	public const int _ERR_PARSE = -1;												// Err
	
	// 文字列変換用
	private static Dictionary<string,int> dictEnum	= null;				

	// 文字列からenumへ変換
	public static GACHA_PLAY_KIND fromString( string str )
	{
		switch (str) {
		case "None"				: return GACHA_PLAY_KIND.NONE;
		case "Normal"			: return GACHA_PLAY_KIND.NORMAL;
		case "Premium"			: return GACHA_PLAY_KIND.PREMIUM;
		// The stored name has no underscore, so "Premium10" maps to PREMIUM_10; toString returns
		// "PREMIUM_10", which this switch does not accept.
		case "Premium10"		: return GACHA_PLAY_KIND.PREMIUM_10;
		case "Event"			: return GACHA_PLAY_KIND.EVENT;
		case "Event10"			: return GACHA_PLAY_KIND.EVENT_10;
		case "Ticket"			: return GACHA_PLAY_KIND.TICKET;
		}
		// Compare the result with (GACHA_PLAY_KIND)_ERR_PARSE to detect an unknown name, since
		// enum casts do not validate the value.
		return (GACHA_PLAY_KIND)_ERR_PARSE; // Err
	}	

	// enumから変換
	public static string toString( int val )
	{
		// val is cast without a range check, so any unlisted int returns "_ERROR" instead of
		// throwing.
		switch ( (GACHA_PLAY_KIND)val ) {
		case GACHA_PLAY_KIND.NONE		: return "NONE";
		case GACHA_PLAY_KIND.NORMAL		: return "NORMAL";
		case GACHA_PLAY_KIND.PREMIUM	: return "PREMIUM";
		case GACHA_PLAY_KIND.PREMIUM_10	: return "PREMIUM_10";
		case GACHA_PLAY_KIND.EVENT		: return "EVENT";
		case GACHA_PLAY_KIND.EVENT_10	: return "EVENT_10";
		case GACHA_PLAY_KIND.TICKET	: return "TICKET";
		}
		return "_ERROR";
	}
	
}
