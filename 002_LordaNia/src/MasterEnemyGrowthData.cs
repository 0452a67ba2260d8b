/*
 * Holds growth multipliers per level for one growth table ID.
 */
using System.Collections.Generic;

/*
 * 敵キャラ成長マスターデータ
 */
public class MasterEnemyGrowth {
    public float mHpMag;
    public float mAtkMag;
    public MasterEnemyGrowth() {
	}
}

public class MasterEnemyGrowthData {
	public string mId;

	public Dictionary<uint, MasterEnemyGrowth> mGrowthData;

	public MasterEnemyGrowthData() {
	}
	
	public MasterEnemyGrowthData(MasterEnemyGrowthData data) {
		mId = data.mId;
        // A new dictionary over the same MasterEnemyGrowth objects, so changing a multiplier on
        // the copy also changes the master.
        mGrowthData = new Dictionary<uint, MasterEnemyGrowth>(data.mGrowthData);
	}
}
