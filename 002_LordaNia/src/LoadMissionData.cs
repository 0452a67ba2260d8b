/*
 * Loads mission master rows from a CSV text asset into a dictionary keyed by mission ID, one
 * MissionMasterData per row, and answers lookups through GetData. Unlike the loaders with an empty
 * constructor, this one calls Init from its constructor, so LoadData can run at once. After
 * Destroy, Init is needed again before any other call.
 */
using UnityEngine;
using SydeRel;
using System;
using System.Collections.Generic;

public class LoadMissionData
{
    private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_mission.csv";

    /// <summary>
    /// CSVのカラム名
    /// </summary>
    public enum COLUMN_INDEX
    {
        ID = 0,             //!< id

        NAME,
        MISSION_TYPE,       //!< ミッションタイプ
        MISSION_CONDITION,  //!< 達成条件
        VALUE,              //!< 数値

        SIZEOF,
    }
    private Dictionary<uint, MissionMasterData> mDataList;


    public LoadMissionData()
    {
        Init();
    }

    public void Init()
    {
		if( null == mDataList )
		{
			mDataList = new Dictionary<uint, MissionMasterData>();
		}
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
				MissionMasterData eventData = new MissionMasterData();
				// uint.Parse is used for the ID instead of ToUIntOrDefault, so an ID field that is
				// not a valid unsigned number throws FormatException and stops the load.
				eventData.mId = uint.Parse( tbl[i][(int)COLUMN_INDEX.ID] );

                eventData.mMissionName = tbl[i][(int)COLUMN_INDEX.NAME];
                eventData.mMissionName = FTBSUtility.ParseHTMLTag(eventData.mMissionName);
                eventData.mMissionType = EnumUtils.Parse<MISSION_TYPE>(tbl[i][(int)COLUMN_INDEX.MISSION_TYPE]);
                eventData.mMissionCondition = EnumUtils.Parse<MISSION_CONDITION>(tbl[i][(int)COLUMN_INDEX.MISSION_CONDITION]);
                eventData.mValue = tbl[i][(int)COLUMN_INDEX.VALUE].ToUIntOrDefault();
				// Two rows with the same ID make Dictionary.Add throw ArgumentException, leaving
				// only the earlier rows loaded.
				mDataList.Add(eventData.mId,eventData);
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
	public MissionMasterData GetData(uint id)
	{
		if( mDataList.ContainsKey(id) ) return mDataList[id];
		return null;
	}
}
