//------------------------------------------------------------------------------
// データベースから取れる値と内部での扱う値の対応を行うEnumクラス
// ItemTable
//------------------------------------------------------------------------------
using System.Collections.Generic;

// 商品種別
public class CEnumProductKind
{
	public const int _ERR_PARSE = -1;												// Err
	
	// 文字列変換用
	private static Dictionary<string,int> dictEnum	= null;				

	// 文字列からenumへ変換
	public static PRODUCT_KIND fromString( string str )
	{
		// Accepts the same stored names as the present kind conversion, but the results are
		// PRODUCT_KIND members, a separate enum, so the two are not interchangeable without a
		// cast.
		switch (str) {
		case "None"	: return PRODUCT_KIND.NONE;
		case "Unit"	: return PRODUCT_KIND.UNIT;
		case "Item"	: return PRODUCT_KIND.ITEM;
		case "Money"	: return PRODUCT_KIND.MONEY;
		case "Point"	: return PRODUCT_KIND.POINT;
		case "Billing"	: return PRODUCT_KIND.BILLING;
		}
		// Unknown, null or differently cased names return -1 cast to PRODUCT_KIND rather than
		// throwing.
		return (PRODUCT_KIND)_ERR_PARSE; // Err
	}	

	// enumから変換
	public static string toString( int val )
	{
		// Unlisted ints, such as the parse error value, return "_ERROR".
		switch ( (PRODUCT_KIND)val ) {
		case PRODUCT_KIND.NONE	: return "NONE";
		case PRODUCT_KIND.UNIT	: return "UNIT";
		case PRODUCT_KIND.ITEM	: return "ITEM";
		case PRODUCT_KIND.MONEY	: return "MONEY";
		case PRODUCT_KIND.POINT	: return "POINT";
		case PRODUCT_KIND.BILLING	: return "BILLING";
		}
		return "_ERROR";
	}
	
}
