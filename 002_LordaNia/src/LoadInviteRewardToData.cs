/*
 * Loads reward rows that pair a uint ID with an item set ID into a lookup table. Init must run
 * before LoadData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SydeRel;

/*
 * 招待報酬被付与者マスターデータ
 */
public class LoadInviteRewardToData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_invite_reward_to.csv";
	
	private Dictionary<uint, MasterInviteRewardToData> mDataList;
	
	public LoadInviteRewardToData() {
	}
	
	public void Init() {
		if (mDataList == null) {
			mDataList = new Dictionary<uint, MasterInviteRewardToData>();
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
				MasterInviteRewardToData role_data = new MasterInviteRewardToData();
				
				//ID
				role_data.mId			= values[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault(0);
				//ITEM_SET_ID
				role_data.mItemSetId	= values[i][(int)COLUMN_INDEX.ITEM_SET_ID].ToUIntOrDefault(0);
				
				// A duplicate ID, including two IDs that both fell back to 0, throws here and ends
				// the load.
				mDataList.Add(role_data.mId, role_data);
			}
		}
	}
	
	public MasterInviteRewardToData GetData(uint id) {
		if (mDataList.ContainsKey(id)) {
			return mDataList[id];
		}
		return null;
	}
	
	/// <summary>
	/// Returns the live dictionary, so edits by a caller reach the loader's data.
	/// </summary>
	public Dictionary<uint, MasterInviteRewardToData> GetDataAll() {
		return mDataList;
	}
	
	public enum COLUMN_INDEX
	{
		ID,
		ITEM_SET_ID,
		SIZEOF,
	}
}
