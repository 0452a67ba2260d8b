/*
 * Loads the ranking reward CSV and groups its rows by ID, so each ID maps to a
 * MasterRankingRewardRank with a list of low/high bounds and item set IDs. Init must run first to
 * create the dictionary, then LoadData fills it, and GetData or GetDataAll read it. Destroy drops
 * the dictionary, so Init is needed again before any other call. If the resource is not found,
 * nothing is added.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;

//------------------------------------
//ランキング報酬ランク追加
//LoadCRankingRewardRank
//------------------------------------
public class LoadRankingRewardRank
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_ranking_reward.csv";

	/// <summary>
	/// Keyed by the ID column; rows that share an ID collect in one entry's mData in file order.
	/// </summary>
	private Dictionary<uint,MasterRankingRewardRank>  mDataList;

	//コンストラクタ
	public LoadRankingRewardRank()
	{
		
	}
	
	//=====================================================
	//データ初期化
	//=====================================================
	public void Init()
	{
		if (mDataList == null)
		{
			mDataList  = new Dictionary<uint, MasterRankingRewardRank>();
		}
		mDataList.Clear();
	}

	//=====================================================
	//データ削除
	//=====================================================
	public void Destroy()
	{
		// Clear is called on the field directly, so Init must have run since the last Destroy.
		mDataList.Clear();
		mDataList = null;
	}
	
	//=====================================================
	//データ読み込み
	//=====================================================
	public void LoadData()
	{
		Object res = FTBSUtility.getResource(FILE_NAME, typeof(TextAsset));
		if (res != null) {
			string[][] rows = CUtility.parseCsvData(res.ToString());

			for (int i = 0; i < rows.Length; i++) {

				// Several rows may carry the same ID: rows (5,1,10,100) and (5,11,50,101) give one
				// entry 5 whose mData holds both ranges.
				uint id = rows[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault();

                MasterRankingRewardRank.RankingRewardRank data = new MasterRankingRewardRank.RankingRewardRank();
                data.mLow = rows[i][(int)COLUMN_INDEX.LOW].ToUIntOrDefault();
                data.mHigh = rows[i][(int)COLUMN_INDEX.HIGH].ToUIntOrDefault();
                data.mItemSetId = rows[i][(int)COLUMN_INDEX.ITEM_SET_ID].ToUIntOrDefault();

                if( mDataList.ContainsKey( id ) == true ) {
                    mDataList[id].mData.Add( data );
                }
                else 
                {
                    MasterRankingRewardRank info = new MasterRankingRewardRank();
                    info.mId = id;
				    info.mData = new List< MasterRankingRewardRank.RankingRewardRank >();
				    info.mData.Add( data );
				    mDataList.Add( info.mId, info );
                }
			}
		}
	}

	/// <summary>
	/// Unknown IDs return null.
	/// </summary>
	public MasterRankingRewardRank GetData( uint id ) {
		if( mDataList.ContainsKey( id ) == true ) {
			return mDataList[ id ];
		}

		return null;
	}

    /// <summary>
    /// すべてのデータを返す
    /// </summary>
    /// <returns></returns>
    public Dictionary<uint, MasterRankingRewardRank> GetDataAll() {
        // Returns the loader's own dictionary, so changes made by the caller show up in later
        // GetData calls.
        return mDataList;
    }
	
	//=====================================================
	//CSV列名列挙
	//=====================================================
	public enum COLUMN_INDEX
	{
		/// <summary>
		/// Order must match the CSV columns; SIZEOF equals the column count, 4.
		/// </summary>
		ID,
		LOW,
		HIGH,
		ITEM_SET_ID,
		SIZEOF
	}

}
