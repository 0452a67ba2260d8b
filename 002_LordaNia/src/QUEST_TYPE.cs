//==========================================================
// QUEST_TYPE.cs
//==========================================================

//! クエストタイプ
public enum QUEST_TYPE {
	/// <summary>
	/// The values are implicit, so inserting a member shifts every later number. For example, MAIN
	/// is 1 and COLLECTION is 9.
	/// </summary>
	NONE = 0,		///< NONE

	MAIN,			///< MAIN

	SUB,			///< SUB

	FREE,			///< FREE

	DAILY,			///< DAILY

	LIMITED_TIME,	///< LIMITED_TIME

	FULL_TIME,		///< FULL_TIME

	ADVANCED,		///< ADVANCED

	GUERRILLA,		///< GUERRILLA

	COLLECTION,		///< COLLECTION

	/// <summary>
	/// This is the count of quest types, 10. Keep it last.
	/// </summary>
	SIZEOF			///< num
}
