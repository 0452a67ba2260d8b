//------------------------------------------------------------------------------
// データベースから取れる値と内部での扱う値の対応を行うEnumクラス
// SkillTriggerTypeTable
//------------------------------------------------------------------------------
using System.Collections.Generic;

// 発動条件タイプ.
public class CEnumSkillTriggerType
{
	/// <summary>
	/// Result of fromString for unmatched names. Because enum casts are unchecked, it travels as an
	/// ordinary SKILL_TRIGGER_TYPE value and must be compared explicitly by callers.
	/// </summary>
	public const int _ERR_PARSE						= -1;												// Err
	
	// 文字列変換用
	private static Dictionary<string,int> dictEnum	= null;				

	// 文字列からenumへ変換
	public static SKILL_TRIGGER_TYPE fromString( string str )
	{
		// Each case compares the database trigger name exactly and case-sensitively. Names are
		// PascalCase, and compound ones map to upper-case underscore members, e.g. "HpDownRate" to
		// HP_DOWN_RATE.
		switch (str) {
		case "None"			: return SKILL_TRIGGER_TYPE.NONE;					// なし
		case "Passive"		: return SKILL_TRIGGER_TYPE.PASSIVE;				// 初期化時
		case "HpDownRate"	: return SKILL_TRIGGER_TYPE.HP_DOWN_RATE;			// 被ダメージによるHP減少量(%)
		case "HpUpRate"		: return SKILL_TRIGGER_TYPE.HP_UP_RATE;				// 回復によるHP上昇量(%)
		case "Turn"			: return SKILL_TRIGGER_TYPE.TURN;					// ターン開始時
		case "TurnElapsed"	: return SKILL_TRIGGER_TYPE.TURN_ELAPSED;			// ターン経過後
		case "ChainDownValue"	: return SKILL_TRIGGER_TYPE.CHAIN_DOWN_VALUE;			// 途中切れによるチェイン減少量
		case "ChainUpValue"		: return SKILL_TRIGGER_TYPE.CHAIN_UP_VALUE;				// チェイン増加量
		case "ComboDownValue"	: return SKILL_TRIGGER_TYPE.COMBO_DOWN_VALUE;			// 途中切れによる
		case "ComboUpValue"		: return SKILL_TRIGGER_TYPE.COMBO_UP_VALUE;
		case "LacrymaType"		: return SKILL_TRIGGER_TYPE.LACRYMA_TYPE;				// ラクリマ属性
		case "TimeDownRate"		: return SKILL_TRIGGER_TYPE.TIME_DOWN_RATE;				// 残り時間
		case "TimeUpRate"		: return SKILL_TRIGGER_TYPE.TIME_UP_RATE;				// 増加時間
		case "HeatDownRate"		: return SKILL_TRIGGER_TYPE.HEAT_DOWN_RATE;				// 被ダメージによるヒート減少量
		case "HeatUpRate"		: return SKILL_TRIGGER_TYPE.HEAT_UP_RATE;				// ヒート増加量
		case "HeatMax"			: return SKILL_TRIGGER_TYPE.HEAT_MAX;					// ヒート最大までチャージ
		case "Leader"			: return SKILL_TRIGGER_TYPE.LEADER;						// リーダー
		case "TriggerCount"		: return SKILL_TRIGGER_TYPE.TRIGGER_COUNT;				// 発動カウント 
		case "Random"			: return SKILL_TRIGGER_TYPE.RANDOM;						// ランダム 
		// UnitSameId and UnitCharaId are distinct triggers; a misspelled name here returns the
		// error value silently rather than failing at compile time.
		case "UnitSameId"		: return SKILL_TRIGGER_TYPE.UNIT_SAME_ID;				// 同じユニットID
		case "UnitCharaId"		: return SKILL_TRIGGER_TYPE.UNIT_CHARA_ID;				// 同じ作品 
		}
		// Reached for null, empty or unrecognised names such as "hpdownrate" or "HP_DOWN_RATE". No
		// exception is raised, so a misspelled table entry only shows up as this value.
		return (SKILL_TRIGGER_TYPE)_ERR_PARSE; // Err
	}	

	// enumから変換
	public static string toString( int val )
	{
		// Works in the inverse direction, from an int. The cast is not range-checked, so values
		// without a case fall to "_ERROR", and the returned upper-case names differ from the
		// PascalCase ones fromString accepts.
		switch ( (SKILL_TRIGGER_TYPE)val ) {
		case SKILL_TRIGGER_TYPE.NONE			: return "NONE";
		case SKILL_TRIGGER_TYPE.PASSIVE			: return "PASSIVE";
		case SKILL_TRIGGER_TYPE.HP_DOWN_RATE	: return "HP_DOWN_RATE";
		case SKILL_TRIGGER_TYPE.HP_UP_RATE		: return "HP_UP_RATE";
		case SKILL_TRIGGER_TYPE.TURN			: return "TURN";
		case SKILL_TRIGGER_TYPE.TURN_ELAPSED	: return "TURN_ELAPSED";
		case SKILL_TRIGGER_TYPE.CHAIN_DOWN_VALUE	: return "CHAIN_DOWN_VALUE";
		case SKILL_TRIGGER_TYPE.CHAIN_UP_VALUE		: return "CHAIN_UP_VALUE";
		case SKILL_TRIGGER_TYPE.COMBO_DOWN_VALUE	: return "COMBO_DOWN_VALUE";
		case SKILL_TRIGGER_TYPE.COMBO_UP_VALUE		: return "COMBO_UP_VALUE";
		case SKILL_TRIGGER_TYPE.LACRYMA_TYPE		: return "LACRYMA_TYPE";
		case SKILL_TRIGGER_TYPE.TIME_DOWN_RATE		: return "TIME_DOWN_RATE";
		case SKILL_TRIGGER_TYPE.TIME_UP_RATE		: return "TIME_UP_RATE";
		case SKILL_TRIGGER_TYPE.HEAT_DOWN_RATE		: return "HEAT_DOWN_RATE";
		case SKILL_TRIGGER_TYPE.HEAT_UP_RATE		: return "HEAT_UP_RATE";
		case SKILL_TRIGGER_TYPE.HEAT_MAX			: return "HEAT_MAX";
		case SKILL_TRIGGER_TYPE.LEADER				: return "LEADER";
		case SKILL_TRIGGER_TYPE.TRIGGER_COUNT		: return "TRIGGER_COUNT";
		case SKILL_TRIGGER_TYPE.RANDOM				: return "RANDOM";
		case SKILL_TRIGGER_TYPE.UNIT_SAME_ID		: return "UNIT_SAME_ID";
		case SKILL_TRIGGER_TYPE.UNIT_CHARA_ID		: return "UNIT_CHARA_ID";
		}
		// Also returned for the parse error value unless the enum defines a member equal to -1.
		return "_ERROR";
	}
	
}
