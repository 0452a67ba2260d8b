/*
 * Builds experience tables from a CSV text asset in which each row gives a table ID, a level and
 * an experience value. Rows that share an ID are merged into one MasterUnitExpData, whose inner
 * dictionary maps level to experience. Init must run first.
 */
using UnityEngine;
using SydeRel;
using System.Collections.Generic;
using System.Globalization;

public class LoadUnitExpData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_unit_exp.csv";
	
	public enum COLUMN_INDEX : int 
	{
		ID	= 0,
		LV			,
		EXP			,	

		SIZEOF		,
	}
	private Dictionary<uint, MasterUnitExpData>	mDataList;
	
	public LoadUnitExpData() {}

	public void Init() {
		if ( mDataList == null ) 
			mDataList = new Dictionary<uint, MasterUnitExpData>();
		mDataList.Clear();
	}	


	public void Destroy() {
		mDataList.Clear();			
		mDataList = null;
	}
	
	public void LoadData() {
		TextAsset	textAsset	= FTBSUtility.getResource( LoadUnitExpData.FILE_NAME , typeof(TextAsset) ) as TextAsset;
		if( textAsset != null ) {
			string[][] csvData = CUtility.parseCsvData(textAsset.ToString());
			for( int i = 0 ; i < csvData.Length ; i ++ ) {
				uint	id		= csvData[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault(0);
				uint	lv	= csvData[i][(int)COLUMN_INDEX.LV].ToUIntOrDefault(1);
				// When an (ID, level) pair repeats, the first row is kept and later ones are
				// dropped.
				if (mDataList.ContainsKey(id))
				{
					if (!mDataList[id].mUnitExpData.ContainsKey(lv))
					{
						// Later rows for an ID are parsed with the invariant culture, so a dot is
						// the decimal separator. double.Parse throws on a blank cell.
						double exp = double.Parse(csvData[i][(int)COLUMN_INDEX.EXP], CultureInfo.InvariantCulture);
						mDataList[id].mUnitExpData.Add(lv, exp);
					}
				}
				else
				{
					MasterUnitExpData	data	= new MasterUnitExpData();

					data.mId = id;
					data.mUnitExpData = new Dictionary<uint, double>();
					// The first row of an ID is read through ToIntOrDefault with fallback 0 and
					// then widened to double.
					int exp = csvData[i][(int)COLUMN_INDEX.EXP].ToIntOrDefault(0);
					data.mUnitExpData.Add(lv, (double)exp);
					mDataList.Add(data.mId, data);
				}
			}
		}
	}
	
	public MasterUnitExpData GetData(uint id)
	{
		if (mDataList.ContainsKey(id))
		{
			return mDataList[id];
		}
		return null;
	}
}
