/*
 * Loads reward rows keyed by uint ID, each holding a limit count and an item set ID, into a lookup
 * table. Init must run before LoadData, and after Destroy the table is null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SydeRel;

/*
 * 招待報酬付与者マスターデータ
 */
public class LoadInviteRewardFromData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_invite_reward_from.csv";
	
	private Dictionary<uint, MasterInviteRewardFromData> mDataList;
	
	public LoadInviteRewardFromData() {
	}
	
	public void Init() {
		if (mDataList == null) {
			mDataList = new Dictionary<uint, MasterInviteRewardFromData>();
		}
		mDataList.Clear();
	}
	
	public void Destroy() {
		mDataList.Clear();
		mDataList = null;
	}
	
	public void LoadData()
	{
		UnityEngine.Object data = FTBSUtility.getResource(FILE_NAME, typeof(TextAsset));
		
		if( data != null )
		{
			string[][] values = CUtility.parseCsvData(data.ToString());
			
			for( int i = 0; i < values.Length; i++ )
			{
				MasterInviteRewardFromData role_data = new MasterInviteRewardFromData();
				
				//ID
				role_data.mId			= values[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault(0);
				//LIMIT_COUNT
				role_data.mLimitCount	= values[i][(int)COLUMN_INDEX.LIMIT_COUNT].ToUIntOrDefault(0);
				//ITEM_SET_ID
				role_data.mItemSetId	= values[i][(int)COLUMN_INDEX.ITEM_SET_ID].ToUIntOrDefault(0);
				
				// A duplicate ID throws on Add; rows before it stay loaded and rows after it are
				// not read.
				mDataList.Add(role_data.mId, role_data);
			}
		}
	}
	
	public MasterInviteRewardFromData GetData(uint id) {
		if (mDataList.ContainsKey(id)) {
			return mDataList[id];
		}
		return null;
	}
	
	/// <summary>
	/// Returns the shared dictionary itself, not a copy.
	/// </summary>
	public Dictionary<uint, MasterInviteRewardFromData> GetDataAll() {
		return mDataList;
	}
	
	public enum COLUMN_INDEX
	{
		ID,
		LIMIT_COUNT,
		ITEM_SET_ID,
		SIZEOF,
	}
}
