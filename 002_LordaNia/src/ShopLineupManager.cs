/*
 * Loads shop lineup rows from a CSV resource into a dictionary keyed by row id, and returns them
 * by id or as the whole map. Load runs only while the dictionary is empty, so reloading needs
 * Clear first. Each row's columns are read at the positions given by SHOPLINEUP, and the numeric
 * columns are parsed as integers.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// ショップラインナップデータ管理
/// </summary>
public class ShopLineupManager : SydeRel.SingletonTemplate<ShopLineupManager>
{
	/// <summary>
	/// ショップラインナップデータ
	/// </summary>
	public class ShopLineupData
	{
		public string	id;                   ///< ID
		public string	name;                   ///< Name
		public string	moneyType;					///< お金の種類
		public string	itemId;					///< Item
		public string	effectType;					///< 効果タイプ
		public int	effect0;
		public int	effect1;
		public int	effect2;
		public uint		price;					///< 値段
		public int		startTime;					///< 期間 開始
		public int		endTime;					///< 期間 終了
	}
	
	/// <summary>
	/// The member order is the CSV column order, because each value is cast to int to index a row,
	/// so ID is column 0 and PRICE is column 8. Inserting or reordering members shifts every later
	/// column.
	/// </summary>
	public enum SHOPLINEUP
	{
		ID,					///< ID
		NAME,					///< 名前
		MONEY_TYPE,				///< お金の種類
		ITEM_ID,				///< アイテムID
		EFFECT_TYPE,
		EFFECT_0,
		EFFECT_1,
		EFFECT_2,
		PRICE,					///< 値段
		START_TIME,				///< 期間 開始
		END_TIME,
	}
	
	private Dictionary<string, ShopLineupData> mShopLineupDataList;
	//------------------------------------------------------------------------------
	public ShopLineupManager()
	{
		mShopLineupDataList = new Dictionary<string, ShopLineupData>();
	}
	/// <summary>
	/// ロード
	/// </summary>
	//------------------------------------------------------------------------------
	public void Load()
	{;
		// Returning here when data is already loaded stops a second call from adding the same ids
		// again, which Dictionary.Add would reject.
		if(mShopLineupDataList.Count != 0)
		{
			return;
		}
		
		string path = "AssetBundleData/Common/OnMemory/csv/cl_shop_lineup.csv";
		
		// リソースからデータを取りだす
		UnityEngine.Object obj_csv = CYDELIXUtility.getResource( path, typeof( UnityEngine.Object ) );
		
		// A missing resource leaves the dictionary empty, so a later Load tries again.
		if( obj_csv == null ) { return; }
		
		// データを文字列
		string csv_str = obj_csv.ToString();
		
		// csvを解析
		string[][] data = SydeRel.CUtility.parseCsvData(csv_str);
		
		// 解析したcsvをめくる
		for( int ii = 0; ii < data.Length; ii++ )
		{
			ShopLineupData mtd = new ShopLineupData();
			
			mtd.id = data[ii][ (int)SHOPLINEUP.ID ];
			mtd.name = data[ii][ (int)SHOPLINEUP.NAME ];
			mtd.moneyType = data[ii][ (int)SHOPLINEUP.MONEY_TYPE ];
			mtd.itemId = data[ii][ (int)SHOPLINEUP.ITEM_ID ];
			mtd.effectType = data[ii][ (int)SHOPLINEUP.EFFECT_TYPE ];
			// int.Parse throws on an empty or non-numeric cell, which ends the load with the
			// earlier rows already kept. The price below uses uint.Parse, which also rejects
			// negative values.
			mtd.effect0 = int.Parse(data[ii][ (int)SHOPLINEUP.EFFECT_0 ]);
			mtd.effect1 = int.Parse(data[ii][ (int)SHOPLINEUP.EFFECT_1 ]);
			mtd.effect2 = int.Parse(data[ii][ (int)SHOPLINEUP.EFFECT_2 ]);
			mtd.price = uint.Parse( data[ii][ (int)SHOPLINEUP.PRICE ] );
			mtd.startTime = int.Parse( data[ii][ (int)SHOPLINEUP.START_TIME ] );
			mtd.endTime = int.Parse( data[ii][ (int)SHOPLINEUP.END_TIME ] );
			// Add throws on a repeated id, so ids in the CSV must be unique.
			mShopLineupDataList.Add( mtd.id, mtd);
		}
	}
	//------------------------------------------------------------------------------
	/// <summary>
	/// クリア
	/// </summary>
	public void Clear()
	{
		if(mShopLineupDataList != null)
		{
			mShopLineupDataList.Clear();
		}
	}
	//------------------------------------------------------------------------------
	public ShopLineupData GetData( string key )
	{
		ShopLineupData data = null;
		
		if( !mShopLineupDataList.ContainsKey( key ) )
		{
			// An unknown key gives null, so callers must check for it.
			return data;
		}
		
		data = mShopLineupDataList[ key ];
		
		return data;
	}
	//------------------------------------------------------------------------------
	public Dictionary<string, ShopLineupData> GetDataList()
	{
		// This returns the stored dictionary itself, so any edits the caller makes change the
		// loaded data.
		return mShopLineupDataList;
	}
}
