/*
 * Groups ranking reward rows by ID. Each CSV row becomes a RankingRewardNorm with a point value
 * and an item set ID. LoadData appends it to the MasterRankingRewardNorm under that row's ID,
 * creating the entry the first time the ID appears. Rows for one ID keep their file order. Init
 * has to run before LoadData because the constructor leaves the dictionary null.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// ランキング報酬マスターデータ.
/// </summary>
public class MasterRankingRewardNorm
{
	public uint				mId;			// id
	public List<RankingRewardNorm>	mData;				// データ

	public class RankingRewardNorm
	{
		public uint				mPoint;
		public uint				mItemSetId;
	};

	/// <summary>
	/// Initializes a new instance of the <see cref="MasterRankingRewardNorm"/> class.
	/// </summary>
	public MasterRankingRewardNorm()
	{

	}

	/// <summary>
	/// コピーコンストラクタ.
	/// </summary>
	/// <param name="data">Data.</param>
	public MasterRankingRewardNorm(MasterRankingRewardNorm data)
	{
		mId = data.mId;
		// The copied list shares its RankingRewardNorm objects with the source, since they are
		// class instances.
		mData = new List<RankingRewardNorm>( data.mData.ToArray() );
	}
}

/// <summary>
/// CSVから読み込んだランキング報酬マスターデータ.
/// </summary>
public class LoadRankingRewardNorm
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_achievement_reward.csv";

	/// <summary>
	/// CSVのカラム名
	/// </summary>
	public enum COLUMN_INDEX
	{
		ID = 0,			// id
		POINT,
		ITEM_SET_ID,
		SIZEOF,
	}

	/// <summary>
	/// ランキング報酬一覧.
	/// </summary>
	private Dictionary<uint, MasterRankingRewardNorm> mDataList;

	public LoadRankingRewardNorm()
	{
		
	}

	/// <summary>
	/// 初期化.
	/// </summary>
	public void Init()
	{
		if( null == mDataList )
		{
			mDataList = new Dictionary<uint, MasterRankingRewardNorm>();
		}
		// LoadData only appends, so this clear is what lets a reload start from an empty table.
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

			for (int i = 0; i < tbl.Length ;i++)
			{
				uint id = tbl[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault();
				MasterRankingRewardNorm.RankingRewardNorm rankingRewardData = new MasterRankingRewardNorm.RankingRewardNorm();
				rankingRewardData.mPoint = tbl[i][(int)COLUMN_INDEX.POINT].ToUIntOrDefault();
				rankingRewardData.mItemSetId = tbl[i][(int)COLUMN_INDEX.ITEM_SET_ID].ToUIntOrDefault();
				
				// Example: rows (2, 100, 50) and (2, 500, 51) give ID 2 a list of point 100 with
				// set 50, followed by point 500 with set 51.
				if( mDataList.ContainsKey(id) )
				{
					mDataList[id].mData.Add( rankingRewardData );
				}
				else
				{
					MasterRankingRewardNorm	rankingData = new MasterRankingRewardNorm();
					rankingData.mId = id;
					rankingData.mData = new List<MasterRankingRewardNorm.RankingRewardNorm>();
					rankingData.mData.Add(rankingRewardData);					
					mDataList.Add(rankingData.mId,rankingData);
				}
			}
		}
	}
	
	/// <summary>
	/// ランキング報酬データを返す.
	/// </summary>
	/// <param name="id">Identifier.</param>
	public MasterRankingRewardNorm GetData(uint id)
	{
		if( mDataList.ContainsKey(id) ) return mDataList[id];
		return null;
	}
	
	/// <summary>
	/// ランキング報酬データ一覧を返す.
	/// </summary>
	/// <returns>The data all.</returns>
	public Dictionary<uint, MasterRankingRewardNorm> GetDataAll()
	{
		// Returns the live dictionary; it is null before Init and after Destroy.
		return mDataList;
	}
}
