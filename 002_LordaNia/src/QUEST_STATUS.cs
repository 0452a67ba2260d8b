//==========================================================
// QUEST_STATUS.cs
//==========================================================

//! クエスト状態
public enum QUEST_STATUS {
	/// <summary>
	/// The default value of 0 means NONE. OCCUR is 1, RECEIVE is 2, CLEAR is 3 and STANDBY is 4.
	/// </summary>
	NONE = 0,	///< NONE

	OCCUR,		///< OCCUR

	RECEIVE,	///< RECEIVE

	CLEAR,		///< CLEAR

	STANDBY,	///< STANDBY

	/// <summary>
	/// This is the count of states, 5. Add new members above it.
	/// </summary>
	SIZEOF		///< num
}
