/*
 * Loads mission rewards as lists keyed by mission ID. Each CSV row becomes a
 * MissionRewardMasterData, and rows sharing an ID are gathered into one list in file order. The
 * constructor calls Init, so LoadData can run right away. GetData returns the list for an ID, or
 * null when the ID has no rows.
 */
using UnityEngine;
using SydeRel;
using System;
using System.Collections.Generic;

public class MissionRewardMasterData
{
    public uint mId;	//!< ミッションID

    public REWARD_TYPE mRewardType;	//!< 報酬のタイプ
    public uint mRewardId;	//!< 報酬のID
    public uint mAmount;

    public MissionRewardMasterData()
    {
    }

}

public class LoadMissionRewardData
{
    private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_mission_reward.csv";

    /// <summary>
    /// CSVのカラム名
    /// </summary>
    public enum COLUMN_INDEX
    {
        ID = 0,             //!< id
        REWARD_TYPE,        //!< 報酬のタイプ
        REWARD_ID,          //!< 報酬のID
        AMOUNT,             //!< 報酬の個数

        SIZEOF,
    }
    /// <summary>
    /// Unlike the single-row loaders, each key maps to a list, because one mission ID can have
    /// several reward rows.
    /// </summary>
    private Dictionary<uint, List<MissionRewardMasterData>> mDataList;


    public LoadMissionRewardData()
    {
        Init();
    }

    public void Init()
    {
		if( null == mDataList )
		{
			mDataList = new Dictionary<uint, List<MissionRewardMasterData>>();
		}
		// Clearing is what keeps a repeated load from appending every reward to its list a second
		// time.
		mDataList.Clear();
    }
    
    public void LoadData()
    {
        // データ読み込み.
		UnityEngine.Object data = FTBSUtility.getResource( FILE_NAME, typeof(TextAsset) );
		if( data != null )
		{
			string[][] tbl = CUtility.parseCsvData(data.ToString());

			for (int i = 0; i < tbl.Length; i++)
			{
                MissionRewardMasterData rewardData = new MissionRewardMasterData();
                rewardData.mId = tbl[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault();

                rewardData.mRewardType = EnumUtils.Parse<REWARD_TYPE>(tbl[i][(int)COLUMN_INDEX.REWARD_TYPE]);
                rewardData.mRewardId = tbl[i][(int)COLUMN_INDEX.REWARD_ID].ToUIntOrDefault();
                rewardData.mAmount = tbl[i][(int)COLUMN_INDEX.AMOUNT].ToUIntOrDefault();

                // Example: rows with IDs 10, 10 and 11 give mission 10 a two-element list and
                // mission 11 a one-element list.
                if (mDataList.ContainsKey(rewardData.mId))
                {
                    mDataList[rewardData.mId].Add(rewardData);
                }
                else
                {
                    List<MissionRewardMasterData> data2 = new List<MissionRewardMasterData>();
                    data2.Add(rewardData);
				    mDataList.Add(rewardData.mId,data2);
                }
			}
		}
	}
    
    public void Destroy()
    {
        mDataList.Clear();
        mDataList = null;
    }

	/// <summary>
	/// データを返す.
	/// </summary>
	/// <param name="id">Identifier.</param>
	public List<MissionRewardMasterData> GetData(uint id)
	{
		// The list returned is the stored one, so adding to or removing from it changes the master
		// data.
		if( mDataList.ContainsKey(id) ) return mDataList[id];
		return null;
	}
}
