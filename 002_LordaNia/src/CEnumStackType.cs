//------------------------------------------------------------------------------
// データベースから取れる値と内部での扱う値の対応を行うEnumクラス
// ItemTable
//------------------------------------------------------------------------------
using System.Collections.Generic;

// スタック制限.
public class CEnumStackType
{
	public const int _ERR_PARSE = -1;												// Err
	
	// 文字列変換用
	private static Dictionary<string,int> dictEnum	= null;				

	// 文字列からenumへ変換
	public static STACK_TYPE fromString( string str )
	{
		// Four exact names are recognised: for example, "Limit" returns STACK_TYPE.LIMIT, while
		// "limit" or null returns the -1 error value.
		switch (str) {
		case "None"		: return STACK_TYPE.NONE;
		case "One"		: return STACK_TYPE.ONE;
		case "Max"		: return STACK_TYPE.MAX;
		case "Limit"	: return STACK_TYPE.LIMIT;
		}
		// No exception is thrown for unknown input, so callers must compare against the cast error
		// value.
		return (STACK_TYPE)_ERR_PARSE; // Err
	}	

	// enumから変換
	public static string toString( int val )
	{
		// Returns upper-case names like "LIMIT", which do not parse back through fromString;
		// unlisted ints give "_ERROR".
		switch ( (STACK_TYPE)val ) {
		case STACK_TYPE.NONE		: return "NONE";
		case STACK_TYPE.ONE		: return "ONE";
		case STACK_TYPE.MAX		: return "MAX";
		case STACK_TYPE.LIMIT	: return "LIMIT";
		}
		return "_ERROR";
	}
	
}
