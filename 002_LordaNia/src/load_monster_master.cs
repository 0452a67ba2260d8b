/*
 * Loads monster master rows from a CSV text asset into a dictionary keyed by the ID string exactly
 * as read, with no numeric parsing, and serves them through GetData. Init must run before LoadData
 * because the constructor leaves the dictionary null.
 */
using SydeRel;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// モンスターマスターデータ.
/// </summary>
public class MasterMonsterData
{
	public string				mId;			// id
	public string				mEnemyId;		// enemyid
	public uint					mLv;			// lv

	public MasterMonsterData()
	{

	}

	/// <summary>
	/// コピーコンストラクタ.
	/// </summary>
	public MasterMonsterData(MasterMonsterData data)
	{
		mId = data.mId;
		mEnemyId = data.mEnemyId;
		mLv = data.mLv;
	}
}

/// <summary>
/// CSVから読み込んだモンスターマスターデータ.
/// </summary>
public class LoadMonsterData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_monster.csv";

	/// <summary>
	/// CSVのカラム名
	/// </summary>
	public enum COLUMN_INDEX
	{
		ID = 0,			// id
		ENEMY_ID,		// enemyid
		LV,				// lv
		SIZEOF,
	}

	/// <summary>
	/// モンスター一覧.
	/// </summary>
	private Dictionary<string, MasterMonsterData> mDataList;

	public LoadMonsterData()
	{
		
	}

	/// <summary>
	/// 初期化.
	/// </summary>
	public void Init()
	{
		if( null == mDataList )
		{
			mDataList = new Dictionary<string, MasterMonsterData>();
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
			string[][] tbl = CUtility.parseCsvData(data.ToString());

			for (int i = 0; i < tbl.Length; i++)
			{
				MasterMonsterData monsterData = new MasterMonsterData();
				// Keys are raw strings, so "1" and "01" are different entries and lookups must
				// match the text exactly.
				monsterData.mId = tbl[i][(int)COLUMN_INDEX.ID];
				monsterData.mEnemyId = tbl[i][(int)COLUMN_INDEX.ENEMY_ID];
				// LV passes 1 to ToUIntOrDefault, while most other numeric columns in these
				// loaders use the overload with no argument.
				monsterData.mLv = tbl[i][(int)COLUMN_INDEX.LV].ToUIntOrDefault(1);
				// A repeated ID string makes Dictionary.Add throw ArgumentException.
				mDataList.Add(monsterData.mId,monsterData);
			}
		}
	}
	
	/// <summary>
	/// モンスターマスターデータを返す.
	/// </summary>
	/// <param name="id">Identifier.</param>
	public MasterMonsterData GetData(string id)
	{
		if( mDataList.ContainsKey(id) ) return mDataList[id];
		return null;
	}
}
