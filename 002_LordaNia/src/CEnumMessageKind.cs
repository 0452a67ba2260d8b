//------------------------------------------------------------------------------
// データベースから取れる値と内部での扱う値の対応を行うEnumクラス
// MessageTable
//------------------------------------------------------------------------------
using System.Collections.Generic;

// メッセージ種別.
public class CEnumMessageKind
{
	/// <summary>
	/// Error marker cast to MESSAGE_KIND by fromString, so that method can report failure without
	/// throwing and without a nullable return type.
	/// </summary>
	public const int _ERR_PARSE						= -1;												// Err
	
	// 文字列変換用
	private static Dictionary<string,int> dictEnum	= null;				

	// 文字列からenumへ変換
	public static MESSAGE_KIND fromString( string str )
	{
		// Each stored name maps to one MESSAGE_KIND member by exact, case-sensitive comparison. A
		// new message kind needs a case here and a matching case in toString, or one direction
		// returns the error value for it.
		switch (str) {
		case "None"					: return MESSAGE_KIND.NONE;
		case "Present"				: return MESSAGE_KIND.PRESENT;
		case "LoginBonus"			: return MESSAGE_KIND.LOGIN_BONUS;
		case "SerialCode"			: return MESSAGE_KIND.SERIAL_CODE;
		case "RaidBossReward"		: return MESSAGE_KIND.RAID_BOSS_REWARD;
		case "RaidBossAchievement"	: return MESSAGE_KIND.RAID_BOSS_ACHIEVEMENT;
		case "Invite"				: return MESSAGE_KIND.INVITE;
		case "DailyBonus"			: return MESSAGE_KIND.DAILY_BONUS;
		// Digits stay attached in storage: "DailyBonus2" becomes DAILY_BONUS_2, while
		// "YoyakuTop10" becomes YOYAKU_TOP10 with no added underscore, so the upper-case form
		// cannot be derived mechanically from the stored name.
		case "DailyBonus2"			: return MESSAGE_KIND.DAILY_BONUS_2;
		case "BridgeTest"			: return MESSAGE_KIND.BRIDGE_TEST;
		case "AppliStyle"			: return MESSAGE_KIND.APPLI_STYLE;
		case "DramevioOfficial"		: return MESSAGE_KIND.DRAMEVIO_OFFICIAL;
		case "DramevioPreRegist"		: return MESSAGE_KIND.DRAMEVIO_PRE_REGIST;
		case "YoyakuTop10"			: return MESSAGE_KIND.YOYAKU_TOP10;
		case "GameGift"				: return MESSAGE_KIND.GAME_GIFT;
		case "NicoPremium"			: return MESSAGE_KIND.NICO_PREMIUM;
		case "EventAchievementReward"	: return MESSAGE_KIND.EVENT_ACHIEVEMENT_REWARD;
		case "Dengeki"				: return MESSAGE_KIND.DENGEKI;
		case "LobiCommunityJoin"				: return MESSAGE_KIND.LOBI_COMMUNITY_JOIN;
		case "Commission"			: return MESSAGE_KIND.COMMISSION;
		case "Nazokue"				: return MESSAGE_KIND.NAZOKUE;
		case "DengekiB"				: return MESSAGE_KIND.DENGEKI_B;
		case "ComebackBonus"			: return MESSAGE_KIND.COMEBACK_BONUS;
		case "MpfBattleReward"			: return MESSAGE_KIND.MPF_BATTLE_REWARD;
		case "Dl90"				: return MESSAGE_KIND.DL90;

		}
		// Reached for null, empty or unrecognised strings, for example "dailybonus", since no case
		// matches them.
		return (MESSAGE_KIND)_ERR_PARSE; // Err
	}	

	// enumから変換
	public static string toString( int val )
	{
		// Produces the upper-case member names rather than the stored PascalCase names. For
		// example, toString((int)MESSAGE_KIND.LOGIN_BONUS) gives "LOGIN_BONUS", and fromString on
		// that text gives the error value.
		switch ( (MESSAGE_KIND)val ) {
		case MESSAGE_KIND.NONE						: return "NONE";
		case MESSAGE_KIND.PRESENT					: return "PRESENT";
		case MESSAGE_KIND.LOGIN_BONUS				: return "LOGIN_BONUS";
		case MESSAGE_KIND.SERIAL_CODE				: return "SERIAL_CODE";
		case MESSAGE_KIND.RAID_BOSS_REWARD			: return "RAID_BOSS_REWARD";
		case MESSAGE_KIND.RAID_BOSS_ACHIEVEMENT		: return "RAID_BOSS_ACHIEVEMENT";
		case MESSAGE_KIND.INVITE					: return "INVITE";
		case MESSAGE_KIND.DAILY_BONUS				: return "DAILY_BONUS";
		case MESSAGE_KIND.DAILY_BONUS_2				: return "DAILY_BONUS_2";
		case MESSAGE_KIND.BRIDGE_TEST				: return "BRIDGE_TEST";
		case MESSAGE_KIND.APPLI_STYLE				: return "APPLI_STYLE";
		case MESSAGE_KIND.DRAMEVIO_OFFICIAL			: return "DRAMEVIO_OFFICIAL";
		case MESSAGE_KIND.DRAMEVIO_PRE_REGIST			: return "DRAMEVIO_PRE_REGIST";
		case MESSAGE_KIND.YOYAKU_TOP10				: return "YOYAKU_TOP10";
		case MESSAGE_KIND.GAME_GIFT				: return "GAME_GIFT";
		case MESSAGE_KIND.NICO_PREMIUM				: return "NICO_PREMIUM";
		case MESSAGE_KIND.EVENT_ACHIEVEMENT_REWARD	: return "EVENT_ACHIEVEMENT_REWARD";
		case MESSAGE_KIND.DENGEKI				: return "DENGEKI";
		case MESSAGE_KIND.LOBI_COMMUNITY_JOIN						: return "LOBI_COMMUNITY_JOIN";
		// The space after the dot is legal C# member access and does not change which member is
		// matched.
		case MESSAGE_KIND. COMMISSION				: return "COMMISSION";
		case MESSAGE_KIND. NAZOKUE				: return "NAZOKUE";
		case MESSAGE_KIND. DENGEKI_B				: return "DENGEKI_B";
		case MESSAGE_KIND. COMEBACK_BONUS				: return "COMEBACK_BONUS";
		case MESSAGE_KIND. MPF_BATTLE_REWARD				: return "MPF_BATTLE_REWARD";
		case MESSAGE_KIND. DL90				: return "DL90";
		}
		// Any int not matching a case above returns this marker, including the parse error value
		// when no member shares it.
		return "_ERROR";
	}
}
