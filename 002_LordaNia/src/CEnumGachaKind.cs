//------------------------------------------------------------------------------
// データベースから取れる値と内部での扱う値の対応を行うEnumクラス
// GachaTable
//------------------------------------------------------------------------------
using System.Collections.Generic;

/// <summary>
/// Holds only static conversions between stored gacha kind names and GACHA_KIND; neither method
/// throws on unknown input.
/// </summary>
public class CEnumGachaKind
{
	public const int _ERR_PARSE = -1;												// Err
	
	// 文字列変換用
	private static Dictionary<string,int> dictEnum	= null;				

	// 文字列からenumへ変換
	public static GACHA_KIND fromString( string str )
	{
		// Matching is exact and case-sensitive, so "Normal" gives NORMAL, but "NORMAL" or null
		// falls through to the error return.
		switch (str) {
		case "None"				: return GACHA_KIND.NONE;
		case "Normal"			: return GACHA_KIND.NORMAL;
		case "Premium"			: return GACHA_KIND.PREMIUM;
		case "Event"			: return GACHA_KIND.EVENT;
		case "Ticket"			: return GACHA_KIND.TICKET;
		}
		return (GACHA_KIND)_ERR_PARSE; // Err
	}	

	// enumから変換
	public static string toString( int val )
	{
		// Any int outside the listed members, such as the -1 from a failed parse, reaches the
		// "_ERROR" return.
		switch ( (GACHA_KIND)val ) {
		case GACHA_KIND.NONE		: return "NONE";
		case GACHA_KIND.NORMAL		: return "NORMAL";
		case GACHA_KIND.PREMIUM		: return "PREMIUM";
		case GACHA_KIND.EVENT		: return "EVENT";
		case GACHA_KIND.TICKET		: return "TICKET";
		}
		return "_ERROR";
	}
	
}
