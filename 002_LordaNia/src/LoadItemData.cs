/*
 * Builds the item master table. LoadData reads one CSV text asset, turns each row into a
 * MasterItemData and stores it in mDataList under its numeric ID. GetData and GetDataList then
 * serve lookups from that dictionary. The constructor leaves mDataList null, so Init must run
 * before LoadData. Destroy sets it back to null, so after Destroy the loader needs Init again
 * before any other call.
 */
using UnityEngine;
using SydeRel;
using System.Collections.Generic;

/// <summary>
/// CSVから読み込んだ素材マスターデータ.
/// </summary>
public class LoadItemData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_item.csv";

	/// <summary>
	/// CSVのカラム名
	/// </summary>
	public enum COLUMN_INDEX
	{
		ID = 0,
		NAME,
		INFO,
		ITEM_KIND,
		STACK_TYPE,
		SELL,
		IS_SELL,
		IS_USE,
		IS_EQUIP_REMOVE,
		EFFECT_TYPE,
		EFFECT_VALUE1,
		EFFECT_VALUE2,
		EFFECT_VALUE3,
		SKILL_ID,
		RARE,
		EQUIP_RARE,
		ICON_ATLAS_ID,
		ICON_ID,
		BOOK_ID,
		ICON_STR,

		SIZEOF,
	}

	/// <summary>
	/// アイテム一覧.
	/// </summary>
	private Dictionary<uint, MasterItemData> mDataList;

	public LoadItemData()
	{
		
	}

	/// <summary>
	/// 読み込んでるデータを取得
	/// </summary>
	/// <returns>読み込んでるデータ.</returns>
	public Dictionary<uint, MasterItemData> GetDataList(){
		// Returns the live dictionary, not a copy, so changes made by a caller are seen by
		// GetData; it is null before Init and after Destroy.
		return mDataList;
	}

	/// <summary>
	/// 初期化.
	/// </summary>
	public void Init()
	{
		if( null == mDataList )
		{
			mDataList = new Dictionary<uint, MasterItemData>();
		}
		// Clearing here lets a later Init followed by LoadData reload from empty; calling LoadData
		// twice without Init fails on the first ID already present.
		mDataList.Clear();
	}

	public void Destroy()
	{
		mDataList.Clear();
		mDataList = null;
	}

	/// <summary>
	/// データ読み込み.
	/// </summary>
	public void LoadData()
	{
		Object data = FTBSUtility.getResource( FILE_NAME, typeof(TextAsset) );
		if( data != null )
		{
			// Every row must have at least 20 fields, since indexes up to ICON_STR (19) are read;
			// a shorter row throws IndexOutOfRangeException.
			string[][] tbl = CUtility.parseCsvData(data.ToString());

			for (int i = 0; i < tbl.Length; i++)
			{
				MasterItemData itemData = new MasterItemData();
				itemData.mId = tbl[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault();
				itemData.mName = tbl[i][(int)COLUMN_INDEX.NAME];
				itemData.mInfo = tbl[i][(int)COLUMN_INDEX.INFO];
				itemData.mInfo = FTBSUtility.ParseHTMLTag( itemData.mInfo );
				itemData.mItemType = EnumUtils.Parse<ITEM_KIND>(tbl[i][(int)COLUMN_INDEX.ITEM_KIND]);
				itemData.mStackType = EnumUtils.Parse<STACK_TYPE>(tbl[i][(int)COLUMN_INDEX.STACK_TYPE]);
				itemData.mSell = tbl[i][(int)COLUMN_INDEX.SELL].ToIntOrDefault();
				// Any nonzero value makes the flag true: "0" gives false, while "1" or "2" give
				// true; the two flags below follow the same rule.
				itemData.mIsSell = tbl[i][(int)COLUMN_INDEX.IS_SELL].ToUIntOrDefault() == 0 ? false : true;
				itemData.mIsUse = tbl[i][(int)COLUMN_INDEX.IS_USE].ToUIntOrDefault() == 0 ? false : true;	
				itemData.mIsEquipRemove = tbl[i][(int)COLUMN_INDEX.IS_EQUIP_REMOVE].ToUIntOrDefault() == 0 ? false : true;
				itemData.mEffectType = EnumUtils.Parse<EFFECT_TYPE>(tbl[i][(int)COLUMN_INDEX.EFFECT_TYPE]);
				itemData.mEffectValue1 = tbl[i][(int)COLUMN_INDEX.EFFECT_VALUE1];
				itemData.mEffectValue2 = tbl[i][(int)COLUMN_INDEX.EFFECT_VALUE2];
				itemData.mEffectValue3 = tbl[i][(int)COLUMN_INDEX.EFFECT_VALUE3];
				itemData.mSkillId = FTBSUtility.parseCsvDataFromIds(tbl[i][(int)COLUMN_INDEX.SKILL_ID]);
				itemData.mRare = tbl[i][(int)COLUMN_INDEX.RARE].ToIntOrDefault();
				itemData.mEquipRare = tbl[i][(int)COLUMN_INDEX.EQUIP_RARE].ToIntOrDefault();
				itemData.mIconAtlasId = tbl[i][(int)COLUMN_INDEX.ICON_ATLAS_ID].ToIntOrDefault();
				itemData.mIconId = tbl[i][(int)COLUMN_INDEX.ICON_ID].ToIntOrDefault();
				itemData.mBookID = tbl[i][(int)COLUMN_INDEX.BOOK_ID].ToUIntOrDefault();
				itemData.mIconStr = tbl[i][(int)COLUMN_INDEX.ICON_STR];
				itemData.mIconStr = FTBSUtility.ParseHTMLTag( itemData.mIconStr);
				// Dictionary.Add throws ArgumentException if two rows share an ID, which stops the
				// load partway with the earlier rows kept.
				mDataList.Add(itemData.mId,itemData);
			}
		}
	}

	/// <summary>
	/// データを返す.
	/// </summary>
	/// <param name="id">Identifier.</param>
	public MasterItemData GetData(uint id)
	{
		// A missing ID yields null rather than an exception, so callers must check the result.
		if( mDataList.ContainsKey(id) ) return mDataList[id];
		return null;
	}
}
