/*
 * Groups rows of a gacha lineup CSV by lineup ID, collecting each row's unit ID into that lineup's
 * list, and hands out the group for an ID. Load rebuilds the table; GetData returns null for an
 * unknown ID.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SydeRel;
using System;

public class GachaLineupManager : SingletonTemplate<GachaLineupManager>
{
	/// <summary>
	/// Values are column indexes into each CSV row, so their order must follow the file.
	/// </summary>
	public enum GACHALINEUP 
	{
		ID,
		UNIT_ID
	};
	
	// データ
	public class GachaLineupData
	{
		public string id;
		public ArrayList unitIds;
	};
	
	private Dictionary<string, GachaLineupData> mGachaLineupDataList;
	
	public GachaLineupManager()
	{
		mGachaLineupDataList = new Dictionary<string, GachaLineupData>();
	}
	
	/// <summary>
	/// Calling Load again replaces the existing lineups with the file's contents.
	/// </summary>
	public void Load()
	{
		string csvDataPath = "AssetBundleData/Common/OnMemory/csv/cl_gacha_lineup.csv";
		UnityEngine.Object csvObject = FTBSUtility.getResource(csvDataPath, typeof(UnityEngine.Object));
		if(csvObject == null) {
			return;
		}
		
		string text = csvObject.ToString();
		// Clearing only after the resource is found means a missing file leaves the earlier
		// lineups in place.
		mGachaLineupDataList.Clear();
		
		string[][] csvDataArray = CUtility.parseCsvData(text);
		for(int line = 0; line < csvDataArray.Length; line++) {
			// Rows for one ID keep file order: rows "5,a" then "5,b" give lineup 5 the list a, b.
			if (!mGachaLineupDataList.ContainsKey(csvDataArray[line][(int)GACHALINEUP.ID]))
			{
				GachaLineupData data = new GachaLineupData();
				data.id = csvDataArray[line][(int)GACHALINEUP.ID];
				data.unitIds = new ArrayList();
				data.unitIds.Add(csvDataArray[line][(int)GACHALINEUP.UNIT_ID]);
				mGachaLineupDataList.Add(data.id, data);
			}
			else
			{
				GachaLineupData data = null;
				mGachaLineupDataList.TryGetValue(csvDataArray[line][(int)GACHALINEUP.ID], out data);
				data.unitIds.Add(csvDataArray[line][(int)GACHALINEUP.UNIT_ID]);
			}
		}   
	}
	
	public void Clear()
	{
		if (mGachaLineupDataList != null) {
			mGachaLineupDataList.Clear();
		}
	}
	
	public GachaLineupData GetData(string key)
	{
		GachaLineupData ret = null;
		if (!mGachaLineupDataList.ContainsKey(key)) {
			return ret;
		}
		ret = mGachaLineupDataList[key];
		return ret;
	}
}
