/*
 * Loads evolve material sets from a CSV text asset into a dictionary keyed by each row's ID. Each
 * row holds the ID followed by EvolveMaterial.ITEM_MAX pairs of item ID and count. Init must run
 * before LoadData and GetData.
 */
using UnityEngine;
using SydeRel;
using System.Collections.Generic;

public class LoadUnitEvolveMaterialData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_unit_combine_evolve_material.csv";
	
	public enum COLUMN_INDEX : int 
	{
		ID	= 0,
		ITEM_ID,
		ITEM_COUNT,

		SIZEOF,
	}
	private Dictionary<uint,MasterUnitEvolveMaterialData>	mDataList;
	
	public LoadUnitEvolveMaterialData() {}
	
	public Dictionary<uint, MasterUnitEvolveMaterialData> GetDataList()		{ return mDataList; }
	
	public void Init() {
		if ( mDataList == null ) 
			mDataList = new Dictionary<uint, MasterUnitEvolveMaterialData>();
		mDataList.Clear();
	}
	
	public void Destroy() {
		mDataList.Clear();			
		mDataList = null;
	}
	
	public void LoadData() {
		TextAsset	textAsset	= FTBSUtility.getResource( LoadUnitEvolveMaterialData.FILE_NAME , typeof(TextAsset) ) as TextAsset;
		if( textAsset != null ) {
			string[][]	csvData = CUtility.parseCsvData( textAsset.ToString() );
			for( int	i = 0 ; i < csvData.Length ; i ++ ) {
				MasterUnitEvolveMaterialData	data	= new MasterUnitEvolveMaterialData();
				
				data.mId = uint.Parse( csvData[i][(int)COLUMN_INDEX.ID] );
				// Pairs sit in alternating columns. For j = 0 the item and count are columns 1 and
				// 2, and for j = 4 they are columns 9 and 10. Each row therefore needs 11 cells,
				// and every slot must hold numbers because Parse throws on a blank cell.
				for (int j = 0; j < EvolveMaterial.ITEM_MAX; j++)
				{
					EvolveMaterial add = new EvolveMaterial();
					add.mId = uint.Parse(csvData[i][(int)COLUMN_INDEX.ITEM_ID + j * 2]);
					add.mCount = int.Parse(csvData[i][(int)COLUMN_INDEX.ITEM_COUNT + j * 2]);
					data.mItem[j] = add;
				}

				// A repeated ID throws ArgumentException from Add.
				mDataList.Add( data.mId, data );
			}
		}
	}
	
	public MasterUnitEvolveMaterialData GetData(uint id)
	{
		if (mDataList.ContainsKey(id))
		{
			return mDataList[id];
		}
		return null;
	}
}
