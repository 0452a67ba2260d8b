/*
 * Reads fixed enemy formation positions. Each CSV row gives an ID followed by five x, y, z
 * triples, which are stored as five Vector3 values under that ID. Init must run before LoadData,
 * and a repeated ID makes Add throw.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using SydeRel;

/*
 * 敵の配置位置マスターデータ
 */
public class LoadEnemyPosData {
	/// <summary>
	/// Each row must have 1 + 3 × 5 = 16 columns for the loop below.
	/// </summary>
	private const int ENEMY_NUM = 5;
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_enemy_party_position.csv";
	
	private Dictionary<string, MasterEnemyPartyPositionData> mDataList;
	public LoadEnemyPosData() {
	}

	public void Init() {
		if (mDataList == null) {
			mDataList = new Dictionary<string, MasterEnemyPartyPositionData>();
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

			for( int i = 0; i < values.Length; i++ ) {
				MasterEnemyPartyPositionData restricted = new MasterEnemyPartyPositionData();
				
				restricted.mId = values[i][(int)COLUMN_INDEX.ID];

                restricted.mPosData = new Vector3[ENEMY_NUM];

                // Enemy j reads columns 1+3j to 3+3j; j = 2 gives columns 7, 8 and 9. Blank or bad
                // cells become 0.
                for (int j = 0; j < ENEMY_NUM; ++j)
                {
                    restricted.mPosData[j] = new Vector3(
                        values[i][(int)COLUMN_INDEX.ENEMY_POS_X + (j * 3)].ToFloatOrDefault(0f),
                        values[i][(int)COLUMN_INDEX.ENEMY_POS_Y + (j * 3)].ToFloatOrDefault(0f),
                        values[i][(int)COLUMN_INDEX.ENEMY_POS_Z + (j * 3)].ToFloatOrDefault(0f)
                    );
                }
                mDataList.Add( restricted.mId, restricted );
			}
		}
		
	}
	
	public MasterEnemyPartyPositionData GetData(string id) {
		if (mDataList.ContainsKey(id)) {
			return mDataList[id];
		}
		return null;
	}
	
	/// <summary>
	/// Only the first triple is named; the other triples are reached by offset from these.
	/// </summary>
	public enum COLUMN_INDEX {
		ID,
		ENEMY_POS_X,
		ENEMY_POS_Y,
		ENEMY_POS_Z,
	}
}
