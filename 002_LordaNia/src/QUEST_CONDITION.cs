//==========================================================
// QUEST_CONDITION.cs
//==========================================================

//! クエスト条件
public enum QUEST_CONDITION {
	/// <summary>
	/// Zero comes first, so an unset or default QUEST_CONDITION reads as NONE.
	/// </summary>
	NONE = 0,		///< NONE

	PLAYER_FLAG,	///< PLAYER_FLAG

	UNIT_LEVEL,		///< UNIT_LEVEL

	/// <summary>
	/// This holds the member count only while it stays last. Here it is 3, and it grows by one for
	/// each member added above it.
	/// </summary>
	SIZEOF			///< num
}
