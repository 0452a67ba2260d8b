/*
 * Loads invite-mode rows, each mapping a uint ID to a reward ID, into the table that GetData and
 * GetDataAll read. Init must run before LoadData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SydeRel;

/*
 * 招待モードマスターデータ
 */
public class LoadInviteData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_invite.csv";

	private Dictionary<uint, MasterInviteData> mDataList;

	public LoadInviteData() {
	}

	public void Init() {
		if (mDataList == null) {
			mDataList = new Dictionary<uint, MasterInviteData>();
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
				MasterInviteData role_data = new MasterInviteData();

				//ID
				role_data.mId			= values[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault(0);
				//REWARD_ID
				role_data.mRewardId		= values[i][(int)COLUMN_INDEX.REWARD_ID].ToUIntOrDefault(0);

				// A repeated ID makes Add throw ArgumentException and stops the load partway. This
				// includes two IDs that both fell back to 0.
				mDataList.Add(role_data.mId, role_data);
			}
		}
	}

	public MasterInviteData GetData(uint id) {
		if (mDataList.ContainsKey(id)) {
			return mDataList[id];
		}
		return null;
	}

	/// <summary>
	/// Returns the live dictionary, so callers share it with the loader.
	/// </summary>
	public Dictionary<uint, MasterInviteData> GetDataAll() {
		return mDataList;
	}

	public enum COLUMN_INDEX
	{
		ID,
		REWARD_ID,
		SIZEOF,
	}
}
