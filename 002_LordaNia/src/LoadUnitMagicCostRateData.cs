/*
 * Loads sets of four magic cost multipliers per ID from a CSV text asset, dividing each cell by
 * 10000 before storing it. Callers get back either the whole set or the one rate picked by a
 * count. Init must run before LoadData or either GetData.
 */
using UnityEngine;
using SydeRel;
using System.Collections.Generic;

public class LoadUnitMagicCostRateData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_unit_magic_cost_rate.csv";
	
	public enum COLUMN_INDEX : int 
	{
		ID	= 0,
		RATE1 ,
		RATE2,
		RATE3,
		RATE4,
		
		SIZEOF	,
	}
	private Dictionary<uint, MasterUnitMagicCostRateData>	mDataList;
	
	public LoadUnitMagicCostRateData() {}

	public void Init() {
		if ( mDataList == null ) 
			mDataList = new Dictionary<uint, MasterUnitMagicCostRateData>();
		mDataList.Clear();
	}	


	public void Destroy() {
		mDataList.Clear();			
		mDataList = null;
	}
	
	public void LoadData() {
		TextAsset	textAsset	= FTBSUtility.getResource( LoadUnitMagicCostRateData.FILE_NAME , typeof(TextAsset) ) as TextAsset;
		if( textAsset != null ) {
			string[][] csvData = CUtility.parseCsvData(textAsset.ToString());
			for( int i = 0 ; i < csvData.Length ; i ++ ) {
				uint id = csvData[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault(0);
				// A repeated ID is skipped, so the first row is kept and nothing throws.
				if (mDataList.ContainsKey(id))
				{
					continue;
				}
				MasterUnitMagicCostRateData	data	= new MasterUnitMagicCostRateData();
				
				data.mId = id;
				data.mMagicCostRateData = new MasterUnitMagicCostRate();
				// ゲーム側は小数タイプで来て乗算するので一回割る
				data.mMagicCostRateData.mMagicCostRate1 = csvData[i][(int)COLUMN_INDEX.RATE1].ToFloatOrDefault(10000.0f) / 10000.0f;
				data.mMagicCostRateData.mMagicCostRate2 = csvData[i][(int)COLUMN_INDEX.RATE2].ToFloatOrDefault(10000.0f) / 10000.0f;
				data.mMagicCostRateData.mMagicCostRate3 = csvData[i][(int)COLUMN_INDEX.RATE3].ToFloatOrDefault(10000.0f) / 10000.0f;
				data.mMagicCostRateData.mMagicCostRate4 = csvData[i][(int)COLUMN_INDEX.RATE4].ToFloatOrDefault(10000.0f) / 10000.0f;
				mDataList.Add(data.mId, data);
			}
		}
	}
	
	/// <summary>
	/// Returns the stored object itself, so changes to it affect later lookups. Returns null for an
	/// unknown ID.
	/// </summary>
	public MasterUnitMagicCostRate GetData(uint id)
	{
		if (mDataList.ContainsKey(id))
		{
			return mDataList[id].mMagicCostRateData;
		}
		return null;
	}

	/// <summary>
	/// cnt selects the rate: 0 gives rate 1, 1 gives rate 2, 2 gives rate 3, and 3 or any larger
	/// value gives rate 4. An unknown ID returns 1.0f, which leaves a product unchanged.
	/// </summary>
	public float GetData(uint id, uint cnt)
	{
		MasterUnitMagicCostRate data;
		if (mDataList.ContainsKey(id))
		{
			data = mDataList[id].mMagicCostRateData;
			switch (cnt)
			{
			case 0:
				return data.mMagicCostRate1;
			case 1:
				return data.mMagicCostRate2;
			case 2:
				return data.mMagicCostRate3;
			case 3:
			default:
				return data.mMagicCostRate4;
			}
		}
		return 1.0f;
	}
}
