//==========================================================
// SKILL_TYPE.cs
//==========================================================

//! スキルタイプ
public enum SKILL_TYPE {
	/// <summary>
	/// NONE is 0, PASSIVE is 1 and ACTIVE is 2.
	/// </summary>
	NONE = 0,	///< NONE

	PASSIVE,	///< PASSIVE

	ACTIVE,		///< ACTIVE

	/// <summary>
	/// This is the count, 3.
	/// </summary>
	SIZEOF,		///< num
};
