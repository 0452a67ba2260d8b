/*
 * Loads the item shop lineup table once from a CSV resource and serves its rows by id. Load parses
 * each row into an ItemShopLineupData keyed by the id's decimal text, and GetData looks one up.
 * Clear empties the table so the next Load reads the file again.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using SydeRel;

public class ItemShopLineupInfoManager : SingletonTemplate<ItemShopLineupInfoManager>
{		
	public ItemShopLineupInfoManager()
	{
		mItemShopLineupDataList = new Dictionary<string, ItemShopLineupData>();
	}
	
	//CSVファイルを読み込む
	public void Load()
	{
		// An already filled table makes Load a no-op. A missing resource leaves the table empty,
		// so a later call tries again.
		if( mItemShopLineupDataList.Count != 0 ) return;
		
		string	path = "AssetBundleData/Common/OnMemory/csv/cl_item_shop_lineup.csv";
		
		UnityEngine.Object	data = FTBSUtility.getResource( path , typeof(UnityEngine.Object) );
		
		if( data == null ) return;
		
		string	str = data.ToString();
		
		string[][] str_vec = CUtility.parseCsvData(str);			
		
		for( int i=0 ; i < str_vec.Length ; ++i )
		{
			var info = new ItemShopLineupData();
			
			// Columns follow ITEM_SHOP_LINEUP_INFO: id, name, description, atlas id, icon id.
			// uint.Parse throws on a non-numeric or negative cell.
			info.itemShopLineupId = uint.Parse( str_vec[i][0] );
			info.name = str_vec[i][1];
			info.description = str_vec[i][2];
			info.description = FTBSUtility.ParseHTMLTag( info.description );
			info.atlas_id = uint.Parse( str_vec[i][3] );
			info.icon_id = uint.Parse( str_vec[i][4] );
			
			// The key is the id as decimal text, so id 12 is found with GetData("12"). A repeated
			// id makes Dictionary.Add throw.
			mItemShopLineupDataList.Add( info.itemShopLineupId.ToString() , info );
		}
	}
	
	//指定したIDの情報を取得
	//存在しないキーの場合はnullを返す
	public ItemShopLineupData GetData( string key )
	{
		ItemShopLineupData ret = null;
		// An unknown key returns null instead of throwing.
		if( !mItemShopLineupDataList.ContainsKey(key) ) return ret;
	
		ret = mItemShopLineupDataList[key];
	
		return ret;
	}
	
	public Dictionary<string, ItemShopLineupData> GetDataList()
	{
		return mItemShopLineupDataList;
	}	
	
	public void Clear()
	{
		if( mItemShopLineupDataList != null )
		{
			mItemShopLineupDataList.Clear();
		}
	}
	
	public class ItemShopLineupData
	{		
		public uint itemShopLineupId;
		public string name;
		public string description;
		public uint atlas_id;
		public uint icon_id;	
	}	
	
	public enum ITEM_SHOP_LINEUP_INFO : int
	{
		ITEM_SHOP_LINEUP_ID	= 0,
		NAME = 1,
		DESCRIPTION = 2,
		ATLAS_ID = 3,
		ICON_ID = 4
	}	
		
	private Dictionary<string, ItemShopLineupData> mItemShopLineupDataList;	
}
