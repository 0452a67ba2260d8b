/*
 * Loads evolve money costs keyed by rarity from a CSV text asset and looks entries up by rarity.
 * Init must run before LoadData, and Destroy drops the dictionary.
 */
using UnityEngine;
using SydeRel;
using System.Collections.Generic;

public class LoadUnitEvolveCostData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_unit_combine_evolve_cost.csv";
	
	public enum COLUMN_INDEX : int 
	{
		RARE	= 0,
		MONEY,
		SIZEOF,
	}
	private Dictionary<uint,MasterUnitEvolveCostData>	mDataList;
	
	public LoadUnitEvolveCostData() {}
	
	public Dictionary<uint, MasterUnitEvolveCostData> GetDataList()		{ return mDataList; }
	
	public void Init() {
		if ( mDataList == null ) 
			mDataList = new Dictionary<uint, MasterUnitEvolveCostData>();
		mDataList.Clear();
	}
	
	public void Destroy() {
		mDataList.Clear();			
		mDataList = null;
	}
	
	public void LoadData() {
		TextAsset	textAsset	= FTBSUtility.getResource( LoadUnitEvolveCostData.FILE_NAME , typeof(TextAsset) ) as TextAsset;
		if( textAsset != null ) {
			string[][] csvData = CUtility.parseCsvData(textAsset.ToString());
			for( int i = 0 ; i < csvData.Length ; i ++ ) {
				MasterUnitEvolveCostData	data	= new MasterUnitEvolveCostData();
				
				// Both cells go through Parse, so a blank or non-numeric value throws. Add throws
				// on a repeated rarity.
				data.mRare = uint.Parse(csvData[i][(int)COLUMN_INDEX.RARE]);
				data.mMoney = int.Parse(csvData[i][(int)COLUMN_INDEX.MONEY]);
				
				mDataList.Add(data.mRare, data);
			}
		}
	}
	
	/// <summary>
	/// Returns null when there is no row for the rarity.
	/// </summary>
	public MasterUnitEvolveCostData GetData(uint rare)
	{
		if (mDataList.ContainsKey(rare))
		{
			return mDataList[rare];
		}
		return null;
	}
}
