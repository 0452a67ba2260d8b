//==========================================================
// SKILL_TRIGGER_TYPE.cs
//==========================================================

//! スキル発動条件タイプ
public enum SKILL_TRIGGER_TYPE {
	/// <summary>
	/// NONE is 0 and the rest follow in order. For example, TURN is 4, LEADER is 16 and
	/// UNIT_CHARA_ID is 20.
	/// </summary>
	NONE = 0,			///< NONE

	PASSIVE,			///< PASSIVE

	HP_DOWN_RATE,		///< HP_DOWN_RATE

	HP_UP_RATE,			///< HP_UP_RATE

	TURN,				///< TURN

	TURN_ELAPSED,		///< TURN_ELAPSED

	CHAIN_DOWN_VALUE,	///< CHAIN_DOWN_VALUE

	CHAIN_UP_VALUE,		///< CHAIN_UP_VALUE

	COMBO_DOWN_VALUE,	///< COMBO_DOWN_VALUE

	COMBO_UP_VALUE,		///< COMBO_UP_VALUE

	LACRYMA_TYPE,		///< LACRYMA_TYPE

	TIME_DOWN_RATE,		///< TIME_DOWN_RATE

	TIME_UP_RATE,		///< TIME_UP_RATE

	HEAT_DOWN_RATE,		///< HEAT_DOWN_RATE

	HEAT_UP_RATE,		///< HEAT_UP_RATE

	HEAT_MAX,			///< HEAT_MAX

	LEADER,				///< LEADER

	TRIGGER_COUNT,		///< TRIGGER_COUNT

	RANDOM,				///< RANDOM

	UNIT_SAME_ID,		///< UNIT_SAME_ID

	UNIT_CHARA_ID,		///< UNIT_CHARA_ID

	/// <summary>
	/// This is the count of trigger types, 21.
	/// </summary>
	SIZEOF,				///< num
};
