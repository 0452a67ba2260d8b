/*
 * Builds one MasterEnemyDropData per ID from the enemy drop CSV. Each row adds one MasterEnemyDrop
 * to that ID's list, so an enemy with three drops takes three rows sharing its ID. Init must run
 * before LoadData.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using SydeRel;

/*
 * 敵ドロップマスターデータ
 */
public class LoadEnemyDropData {
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_enemy_drop.csv";
	
	private Dictionary<string, MasterEnemyDropData> mDataList;
	
	public LoadEnemyDropData() {
	}
	
	public void Init() {
		if (mDataList == null) {
			mDataList = new Dictionary<string, MasterEnemyDropData>();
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
				MasterEnemyDropData role_data = new MasterEnemyDropData();
				
				//ID
				role_data.mId = values[i][(int)COLUMN_INDEX.ID];

				// From each row only the first drop type, drop ID and drop count columns and
				// ADVENT (column 10) are read. Cells that fail to parse give 0.
				MasterEnemyDrop drop = new MasterEnemyDrop();
				//DROP_TYPE
				drop.mDropType = EnumUtils.Parse<ENEMY_DROP_TYPE>(values[i][(int)COLUMN_INDEX.DROP_TYPE]);
				//DROP_ID
				drop.mDropId = values[i][(int)COLUMN_INDEX.DROP_ID].ToUIntOrDefault(0);
				//DROP_COUNT
				drop.mDropCount = values[i][(int)COLUMN_INDEX.DROP_COUNT].ToIntOrDefault(0);
				//ADVENT
				drop.mAdvent = values[i][(int)COLUMN_INDEX.ADVENT].ToIntOrDefault(0);

				//追加またはデータ作成
				if(mDataList.ContainsKey(role_data.mId)) {
					// When the ID already exists, the role_data made above is discarded and the
					// drop is appended to the stored entry.
					mDataList[role_data.mId].mDropData.Add(drop);
				}
				else {
					role_data.mDropData = new List<MasterEnemyDrop>();
					role_data.mDropData.Add(drop);
					mDataList.Add(role_data.mId, role_data);
				}
			}
		}
	}
	
	/// <summary>
	/// Returns the stored object, whose mDropData list is shared with this loader.
	/// </summary>
	public MasterEnemyDropData GetData(string id) {
		if (mDataList.ContainsKey(id)) {
			return mDataList[id];
		}
		return null;
	}
	
	public enum COLUMN_INDEX {
		ID,
		DROP_TYPE,
		DROP_ID,
		DROP_COUNT,
		DROP_TYPE2,
		DROP_ID2,
		DROP_COUNT2,
		DROP_TYPE3,
		DROP_ID3,
		DROP_COUNT3,
		ADVENT,
		SIZEOF,
	}
}
