/*
 * Loads raid boss info rows from a CSV text asset into a dictionary keyed by raid boss ID, and
 * serves them through GetData. Each entry keeps the enemy ID and the map, icon and banner names
 * from its row. Init must precede LoadData because the constructor leaves the dictionary null.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// レイドボス情報マスターデータ.
/// </summary>
public class MasterRaidBossInfoData
{
	public uint				mRaidBossId;	// レイドボスID
	public uint				mEnemyId;		// 敵ID
	public string			mMapName;		// マップ名
	public string			mIconName;		// 選択画面アイコン名
	public string			mBannerName;	// メイン画面バナー名

	public MasterRaidBossInfoData()
	{

	}

	/// <summary>
	/// コピーコンストラクタ.
	/// </summary>
	public MasterRaidBossInfoData(MasterRaidBossInfoData data)
	{
		// All fields are uint or string, and strings are immutable, so the copy can be changed
		// without affecting the source.
		mRaidBossId = data.mRaidBossId;
		mEnemyId = data.mEnemyId;
		mMapName = data.mMapName;
		mIconName = data.mIconName;
		mBannerName = data.mBannerName;
	}
}

/// <summary>
/// CSVから読み込んだレイドボス情報マスターデータ.
/// </summary>
public class LoadRaidBossInfoData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_raid_boss_info.csv";

	/// <summary>
	/// CSVのカラム名
	/// </summary>
	public enum COLUMN_INDEX
	{
		ID = 0,			// レイドボスID
		ENEMY_ID,		// 敵ID
		MAP,			// マップ名
		ICON,			// 選択画面アイコン名
		BANNER,			// メイン画面バナー名
		SIZEOF,
	}

	/// <summary>
	/// レイドボス情報データ一覧.
	/// </summary>
	private Dictionary<uint, MasterRaidBossInfoData> mDataList;

	public LoadRaidBossInfoData()
	{
		
	}

	/// <summary>
	/// 初期化.
	/// </summary>
	public void Init()
	{
		if( null == mDataList )
		{
			mDataList = new Dictionary<uint, MasterRaidBossInfoData>();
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
				MasterRaidBossInfoData raidBossInfoData = new MasterRaidBossInfoData();
				raidBossInfoData.mRaidBossId = tbl[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault();
				raidBossInfoData.mEnemyId = tbl[i][(int)COLUMN_INDEX.ENEMY_ID].ToUIntOrDefault();
				raidBossInfoData.mMapName = tbl[i][(int)COLUMN_INDEX.MAP];
				// Turns every backslash into a forward slash, so a map value maps\stage1 becomes
				// maps/stage1; the icon and banner names are kept as read.
				raidBossInfoData.mMapName = raidBossInfoData.mMapName.Replace( "\\", "/" );
				raidBossInfoData.mIconName = tbl[i][(int)COLUMN_INDEX.ICON];
				raidBossInfoData.mBannerName = tbl[i][(int)COLUMN_INDEX.BANNER];
				// A repeated raid boss ID makes Dictionary.Add throw ArgumentException.
				mDataList.Add(raidBossInfoData.mRaidBossId,raidBossInfoData);
			}
		}
	}
	
	/// <summary>
	/// レイドボス情報マスターデータを返す.
	/// </summary>
	/// <param name="id">Identifier.</param>
	public MasterRaidBossInfoData GetData(uint id)
	{
		// Returns null for an unknown ID instead of throwing.
		if( mDataList.ContainsKey(id) ) return mDataList[id];
		return null;
	}
}
