/*
 * Loads clear-condition rows from a CSV resource into a dictionary keyed by each row's first
 * column. Load fills the dictionary, GetValue looks a row up by that key and returns null when it
 * is absent, and Clear empties it so a later Load reads the resource again.
 */
using System;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// クリア条件データを扱う
/// </summary>
public class CommissionManager : SingletonTemplate<CommissionManager> {

	public class CommissionData{
		public string id = string.Empty;
		public string name = string.Empty;
		public string type = string.Empty;
		public string commonId = string.Empty;
		public int commonValue;
		public string itemSetID = string.Empty;
	}

	/// <summary>
	/// Column indices into each parsed CSV row, so every row needs at least six fields.
	/// </summary>
	public enum COMMISSION{
		ID = 0,
		NAME,
		TYPE,
		COMMON_ID,
		COMMON_VALUE,
		ITEMSET_ID,
	}

	Dictionary<string, CommissionData> mCommissionDataList;

	public CommissionManager(){
		mCommissionDataList = new Dictionary<string, CommissionData>();
	}
	/// <summary>
	/// ロード
	/// </summary>
	public void Load()
	{
		// Load does nothing while any rows are held, and a missing resource leaves the dictionary
		// empty.
		if(mCommissionDataList.Count != 0){
			return;
		}
		
		string filePath = "AssetBundleData/Common/OnMemory/csv/cl_commission.csv";
		UnityEngine.Object asset = FTBSUtility.getResource(filePath,typeof(UnityEngine.Object));
		if (asset == null) {
			return;
		}
		string text = asset.ToString();
		string[][] aryLine = CUtility.parseCsvData(text);
		
		for (int i = 0; i < aryLine.Length; i++) {
			string key = String.Empty;
			CommissionData data = new CommissionData();
			key = aryLine[i][(int)COMMISSION.ID];
			data.id = aryLine[i][(int)COMMISSION.ID];
			data.name = aryLine[i][(int)COMMISSION.NAME];
			data.type = aryLine[i][(int)COMMISSION.TYPE];
			data.commonId = aryLine[i][(int)COMMISSION.COMMON_ID];
			// int.Parse throws on a non-numeric value column, and Add throws on a repeated id, so
			// one such row stops loading with the earlier rows kept.
			data.commonValue = int.Parse(aryLine[i][(int)COMMISSION.COMMON_VALUE]);
			data.itemSetID = aryLine[i][(int)COMMISSION.ITEMSET_ID];
			mCommissionDataList.Add(key, data);
		}
	}
	/// <summary>
	/// データクリア
	/// </summary>
	public void Clear()
	{
		if (mCommissionDataList != null) {
			mCommissionDataList.Clear();
		}
	}

	public CommissionData GetValue(string id){
		CommissionData data = null;
		if(!mCommissionDataList.ContainsKey(id)){
			return data;
		}
		data = mCommissionDataList[id];
		return data;
	}
}
