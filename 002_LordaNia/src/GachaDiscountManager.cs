/*
 * Reads a gacha discount CSV into a dictionary keyed by table ID and count joined with an
 * underscore, and looks values up by that pair; Load fills it once and Clear lets a later Load
 * reread the file.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;

public class GachaDiscountManager : SingletonTemplate<GachaDiscountManager>
{
	public enum GACHADISCOUNT
	{
		ID,
		COUNT,
		VALUE
	};

	private Dictionary<string, int> mGachaDiscountDataList;
	
	public GachaDiscountManager()
	{
		mGachaDiscountDataList = new Dictionary<string, int>();
	}
	
	public void Load()
	{
		// Any loaded entry makes Load a no-op.
		if (mGachaDiscountDataList.Count != 0) {
			return;
		}
		
		string csvDataPath = "AssetBundleData/Common/OnMemory/csv/cl_gacha_discount.csv";
		Object csvObject = FTBSUtility.getResource(csvDataPath, typeof(Object));
		if(csvObject == null) {
			return;
		}
		
		string text = csvObject.ToString();
		
		string[][] csvDataArray = CUtility.parseCsvData(text);
		for(int line = 0; line < csvDataArray.Length; line++) {
			string key = string.Empty;
			int value = 0;
			
			key = csvDataArray[line][(int)GACHADISCOUNT.ID];
			key += "_";
			key += csvDataArray[line][(int)GACHADISCOUNT.COUNT];
			value = int.Parse(csvDataArray[line][(int)GACHADISCOUNT.VALUE]);
			
			// A repeated ID and count pair makes Add throw.
			mGachaDiscountDataList.Add(key, value);
		}   
	}
	
	public void Clear()
	{
		if (mGachaDiscountDataList != null) {
			mGachaDiscountDataList.Clear();
		}
	}
	
	public int GetValue(string tableid, string count)
	{
		int value = 0;
		// Table "10" and count "3" give key "10_3"; a missing key returns -1.
		string key = tableid + "_" + count;
		bool isExist = mGachaDiscountDataList.ContainsKey(key);
		if (!isExist) {
			return -1;
		}
		else {
			value = mGachaDiscountDataList[key];
		}
		return value;
	}
}
