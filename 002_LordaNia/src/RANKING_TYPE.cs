//==========================================================
// RANKING_TYPE.cs
//==========================================================

//! ランキングタイプ
public enum RANKING_TYPE {
	/// <summary>
	/// NONE is 0. The values run from ALL_TOP at 1 through SELF at 5.
	/// </summary>
	NONE = 0,		///< NONE

	ALL_TOP,		///< ALL_TOP

	ALL_NEAR,		///< ALL_NEAR

	FRIEND_TOP,		///< FRIEND_TOP

	FRIEND_NEAR,	///< FRIEND_NEAR

	SELF,			///< SELF

	/// <summary>
	/// This is the count of ranking types, 6. It stays accurate only while it is the last member.
	/// </summary>
	SIZEOF			///< num
}
