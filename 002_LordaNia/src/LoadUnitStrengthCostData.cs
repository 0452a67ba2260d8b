/*
 * Loads money costs keyed by unit level from a CSV text asset and looks them up by level. Init
 * must run before LoadData and GetData, and Destroy discards the dictionary.
 */
using UnityEngine;
using SydeRel;
using System.Collections.Generic;

public class LoadUnitStrengthCostData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_unit_combine_strength_cost.csv";
	
	public enum COLUMN_INDEX : int 
	{
		LV	= 0,
		MONEY,
		SIZEOF,
	}
	private Dictionary<uint, MasterUnitStrengthCostData>	mDataList;
	
	public LoadUnitStrengthCostData() {}
	
	public Dictionary<uint, MasterUnitStrengthCostData> GetDataList()		{ return mDataList; }
	
	public void Init() {
		if ( mDataList == null ) 
			mDataList = new Dictionary<uint, MasterUnitStrengthCostData>();
		mDataList.Clear();
	}
	
	public void Destroy() {
		mDataList.Clear();			
		mDataList = null;
	}
	
	public void LoadData() {
		TextAsset	textAsset	= FTBSUtility.getResource( LoadUnitStrengthCostData.FILE_NAME , typeof(TextAsset) ) as TextAsset;
		if( textAsset != null ) {
			string[][] csvData = CUtility.parseCsvData(textAsset.ToString());
			for( int i = 0 ; i < csvData.Length ; i ++ ) {
				MasterUnitStrengthCostData	data	= new MasterUnitStrengthCostData();
				
				// Parse throws on a blank or non-numeric cell, and Add throws when a level appears
				// twice.
				data.mLv = uint.Parse(csvData[i][(int)COLUMN_INDEX.LV]);
				data.mMoney = int.Parse(csvData[i][(int)COLUMN_INDEX.MONEY]);
				
				mDataList.Add(data.mLv, data);
			}
		}
	}
	
	/// <summary>
	/// Returns null for a level that has no row.
	/// </summary>
	public MasterUnitStrengthCostData GetData(uint unit_lv)
	{
		if (mDataList.ContainsKey(unit_lv))
		{
			return mDataList[unit_lv];
		}
		return null;
	}
}
