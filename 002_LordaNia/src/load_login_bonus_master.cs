/*
 * Holds login bonus master rows. LoadData reads a CSV text asset and stores one
 * MasterLoginBonusData per row in a dictionary keyed by its ID, and GetData or GetDataAll read it
 * back. Init must be called first, since the constructor leaves the dictionary null.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// ログインボーナスマスターデータ.
/// </summary>
public class MasterLoginBonusData
{
	public uint				mId;			// id
	public uint				mSettingsId;	// ログインボーナス設定
	public uint				mRewardId;		// 報酬
	public uint				mCycleCount;	// 引く数

	public MasterLoginBonusData()
	{

	}

	/// <summary>
	/// コピーコンストラクタ.
	/// </summary>
	public MasterLoginBonusData(MasterLoginBonusData data)
	{
		// All four fields are uint values, so this copy is fully independent of the source.
		mId = data.mId;
		mSettingsId= data.mSettingsId;
		mRewardId = data.mRewardId;
		mCycleCount = data.mCycleCount;
	}
}

/// <summary>
/// CSVから読み込んだログインボーナスマスターデータ.
/// </summary>
public class LoadLoginBonusData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_login_bonus.csv";

	/// <summary>
	/// CSVのカラム名
	/// </summary>
	public enum COLUMN_INDEX
	{
		ID = 0,			// id
		SETTINGS_ID,	// ログインボーナス設定
		REWARD_ID,		// 報酬
		CYCLE,			// 引く数
		SIZEOF,
	}

	/// <summary>
	/// ログインボーナス一覧.
	/// </summary>
	private Dictionary<uint, MasterLoginBonusData> mDataList;

	public LoadLoginBonusData()
	{
		
	}

	/// <summary>
	/// 初期化.
	/// </summary>
	public void Init()
	{
		if( null == mDataList )
		{
			mDataList = new Dictionary<uint, MasterLoginBonusData>();
		}
		mDataList.Clear();
	}

	public void Destroy()
	{
		mDataList.Clear();
		// From here, GetData, Destroy and a LoadData that finds rows throw NullReferenceException
		// until Init runs again, and GetDataAll returns null.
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

			for (int i = 0; i < tbl.Length; i++)
			{
				MasterLoginBonusData bonusData = new MasterLoginBonusData();
				bonusData.mId = tbl[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault();
				bonusData.mSettingsId = tbl[i][(int)COLUMN_INDEX.SETTINGS_ID].ToUIntOrDefault();
				bonusData.mRewardId = tbl[i][(int)COLUMN_INDEX.REWARD_ID].ToUIntOrDefault();
				bonusData.mCycleCount = tbl[i][(int)COLUMN_INDEX.CYCLE].ToUIntOrDefault();
				// A repeated ID makes Dictionary.Add throw ArgumentException, leaving earlier rows
				// loaded.
				mDataList.Add(bonusData.mId,bonusData);
			}
		}
	}
	
	/// <summary>
	/// ログインボーナスマスターデータを返す.
	/// </summary>
	/// <param name="id">Identifier.</param>
	public MasterLoginBonusData GetData(uint id)
	{
		if( mDataList.ContainsKey(id) ) return mDataList[id];
		return null;
	}
	
	/// <summary>
	/// ログインボーナスマスターデータ一覧を返す.
	/// </summary>
	/// <returns>The data all.</returns>
	public Dictionary<uint, MasterLoginBonusData> GetDataAll()
	{
		return mDataList;
	}
}
