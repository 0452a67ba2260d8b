/*
 * Describes one enemy drop, plus the per-ID list of drops built by LoadEnemyDropData.
 */
using System.Collections.Generic;

/*
 * 敵ドロップマスターデータ
 */
public class MasterEnemyDrop
{
	public ENEMY_DROP_TYPE mDropType;
	public uint mDropId;
	public int mDropCount;
	public int mAdvent;

	public MasterEnemyDrop()
	{
	}
}

public class MasterEnemyDropData
{
	public string mId;

	public List<MasterEnemyDrop> mDropData;

	public MasterEnemyDropData()
	{
	}

	public MasterEnemyDropData(MasterEnemyDropData data) {
		mId = data.mId;
		
		// The list is new, but its MasterEnemyDrop objects are shared with the source. A null
		// source list throws.
		mDropData = new List<MasterEnemyDrop> (data.mDropData);
	}
}
