//------------------------------------------------------------------------------
// データベースから取れる値と内部での扱う値の対応を行うEnumクラス
// ItemTable
//------------------------------------------------------------------------------
using System.Collections.Generic;

// アイテム種別
public class CEnumItemKind
{
	/// <summary>
	/// Returned by fromString, cast to ITEM_KIND, when no name matches, so callers compare against
	/// it rather than catching an exception.
	/// </summary>
	public const int _ERR_PARSE = -1;												// Err
	
	// 文字列変換用
	private static Dictionary<string,int> dictEnum	= null;				

	// 文字列からenumへ変換
	public static ITEM_KIND fromString( string str )
	{
		// Only the five exact PascalCase names are accepted; other casing, as in "equip", or
		// surrounding whitespace fails.
		switch (str) {
		case "None"		: return ITEM_KIND.NONE;
		case "Consumable"	: return ITEM_KIND.CONSUMABLE;
		case "Equip"	: return ITEM_KIND.EQUIP;
		case "Material" : return ITEM_KIND.MATERIAL;
		case "Collection" : return ITEM_KIND.COLLECTION;
		}
		return (ITEM_KIND)_ERR_PARSE; // Err
	}	

	// enumから変換
	public static string toString( int val )
	{
		// Output names are the upper-case member names, e.g. CONSUMABLE gives "CONSUMABLE", not
		// the stored "Consumable".
		switch ( (ITEM_KIND)val ) {
		case ITEM_KIND.NONE	: return "NONE";
		case ITEM_KIND.CONSUMABLE	: return "CONSUMABLE";
		case ITEM_KIND.EQUIP	: return "EQUIP";
		case ITEM_KIND.MATERIAL	: return "MATERIAL";
		case ITEM_KIND.COLLECTION	: return "COLLECTION";
		}
		return "_ERROR";
	}
	
}
