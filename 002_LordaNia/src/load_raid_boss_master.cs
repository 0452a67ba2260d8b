/*
 * Loads raid boss event rows from a CSV text asset into a dictionary keyed by event ID, and serves
 * them through GetData. Each MasterRaidBossData holds the URL text, the button item ID and the
 * button atlas ID from its row. Init must run before LoadData, since the constructor leaves the
 * dictionary null.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// レイドボスマスターデータ.
/// </summary>
public class MasterRaidBossData
{
	public uint				mEventId;		// イベントID
	public string			mUrl;			// GET_DATA_API
	public string			mButtonID;		// 報酬取得画面に遷移してくるボタンのアイテムID
	public uint				mButtonAtlasID;	// 報酬取得画面に遷移してくるボタンのアイテムのアトラスID

	public MasterRaidBossData()
	{

	}

	/// <summary>
	/// コピーコンストラクタ.
	/// </summary>
	public MasterRaidBossData(MasterRaidBossData data)
	{
		mEventId = data.mEventId;
		mUrl = data.mUrl;
		mButtonID = data.mButtonID;
		mButtonAtlasID = data.mButtonAtlasID;
	}
}

/// <summary>
/// CSVから読み込んだレイドボスマスターデータ.
/// </summary>
public class LoadRaidBossData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_raid_boss.csv";

	/// <summary>
	/// CSVのカラム名
	/// </summary>
	public enum COLUMN_INDEX
	{
		ID = 0,				// イベントID
		URL,				// GET_DATA_API
		BUTTON_ID,			// 報酬取得画面に遷移してくるボタンのアイテムID
		BUTTON_ATLAS_ID,	// 報酬取得画面に遷移してくるボタンのアイテムのアトラスID
		SIZEOF,
	}

	/// <summary>
	/// レイドボスデータ一覧.
	/// </summary>
	private Dictionary<uint, MasterRaidBossData> mDataList;

	
	public LoadRaidBossData()
	{
		
	}

	/// <summary>
	/// 初期化.
	/// </summary>
	public void Init()
	{
		if( null == mDataList )
		{
			mDataList = new Dictionary<uint, MasterRaidBossData>();
		}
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
				MasterRaidBossData raidBossData = new MasterRaidBossData();
				raidBossData.mEventId = tbl[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault();
				raidBossData.mUrl = tbl[i][(int)COLUMN_INDEX.URL];
				// The button item ID stays a string, while the atlas ID below is parsed to uint.
				raidBossData.mButtonID = tbl[i][(int)COLUMN_INDEX.BUTTON_ID];
				// Passes 1 to ToUIntOrDefault for the atlas ID, where the event ID above uses the
				// overload with no argument.
				raidBossData.mButtonAtlasID = tbl[i][(int)COLUMN_INDEX.BUTTON_ATLAS_ID].ToUIntOrDefault(1);
				// Two rows with the same event ID make Dictionary.Add throw ArgumentException.
				mDataList.Add(raidBossData.mEventId,raidBossData);
			}
		}
	}
	
	/// <summary>
	/// レイドボスマスターデータを返す.
	/// </summary>
	/// <param name="id">Identifier.</param>
	public MasterRaidBossData GetData(uint id)
	{
		if( mDataList.ContainsKey(id) ) return mDataList[id];
		return null;
	}
}
