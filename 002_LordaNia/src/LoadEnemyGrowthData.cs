/*
 * Loads enemy growth multipliers into a two-level lookup: growth table ID, then level, then HP and
 * ATK multipliers. Init must run before LoadData. Unlike the other loaders here, duplicate keys do
 * not throw; the first row for a given ID and level wins.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using SydeRel;

/*
 * 敵キャラ成長マスターデータ
 */
public class LoadEnemyGrowthData {
    // 敵キャラ成長率
    private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_enemy_growth.csv";

	private Dictionary<string, MasterEnemyGrowthData> mDataList;

	public LoadEnemyGrowthData() {
	}
	
	public void Init() {
		if (mDataList == null) {
			mDataList = new Dictionary<string, MasterEnemyGrowthData>();
		}
		mDataList.Clear();
	}
	
	public void Destroy() {
		mDataList.Clear();
		mDataList = null;
	}

	public void LoadData() {
		UnityEngine.Object data = FTBSUtility.getResource(FILE_NAME, typeof(TextAsset));

		if( data != null ) {
			string[][] values = CUtility.parseCsvData(data.ToString());
			
			for( int i = 0; i < values.Length; i++ ){

                string id = values[i][(int)COLUMN_INDEX.ID];
                // A level cell that does not parse becomes level 1, so it can collide with a real
                // level 1 row; whichever of the two comes later is then ignored.
                uint lv = values[i][(int)COLUMN_INDEX.LV].ToUIntOrDefault(1);

                if(mDataList.ContainsKey(id)) {
                    // Later rows with the same ID and level are skipped. Rows (G,1), (G,2), (G,1)
                    // leave G with levels 1 and 2, and level 1 comes from the first row.
                    if(!mDataList[id].mGrowthData.ContainsKey(lv)) {
                        MasterEnemyGrowth growth = new MasterEnemyGrowth();
                        //HP
                        growth.mHpMag	= values[i][(int)COLUMN_INDEX.HP].ToFloatOrDefault(1f);
                        //ATK
                        growth.mAtkMag	= values[i][(int)COLUMN_INDEX.ATK].ToFloatOrDefault(1f);

                        mDataList[id].mGrowthData.Add(lv, growth);
                    }
                }
                else {
                    MasterEnemyGrowthData role_data = new MasterEnemyGrowthData();
                    //ID
                    role_data.mId = id;
                    role_data.mGrowthData = new Dictionary<uint, MasterEnemyGrowth>();

                    MasterEnemyGrowth growth = new MasterEnemyGrowth();

                    //HP
                    growth.mHpMag	= values[i][(int)COLUMN_INDEX.HP].ToFloatOrDefault(1f);
                    //ATK
                    growth.mAtkMag	= values[i][(int)COLUMN_INDEX.ATK].ToFloatOrDefault(1f);

                    role_data.mGrowthData.Add(lv, growth);
                    mDataList.Add( role_data.mId, role_data );
                }
			}
		}
	}
	public MasterEnemyGrowthData GetData(string id) {
		if (mDataList.ContainsKey(id)) {
			return mDataList[id];
		}
		return null;
    }

    /// <summary>
    /// Positions double as CSV column numbers.
    /// </summary>
    public enum COLUMN_INDEX {
        //目印にするためenumを敢えて使用
        ID,
        LV,
        HP,
        ATK,
        SIZEOF,
    }

}
