/*
 * Groups item set rows by set ID. LoadData reads a CSV text asset, builds one ItemSetData per row
 * and appends it to the MasterItemSetData stored under that row's ID, creating the entry the first
 * time the ID appears. Entries keep their rows in file order, and GetData or GetDataAll expose the
 * result. Init must run before LoadData, since the constructor leaves the dictionary null.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;

public class MasterItemSetData
{
	public	uint							mId;
	public List<ItemSetData>	mData;

	public class ItemSetData
	{	
		public PRODUCT_KIND				mProductType;
		public uint						mProductId;
		public uint						mCount;
		public uint						mLv;
		public uint						mSpLv;
		public string 					mName;
	};

	public MasterItemSetData()
	{

	}

	/// <summary>
	/// コピーコンストラクタ.
	/// </summary>
	/// <param name="data">Data.</param>
	public MasterItemSetData(MasterItemSetData data)
	{
		mId = data.mId;
		// The list is new, but ItemSetData is a class, so both lists share the same element
		// objects; a source whose mData is null makes ToArray throw.
		mData = new List<ItemSetData>( data.mData.ToArray() );
	}
}

public class LoadItemSetData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_item_set.csv";
	
	public enum COLUMN_INDEX
	{
		ID = 0,
		PRODUCT_TYPE,
		PRODUCT_ID,
		COUNT,
		LV,
		SP_LV,
		NAME,
		SIZEOF,
	}

	/// <summary>
	/// データ一覧.
	/// </summary>
	private Dictionary<uint, MasterItemSetData> 	mDataList;

	public LoadItemSetData()
	{
		
	}

	/// <summary>
	/// 初期化.
	/// </summary>
	public void Init()
	{
		if( null == mDataList )
		{
			mDataList = new Dictionary<uint, MasterItemSetData>();
		}
		// Without this clear, a second LoadData would append every row to the existing groups a
		// second time.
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
			string[][] tbl = CUtility.parseCsvData(data.ToString());
			
			for (int i = 0; i < tbl.Length; i++)
			{
				uint id = tbl[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault();
				MasterItemSetData.ItemSetData itemSetData = new MasterItemSetData.ItemSetData();
				itemSetData.mProductType = EnumUtils.Parse<PRODUCT_KIND>(tbl[i][(int)COLUMN_INDEX.PRODUCT_TYPE]);
				itemSetData.mProductId = tbl[i][(int)COLUMN_INDEX.PRODUCT_ID].ToUIntOrDefault();
				itemSetData.mCount = tbl[i][(int)COLUMN_INDEX.COUNT].ToUIntOrDefault();
				itemSetData.mLv = tbl[i][(int)COLUMN_INDEX.LV].ToUIntOrDefault();
				itemSetData.mSpLv = tbl[i][(int)COLUMN_INDEX.SP_LV].ToUIntOrDefault();
				itemSetData.mName = tbl[i][(int)COLUMN_INDEX.NAME];

				// Repeated IDs are expected here, unlike the single-row loaders: rows with IDs 5,
				// 5, 7 produce key 5 with two entries in file order and key 7 with one.
				if( mDataList.ContainsKey(id) )
				{
					mDataList[id].mData.Add( itemSetData );
				}
				else
				{
					MasterItemSetData	setData = new MasterItemSetData();
					setData.mId = id;
					setData.mData = new List<MasterItemSetData.ItemSetData>();
					setData.mData.Add(itemSetData);
					mDataList.Add(setData.mId,setData);
				}
			}
		}
	}
	
	/// <summary>
	/// データを返す.
	/// </summary>
	/// <param name="id">Identifier.</param>
	public MasterItemSetData GetData(uint id)
	{
		if( mDataList.ContainsKey(id) ) return mDataList[id];
		return null;
	}

	/// <summary>
	/// データ一覧を返す.
	/// </summary>
	/// <returns>The data all.</returns>
	public Dictionary<uint, MasterItemSetData> GetDataAll()
	{
		// Returns the live dictionary, so edits by callers change what GetData returns.
		return mDataList;
	}
}
