//------------------------------------------------------------------------------
// データベースから取れる値と内部での扱う値の対応を行うEnumクラス
// PresentTable,MessageTable
//------------------------------------------------------------------------------
using System.Collections.Generic;

// プレゼント種別.
public class CEnumPresentKind
{
	public const int _ERR_PARSE = -1;												// Err
	
	// 文字列変換用
	private static Dictionary<string,int> dictEnum	= null;				

	// 文字列からenumへ変換
	public static PRESENT_KIND fromString( string str )
	{
		// Accepts the six PascalCase names exactly as written; anything else, including null,
		// falls through to the error return.
		switch (str) {
		case "None"	: return PRESENT_KIND.NONE;
		case "Unit"	: return PRESENT_KIND.UNIT;
		case "Item"	: return PRESENT_KIND.ITEM;
		case "Money"	: return PRESENT_KIND.MONEY;
		case "Billing"	: return PRESENT_KIND.BILLING;
		case "Point"	: return PRESENT_KIND.POINT;
		}
		// The error value is -1 cast to PRESENT_KIND, so check for it before using the result as a
		// real kind.
		return (PRESENT_KIND)_ERR_PARSE; // Err
	}	

	// enumから変換
	public static string toString( int val )
	{
		// Writes upper-case names such as "BILLING", which do not parse back through fromString;
		// unlisted ints give "_ERROR".
		switch ( (PRESENT_KIND)val ) {
		case PRESENT_KIND.NONE	: return "NONE";
		case PRESENT_KIND.UNIT	: return "UNIT";
		case PRESENT_KIND.ITEM	: return "ITEM";
		case PRESENT_KIND.MONEY	: return "MONEY";
		case PRESENT_KIND.BILLING	: return "BILLING";
		case PRESENT_KIND.POINT	: return "POINT";
		}
		return "_ERROR";
	}
	
}
