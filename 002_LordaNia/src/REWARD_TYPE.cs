//==========================================================
// REWARD_TYPE.cs
//==========================================================

//! 報酬タイプ
public enum REWARD_TYPE {
	/// <summary>
	/// NONE is 0. The types are UNIT 1, ITEM 2, MONEY 3, BILLING 4, RANDOM 5 and POINT 6.
	/// </summary>
	NONE = 0,	///< NONE

	UNIT,		///< UNIT

	ITEM,		///< ITEM

	MONEY,		///< MONEY

	BILLING,	///< BILLING

	RANDOM,		///< RANDOM

	POINT,		///< POINT

	/// <summary>
	/// This is the count of reward types, 7. Keep it last.
	/// </summary>
	SIZEOF		///< num
}
