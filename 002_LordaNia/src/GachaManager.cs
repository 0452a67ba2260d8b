/*
 * Parses the gacha CSV into one GachaData per row, keyed by gacha ID, and serves single entries or
 * the whole table. Load runs only while the table is empty, so a reload needs Clear before it.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;
using System;

public class GachaManager : SingletonTemplate<GachaManager>
{
	/// <summary>
	/// Each value is the column index read from a row, so inserting a member shifts every later
	/// column.
	/// </summary>
	public enum GACHA 
	{
		ID,
		RELATE_ID,
		NAME,
        DETAIL,
		TYPE,
		LINEUP_ID,
		GET_VALUE,
        SPECIAL_LINEUP_ID,
        SPECIAL_COUNT,
		USE_MONEY_TYPE,
		USE_POINT,
		SALE_USE_POINT_TABLE_ID,
		TICKET_ID,
		START_TIME,
		END_TIME,
		IMAGE_NAME,
		LINEUP_URL
	};
	
	// データ
	public class GachaData
	{
		public string id;
		public string relateId;
        public string name;
        public string detail;
        public string type;
        public string lineupId;
        public uint getValue;
        public string specialLineupId;
        public string specialCount;
        public string useMoneyType;
        public uint usePoint;
        public string saleUsePointTableId;
        public string[] ticketId;
        public int startTime;
        public int endTime;
        public string imageName;
        public string lineupUrl;
	};
	
	private Dictionary<string, GachaData> mGachaDataList;
	   
    public GachaManager() 
    {
		mGachaDataList = new Dictionary<string, GachaData>();
    }
    
	public void Load()
	{
		if (mGachaDataList.Count != 0) {
			return;
		}
		
		string csvDataPath = "AssetBundleData/Common/OnMemory/csv/cl_gacha.csv";
		UnityEngine.Object csvObject = FTBSUtility.getResource(csvDataPath, typeof(UnityEngine.Object));
		if(csvObject == null) {
			return;
		}
		
		string text = csvObject.ToString();
		
		string[][] csvDataArray = CUtility.parseCsvData(text);
		for(int line = 0; line < csvDataArray.Length; line++) {
			GachaData data = new GachaData();
			data.id = csvDataArray[line][(int)GACHA.ID];
			data.relateId = csvDataArray[line][(int)GACHA.RELATE_ID];
			data.name = csvDataArray[line][(int)GACHA.NAME];
            data.detail = csvDataArray[line][(int)GACHA.DETAIL];
			// HTMLタグ関係文字列、置換
			data.detail = FTBSUtility.ParseHTMLTag(data.detail);
			data.type = csvDataArray[line][(int)GACHA.TYPE];
			data.lineupId = csvDataArray[line][(int)GACHA.LINEUP_ID];
			// uint.Parse throws on an empty, negative or non-numeric cell, as does int.Parse on
			// the two time columns, stopping Load with earlier rows already added; the Count check
			// at the top then blocks a plain retry.
			data.getValue = uint.Parse(csvDataArray[line][(int)GACHA.GET_VALUE]);
			data.specialLineupId = csvDataArray[line][(int)GACHA.SPECIAL_LINEUP_ID];
			data.specialCount = csvDataArray[line][(int)GACHA.SPECIAL_COUNT];
			data.useMoneyType = csvDataArray[line][(int)GACHA.USE_MONEY_TYPE];
			data.usePoint = uint.Parse(csvDataArray[line][(int)GACHA.USE_POINT]);
			data.saleUsePointTableId = csvDataArray[line][(int)GACHA.SALE_USE_POINT_TABLE_ID];
			// The ticket cell is split by parseCsvDataFromIds and its parts copied into a new
			// array of the same length.
			string[] ticketId = FTBSUtility.parseCsvDataFromIds(csvDataArray[line][(int)GACHA.TICKET_ID]);
			data.ticketId = new string[ticketId.Length];
			for(int i = 0; i < ticketId.Length; ++i)
			{
				data.ticketId[i] = ticketId[i];
			}
			data.startTime = int.Parse(csvDataArray[line][(int)GACHA.START_TIME]);
			data.endTime = int.Parse(csvDataArray[line][(int)GACHA.END_TIME]);
			data.imageName = csvDataArray[line][(int)GACHA.IMAGE_NAME];
			data.lineupUrl = csvDataArray[line][(int)GACHA.LINEUP_URL];
			// A repeated gacha ID makes Add throw.
			mGachaDataList.Add(data.id, data);
		}   
	}
	
	public void Clear()
	{
		if (mGachaDataList != null) {
			mGachaDataList.Clear();
		}
	}
	
	public GachaData GetData(string key)
	{
		// Returns null for an unknown ID.
		GachaData ret = null;
		if (!mGachaDataList.ContainsKey(key)) {
			return ret;
		}
		ret = mGachaDataList[key];
		return ret;
	}
	
	public Dictionary<string, GachaData> GetDataList()
	{
		// This is the live dictionary, not a copy, so changes by a caller alter what GetData sees.
		return mGachaDataList;
	}
}
