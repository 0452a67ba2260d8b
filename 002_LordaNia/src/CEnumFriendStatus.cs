/*
 * Maps friend status between database spellings and FRIEND_STATUS: fromString reads PascalCase
 * names like "Request" and toString writes upper-case names like "REQUEST", so toString output
 * does not parse back.
 */
using System.Collections.Generic;
//------------------------------------------------------------------------------
// データベースから取れる値と内部での扱う値の対応を行うEnumクラス
// FriendTable
//------------------------------------------------------------------------------
// フレンドマスタ関連.
public class CEnumFriendStatus
{
	public const int _ERR_PARSE = -1;

	// 文字列変換用
	private static Dictionary<string,int>	dictEnum = null;

	// 文字列からenumへ変換
	public static FRIEND_STATUS fromString( string str)
	{
		switch ( str ) {
		case "None"				: return FRIEND_STATUS.NONE;
		case "Request"				: return FRIEND_STATUS.REQUEST;
		case "Receive"				: return FRIEND_STATUS.RECEIVE;
		case "Friend"				: return FRIEND_STATUS.FRIEND;
		}

		// Unmatched or null input falls through to here. Matching is case-sensitive, so "request"
		// also lands here and yields -1 cast to the enum rather than an exception.
		return (FRIEND_STATUS)CEnumFriendStatus._ERR_PARSE;
	}

	// enumから変換
	public static string toString( int val )
	{
		switch ( (FRIEND_STATUS)val )
		{
		case FRIEND_STATUS.NONE		: return "NONE";
		case FRIEND_STATUS.REQUEST	: return "REQUEST";
		case FRIEND_STATUS.RECEIVE: return "RECEIVE";
		case FRIEND_STATUS.FRIEND : return "FRIEND";
		}
		return "_ERROR";
	}
}
