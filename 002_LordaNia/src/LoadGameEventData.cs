/*
 * Loads the game event CSV into a uint-keyed table of event types. Init must run before LoadData,
 * and IDs must be unique once parsed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SydeRel;

/*
 * ゲームイベントマスターデータ
 */
public class LoadGameEventData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_game_event.csv";

	private Dictionary<uint, MasterGameEventData> mDataList;

	public LoadGameEventData() {
	}

	public void Init() {
		if (mDataList == null) {
			mDataList = new Dictionary<uint, MasterGameEventData>();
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
				MasterGameEventData role_data = new MasterGameEventData();

				//ID
                role_data.mId			= values[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault(0);
				//GAME_EVENT_TYPE
                role_data.mType			= EnumUtils.Parse<GAME_EVENT_TYPE>(values[i][(int)COLUMN_INDEX.TYPE]);

				mDataList.Add(role_data.mId, role_data);
			}
		}
	}

	public MasterGameEventData GetData(uint id) {
		if (mDataList.ContainsKey(id)) {
			return mDataList[id];
		}
		return null;
	}

	/// <summary>
	/// Returns the loader's own dictionary, not a copy. Edits through it change later lookups, and
	/// after Destroy it is null.
	/// </summary>
	public Dictionary<uint, MasterGameEventData> GetDataAll() {
		return mDataList;
	}

	public enum COLUMN_INDEX
	{
		ID,
		TYPE,
		SIZEOF,
	}
}
