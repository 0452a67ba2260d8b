/*
 * Groups login bonus setting rows by ID. Each CSV row becomes a LoginBonusSettingData with count,
 * select_count and reward_id. LoadData appends it to the MasterLoginBonusSettingData under that
 * ID, creating the entry the first time the ID is seen. Rows sharing an ID stay in file order. The
 * constructor leaves the dictionary null, so Init must precede LoadData, and Destroy returns the
 * object to that null state.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// ログインボーナス設定マスターデータ.
/// </summary>
public class MasterLoginBonusSettingData
{
	public uint				mId;			// id
	public List<LoginBonusSettingData>	mData;				// データ

	public class LoginBonusSettingData
	{
		public uint				count;
		public uint				select_count;
		public uint				reward_id;
	};


	/// <summary>
	/// Initializes a new instance of the <see cref="MasterLoginBonusSettingData"/> class.
	/// </summary>
	public MasterLoginBonusSettingData()
	{

	}

	/// <summary>
	/// コピーコンストラクタ.
	/// </summary>
	/// <param name="data">Data.</param>
	public MasterLoginBonusSettingData(MasterLoginBonusSettingData data)
	{
		mId = data.mId;
		// The new list holds the same LoginBonusSettingData objects as the source, so editing an
		// element through one is seen through the other.
		mData = new List<LoginBonusSettingData>( data.mData.ToArray() );
	}
}

/// <summary>
/// CSVから読み込んだログインボーナス設定マスターデータ.
/// </summary>
public class LoadLoginBonusSettingData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_login_bonus_setting.csv";

	/// <summary>
	/// CSVのカラム名
	/// </summary>
	public enum COLUMN_INDEX
	{
		ID = 0,			// id
		COUNT,
		SELECT_COUNT,
		REWARD_ID,
		SIZEOF,
	}

	/// <summary>
	/// ログインボーナス設定一覧.
	/// </summary>
	private Dictionary<uint, MasterLoginBonusSettingData> mDataList;

	public LoadLoginBonusSettingData()
	{
		
	}

	/// <summary>
	/// 初期化.
	/// </summary>
	public void Init()
	{
		if( null == mDataList )
		{
			mDataList = new Dictionary<uint, MasterLoginBonusSettingData>();
		}
		// LoadData only adds, so Init is what makes a reload start from an empty table.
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
				// A row needs at least four fields, since REWARD_ID is index 3; shorter rows throw
				// IndexOutOfRangeException.
				uint id = tbl[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault();
				MasterLoginBonusSettingData.LoginBonusSettingData bonusSettingData = new MasterLoginBonusSettingData.LoginBonusSettingData();
				bonusSettingData.count = tbl[i][(int)COLUMN_INDEX.COUNT].ToUIntOrDefault();
				bonusSettingData.select_count = tbl[i][(int)COLUMN_INDEX.SELECT_COUNT].ToUIntOrDefault();
				bonusSettingData.reward_id = tbl[i][(int)COLUMN_INDEX.REWARD_ID].ToUIntOrDefault();
				
				// Example: rows (1, 1, 0, 100) and (1, 2, 1, 101) give ID 1 a two-item list: first
				// count 1 with reward 100, then count 2 with reward 101.
				if( mDataList.ContainsKey(id) )
				{
					mDataList[id].mData.Add( bonusSettingData );
				}
				else
				{
					MasterLoginBonusSettingData	loginBonusData = new MasterLoginBonusSettingData();
					loginBonusData.mId = id;
					loginBonusData.mData = new List<MasterLoginBonusSettingData.LoginBonusSettingData>();
					loginBonusData.mData.Add(bonusSettingData);					
					mDataList.Add(loginBonusData.mId,loginBonusData);
				}
			}
		}
	}
	
	/// <summary>
	/// ログインボーナス設定データを返す.
	/// </summary>
	/// <param name="id">Identifier.</param>
	public MasterLoginBonusSettingData GetData(uint id)
	{
		if( mDataList.ContainsKey(id) ) return mDataList[id];
		return null;
	}
	
	/// <summary>
	/// ログインボーナス設定データ一覧を返す.
	/// </summary>
	/// <returns>The data all.</returns>
	public Dictionary<uint, MasterLoginBonusSettingData> GetDataAll()
	{
		return mDataList;
	}
}
