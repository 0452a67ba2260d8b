//==========================================================
// RAID_BOSS_APPEAR_TYPE.cs
//==========================================================

//! レイドボス出現タイプ

//-----------------------------------------
// 備考
//-----------------------------------------
// サーバ： RaidBossAppearType.kt から
//-----------------------------------------
public enum RAID_BOSS_APPEAR_TYPE {
	/// <summary>
	/// The comment above names a server-side source for these values. Their order decides the
	/// numbers, with ENCOUNT at 1 and HELP at 2.
	/// </summary>
	NONE = 0,	///< NONE

	ENCOUNT,	///< ENCOUNT

	HELP,		///< HELP

	/// <summary>
	/// This is the count, 3. Add new members before it.
	/// </summary>
	SIZEOF		///< num
}
