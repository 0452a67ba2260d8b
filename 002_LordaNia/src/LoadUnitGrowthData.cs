/*
 * Builds growth tables from a CSV text asset in which each row gives a string table ID, a level,
 * and HP and attack multipliers. Rows with the same ID are gathered into one MasterUnitGrowthData
 * that maps level to MasterUnitGrowth. Init must run before LoadData or GetData.
 */
using UnityEngine;
using SydeRel;
using System.Collections.Generic;

public class LoadUnitGrowthData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_unit_growth.csv";
	
	public enum COLUMN_INDEX : int 
	{
		ID	= 0,
		LV			,
		HP			,
		AP			,
		ATK			,	

		SIZEOF		,
	}
	/// <summary>
	/// Keyed by the raw ID string, so a lookup must match the cell text exactly, including case and
	/// spaces.
	/// </summary>
	private Dictionary<string, MasterUnitGrowthData>	mDataList;
	
	public LoadUnitGrowthData() {}
	
	public void Init() {
		if ( mDataList == null ) 
			mDataList = new Dictionary<string, MasterUnitGrowthData>();
		mDataList.Clear();
	}
	
	public void Destroy() {
		mDataList.Clear();			
		mDataList = null;
	}
	
	public void LoadData() {
		TextAsset	textAsset	= FTBSUtility.getResource( LoadUnitGrowthData.FILE_NAME , typeof(TextAsset) ) as TextAsset;
		if( textAsset != null ) {
			string[][] csvData = CUtility.parseCsvData(textAsset.ToString());
			for( int i = 0 ; i < csvData.Length ; i ++ ) {
				string	id		= csvData[i][(int)COLUMN_INDEX.ID];
				// A blank or unparsable level falls back to 1, so such a row competes with the
				// real level-1 row.
				uint	lv	= csvData[i][(int)COLUMN_INDEX.LV].ToUIntOrDefault(1);
				if (mDataList.ContainsKey(id))
				{
					// Duplicate (ID, level) pairs keep the first row. Both multipliers default to
					// 1.0f when their cells are blank.
					if (!mDataList[id].mGrowthData.ContainsKey(lv))
					{
						MasterUnitGrowth addData = new MasterUnitGrowth();
						addData.mHpMag = csvData[i][(int)COLUMN_INDEX.HP].ToFloatOrDefault(1.0f);
						addData.mAtkMag = csvData[i][(int)COLUMN_INDEX.ATK].ToFloatOrDefault(1.0f);
						mDataList[id].mGrowthData.Add(lv, addData);
					}
				}
				else
				{
					MasterUnitGrowthData	data	= new MasterUnitGrowthData();
					
					data.mId = id;
					data.mGrowthData = new Dictionary<uint, MasterUnitGrowth>();
					
					MasterUnitGrowth addData = new MasterUnitGrowth();
					addData.mHpMag = csvData[i][(int)COLUMN_INDEX.HP].ToFloatOrDefault(1.0f);
					addData.mAtkMag = csvData[i][(int)COLUMN_INDEX.ATK].ToFloatOrDefault(1.0f);
					data.mGrowthData.Add(lv, addData);
					mDataList.Add(data.mId, data);
				}
			}
		}
	}
	
	public MasterUnitGrowthData GetData(string id)
	{
		if (mDataList.ContainsKey(id))
		{
			return mDataList[id];
		}
		return null;
	}
}
