/*
 * Loads a two-column table that pairs an entry ID with a unit ID from a CSV text asset into a
 * dictionary keyed by the entry ID. Init must run before use.
 */
using UnityEngine;
using SydeRel;
using System.Collections.Generic;

public class LoadUnitInitinalData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_unit_initial.csv";
	
	public enum COLUMN_INDEX : int 
	{
		ID	= 0,
		UNIT_ID	,
		SIZEOF	,
	}
	private Dictionary<uint, MasterUnitInitinalData>	mDataList;
	
	public LoadUnitInitinalData() {}

	public void Init() {
		if ( mDataList == null ) 
			mDataList = new Dictionary<uint, MasterUnitInitinalData>();
		mDataList.Clear();
	}	


	public void Destroy() {
		mDataList.Clear();			
		mDataList = null;
	}
	
	public void LoadData() {
		TextAsset	textAsset	= FTBSUtility.getResource( LoadUnitInitinalData.FILE_NAME , typeof(TextAsset) ) as TextAsset;
		if( textAsset != null ) {
			string[][] csvData = CUtility.parseCsvData(textAsset.ToString());
			for( int i = 0 ; i < csvData.Length ; i ++ ) {
				MasterUnitInitinalData	data	= new MasterUnitInitinalData();
				
				// A blank or unparsable ID falls back to 0. Two such rows both map to key 0, and
				// the second Add throws ArgumentException.
				data.mId = csvData[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault(0);
				
				data.mUnitId = csvData[i][(int)COLUMN_INDEX.UNIT_ID].ToUIntOrDefault(0);
				
				mDataList.Add(data.mId, data);
			}
		}
	}
	
	public MasterUnitInitinalData GetData(uint id)
	{
		if (mDataList.ContainsKey(id))
		{
			return mDataList[id];
		}
		return null;
	}
}
