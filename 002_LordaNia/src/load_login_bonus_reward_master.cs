/*
 * Groups login bonus reward rows by ID. Each CSV row becomes a LoginBonusRewardData holding count
 * and item_set_id. LoadData appends it to the MasterLoginBonusRewardData under that row's ID,
 * creating the entry and its list the first time the ID is seen. Rows under one ID keep file
 * order. Callers read one group through GetData or the whole dictionary through GetDataAll, after
 * Init has created the dictionary.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// ログインボーナスリワードマスターデータ.
/// </summary>
public class MasterLoginBonusRewardData
{
	public uint				mId;			// id
	public List<LoginBonusRewardData>	mData;				// データ

	public class LoginBonusRewardData
	{
		public uint				count;
		public uint				item_set_id;
	};


	/// <summary>
	/// Initializes a new instance of the <see cref="MasterLoginBonusRewardData"/> class.
	/// </summary>
	public MasterLoginBonusRewardData()
	{

	}

	/// <summary>
	/// コピーコンストラクタ.
	/// </summary>
	/// <param name="data">Data.</param>
	public MasterLoginBonusRewardData(MasterLoginBonusRewardData data)
	{
		mId = data.mId;
		// Copies the list but not its elements: LoginBonusRewardData is a class, so both lists
		// point to the same objects.
		mData = new List<LoginBonusRewardData>( data.mData.ToArray() );
	}
}

/// <summary>
/// CSVから読み込んだログインボーナスリワードマスターデータ.
/// </summary>
public class LoadLoginBonusRewardData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_login_bonus_reward.csv";

	/// <summary>
	/// CSVのカラム名
	/// </summary>
	public enum COLUMN_INDEX
	{
		ID = 0,			// id
		COUNT,
		ITEM_SET_ID,
		SIZEOF,
	}

	/// <summary>
	/// ログインボーナスリワード一覧.
	/// </summary>
	private Dictionary<uint, MasterLoginBonusRewardData> mDataList;

	public LoadLoginBonusRewardData()
	{
		
	}

	/// <summary>
	/// 初期化.
	/// </summary>
	public void Init()
	{
		if( null == mDataList )
		{
			mDataList = new Dictionary<uint, MasterLoginBonusRewardData>();
		}
		// Clearing matters for reloads: LoadData only appends, so a second load without Init
		// doubles every group.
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
				MasterLoginBonusRewardData.LoginBonusRewardData bonusRewardData = new MasterLoginBonusRewardData.LoginBonusRewardData();
				bonusRewardData.count = tbl[i][(int)COLUMN_INDEX.COUNT].ToUIntOrDefault();
				bonusRewardData.item_set_id = tbl[i][(int)COLUMN_INDEX.ITEM_SET_ID].ToUIntOrDefault();
				
				// Example: rows (3, 1, 10) and (3, 2, 11) end up as one entry for ID 3 whose list
				// holds count 1 with set 10, then count 2 with set 11.
				if( mDataList.ContainsKey(id) )
				{
					mDataList[id].mData.Add( bonusRewardData );
				}
				else
				{
					MasterLoginBonusRewardData	loginBonusData = new MasterLoginBonusRewardData();
					loginBonusData.mId = id;
					loginBonusData.mData = new List<MasterLoginBonusRewardData.LoginBonusRewardData>();
					loginBonusData.mData.Add(bonusRewardData);					
					mDataList.Add(loginBonusData.mId,loginBonusData);
				}
			}
		}
	}
	
	/// <summary>
	/// ログインボーナスリワードデータを返す.
	/// </summary>
	/// <param name="id">Identifier.</param>
	public MasterLoginBonusRewardData GetData(uint id)
	{
		if( mDataList.ContainsKey(id) ) return mDataList[id];
		return null;
	}
	
	/// <summary>
	/// ログインボーナスリワードデータ一覧を返す.
	/// </summary>
	/// <returns>The data all.</returns>
	public Dictionary<uint, MasterLoginBonusRewardData> GetDataAll()
	{
		// Returns the live dictionary, not a copy; it is null before Init or after Destroy.
		return mDataList;
	}
}
