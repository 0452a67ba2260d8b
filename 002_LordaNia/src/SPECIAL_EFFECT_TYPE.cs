//==========================================================
// SPECIAL_EFFECT_TYPE.cs
//==========================================================

//! 特殊状態タイプ
public enum SPECIAL_EFFECT_TYPE {
	/// <summary>
	/// The member name and its comment differ: ATK_REF_RATE is commented ATTACK_REFLECTION_RATE.
	/// Its value is 1.
	/// </summary>
	NONE = 0,			///< NONE

	ATK_REF_RATE,		///< ATTACK_REFLECTION_RATE

	ATK_VALUE,			///< ATK_VALUE

	ATK_RANDOM,			///< ATK_RANDOM

	HP_REF_RATE,		///< HP_REF_RATE

	TURN,				///< TURN

	HEAL_RATE,			///< HEAL_RATE

	HEAL_VALUE,			///< HEAL_VALUE

	LACRYMA_CHANGE,		///< LACRYMA_CHANGE

	LACRYMA_RANK_CHANGE,	///< LACRYMA_RANK_CHANGE

	LACRYMA_FREEZE,		///< LACRYMA_FREEZE

	USE_SKILL,			///< USE_SKILL

	TIME,				///< TIME

	/// <summary>
	/// This is the count of special effect types, 13.
	/// </summary>
	SIZEOF				///< num
};
