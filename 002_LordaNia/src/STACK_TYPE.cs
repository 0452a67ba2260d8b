//==========================================================
// STACK_TYPE.cs
//==========================================================

//! 表示方法タイプ
public enum STACK_TYPE {
	/// <summary>
	/// NONE is 0, ONE is 1, MAX is 2 and LIMIT is 3.
	/// </summary>
	NONE = 0,	///< NONE

	ONE,		///< ONE

	MAX,		///< MAX

	LIMIT,		///< LIMIT

	/// <summary>
	/// This is the count, 4.
	/// </summary>
	SIZEOF,		///< num
};
