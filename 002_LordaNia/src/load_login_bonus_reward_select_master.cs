/*
 * Groups login bonus selection rows by ID. Each CSV row carries one item_set_id. LoadData appends
 * it to the list of the MasterLoginBonusRewardSelectData stored under the row's ID, making a new
 * entry the first time an ID is seen. Each list keeps its rows in file order. Init has to run
 * before LoadData because the constructor does not create the dictionary, and GetData returns null
 * for IDs with no rows.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// ログインボーナスリワードセレクトマスターデータ.
/// </summary>
public class MasterLoginBonusRewardSelectData
{
	public uint				mId;			// id
	public List<LoginBonusRewardSelectData>	mData;				// データ

	public class LoginBonusRewardSelectData
	{
		public uint				item_set_id;
	};

	/// <summary>
	/// Initializes a new instance of the <see cref="MasterLoginBonusRewardSelectData"/> class.
	/// </summary>
	public MasterLoginBonusRewardSelectData()
	{

	}

	/// <summary>
	/// コピーコンストラクタ.
	/// </summary>
	/// <param name="data">Data.</param>
	public MasterLoginBonusRewardSelectData(MasterLoginBonusRewardSelectData data)
	{
		mId = data.mId;
		// Only the list is copied; its LoginBonusRewardSelectData elements are class instances and
		// stay shared with the source.
		mData = new List<LoginBonusRewardSelectData>( data.mData.ToArray() );
	}
}

/// <summary>
/// CSVから読み込んだログインボーナスリワードセレクトマスターデータ.
/// </summary>
public class LoadLoginBonusRewardSelectData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_login_bonus_reward_select.csv";

	/// <summary>
	/// CSVのカラム名
	/// </summary>
	public enum COLUMN_INDEX
	{
		ID = 0,			// id
		ITEM_SET_ID,
		SIZEOF,
	}

	/// <summary>
	/// ログインボーナスリワードセレクト一覧.
	/// </summary>
	private Dictionary<uint, MasterLoginBonusRewardSelectData> mDataList;

	public LoadLoginBonusRewardSelectData()
	{
		
	}

	/// <summary>
	/// 初期化.
	/// </summary>
	public void Init()
	{
		if( null == mDataList )
		{
			mDataList = new Dictionary<uint, MasterLoginBonusRewardSelectData>();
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
			// Each row needs at least two fields, ID and ITEM_SET_ID; a shorter row throws
			// IndexOutOfRangeException.
			string[][] tbl = CUtility.parseCsvData(data.ToString());

			for (int i = 0; i < tbl.Length ;i++)
			{
				uint id = tbl[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault();
				MasterLoginBonusRewardSelectData.LoginBonusRewardSelectData bonusRewardSelectData = new MasterLoginBonusRewardSelectData.LoginBonusRewardSelectData();
				bonusRewardSelectData.item_set_id = tbl[i][(int)COLUMN_INDEX.ITEM_SET_ID].ToUIntOrDefault();
				
				// Example: rows (4, 20), (4, 21) and (9, 30) leave ID 4 with item sets 20 and 21
				// and ID 9 with item set 30.
				if( mDataList.ContainsKey(id) )
				{
					mDataList[id].mData.Add( bonusRewardSelectData );
				}
				else
				{
					MasterLoginBonusRewardSelectData	loginBonusData = new MasterLoginBonusRewardSelectData();
					loginBonusData.mId = id;
					loginBonusData.mData = new List<MasterLoginBonusRewardSelectData.LoginBonusRewardSelectData>();
					loginBonusData.mData.Add(bonusRewardSelectData);					
					mDataList.Add(loginBonusData.mId,loginBonusData);
				}
			}
		}
	}
	
	/// <summary>
	/// ログインボーナスリワードセレクトデータを返す.
	/// </summary>
	/// <param name="id">Identifier.</param>
	public MasterLoginBonusRewardSelectData GetData(uint id)
	{
		if( mDataList.ContainsKey(id) ) return mDataList[id];
		return null;
	}
	
	/// <summary>
	/// ログインボーナスリワードセレクトデータ一覧を返す.
	/// </summary>
	/// <returns>The data all.</returns>
	public Dictionary<uint, MasterLoginBonusRewardSelectData> GetDataAll()
	{
		// Hands out the live dictionary, so callers see later Init or LoadData changes and can
		// alter it themselves.
		return mDataList;
	}
}
