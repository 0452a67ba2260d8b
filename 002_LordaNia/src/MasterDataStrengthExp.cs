/*
 * Loads two master tables from CSV text assets into dictionaries keyed by id: exp amounts per unit
 * level, and three exp rates per id. Each loader needs Init before LoadData, because Init creates
 * the dictionary that LoadData fills and GetData reads. Destroy clears and drops that dictionary,
 * so Init must run again before further use. The Master classes are plain records, and their copy
 * constructors let callers take private copies of stored rows.
 */
using System;
using System.Collections.Generic;
using SydeRel;
using System.Globalization;
/// <summary>
/// 編成強化時に必要とする経験値
/// </summary>
public class MasterUnitStrengthExpData
{
    public uint mId;
    /// <summary>
    /// Maps a unit level to the exp stored for that level. LoadData creates it on an id's first row
    /// and adds later levels to it.
    /// </summary>
    public Dictionary<uint, double> mUnitStrengthExpData;
    public MasterUnitStrengthExpData()
    {
    }

    /// <summary>
    /// Builds a new dictionary from the source's entries, so adding or removing levels on the copy
    /// leaves the stored row untouched. The source dictionary must not be null.
    /// </summary>
    public MasterUnitStrengthExpData( MasterUnitStrengthExpData data )
    {
        mId                  = data.mId;
        mUnitStrengthExpData = new Dictionary<uint, double>( data.mUnitStrengthExpData );
    }
};

/// <summary>
/// 編成の経験値
/// </summary>
public class LoadUnitStrengthExpData
{
    // ファイル名
    private static readonly string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_unit_combine_strength_exp.csv";
    /// <summary>
    /// Stays null until Init runs, so LoadData and GetData throw on a loader that was never
    /// initialised.
    /// </summary>
    private Dictionary<uint, MasterUnitStrengthExpData> mDataList = default( Dictionary<uint, MasterUnitStrengthExpData> );
    /// <summary>
    /// 列挙定義
    /// </summary>
    public enum COLUMN_INDEX
    {
        ID,     // unitId
        LV,     // unitLv
        EXP,    // 経験値
        SIZEOF,  // 要素数
    }
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public LoadUnitStrengthExpData()
    {
    }

    /// <summary>
    /// 初期化
    /// </summary>
    public void Init()
    {
        // Allocates only on the first call. Later calls reuse and empty the existing dictionary,
        // so rows from an earlier LoadData are discarded.
        if( mDataList == default( Dictionary<uint, MasterUnitStrengthExpData> ) )
        {
            mDataList       = new Dictionary<uint, MasterUnitStrengthExpData>();
        }
        mDataList.Clear();
    }

    /// <summary>
    /// 終了処理
    /// </summary>
    public void Destroy()
    {
        mDataList.Clear();
        mDataList = null;
    }

    /// <summary>
    /// リソース取得
    /// </summary>
    public void LoadData()
    {
        // When the asset is not found, the dictionary stays as Init left it and GetData returns
        // null for every id.
        UnityEngine.Object obj = FTBSUtility.getResource( LoadUnitStrengthExpData.FILE_NAME, typeof( UnityEngine.TextAsset ) );
        if( obj != null )
        {
            string[][] record = CUtility.parseCsvData( obj.ToString() );
            for( int i = 0; i < record.Length; ++i )
            {
                // The id must parse as an unsigned integer, or uint.Parse throws and the remaining
                // rows are not read. The level goes through ToUIntOrDefault with 1 passed as the
                // fallback argument.
                uint id             = uint.Parse( record[i][(int)COLUMN_INDEX.ID] );
                uint unitLv         = record[i][(int)COLUMN_INDEX.LV].ToUIntOrDefault(1);
                // Rows sharing an id build up one dictionary of levels. For a level seen twice
                // only the first row's exp is kept, so rows (5, 1, 100) then (5, 1, 120) store
                // 100.
                if (mDataList.ContainsKey(id))
                {
                    // 同じLVが未登録なら追加
                    if (!mDataList[id].mUnitStrengthExpData.ContainsKey(unitLv))
                    {
                        // Later rows for an id parse exp with the invariant culture, so 12.5 reads
                        // the same under any locale; a malformed value throws.
                        double exp = double.Parse(record[i][(int)COLUMN_INDEX.EXP], CultureInfo.InvariantCulture);
                        mDataList[id].mUnitStrengthExpData.Add(unitLv, exp);
                    }
                }
                else
                {
                    MasterUnitStrengthExpData data  = new MasterUnitStrengthExpData();
                    data.mId                        = id;
                    data.mUnitStrengthExpData       = new Dictionary<uint, double>();
                    // The first row for an id reads exp through ToIntOrDefault with 0 as the
                    // fallback argument, so the stored value is a whole number widened to double.
                    int exp = record[i][(int)COLUMN_INDEX.EXP].ToIntOrDefault(0);
                    data.mUnitStrengthExpData.Add(unitLv, exp);
                    // 新規植え込み
                    mDataList.Add(data.mId, data);
                }
            }
        }
    }

    /// <summary>
    /// 指定ユニットのデータを取得
    /// </summary>
    /// <param name="id">ユニットID</param>
    /// <returns></returns>
    public MasterUnitStrengthExpData GetData( uint id)
    {
        // Returns the stored instance itself, so a caller that changes it changes the shared
        // table. Use the copy constructor to get a private copy.
        if (mDataList.ContainsKey(id))
        {
            return mDataList[id];
        }

        return null;
    }
};

/// <summary>
/// 編成の強化率
/// </summary>
public class MasterUnitStrengthRateData
{
    public uint mId;
    public float mRate1;
    public float mRate2;
    public float mRate3;
    public MasterUnitStrengthRateData()
    {
    }

    public MasterUnitStrengthRateData(MasterUnitStrengthRateData data)
    {
        mId = data.mId;
        mRate1 = data.mRate1;
        mRate2 = data.mRate2;
        mRate3 = data.mRate3;
    }
};


/// <summary>
/// 編成の強化率データ
/// </summary>
public class LoadUnitStrengthRateData
{
    // ファイル名
    private static readonly string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_unit_combine_strength_rate.csv";
    //	リスト
    private Dictionary<uint, MasterUnitStrengthRateData> mDataList = default(Dictionary<uint, MasterUnitStrengthRateData>);

    /// <summary>
    /// Hands out the live dictionary, which is null before Init and after Destroy.
    /// </summary>
    public Dictionary<uint, MasterUnitStrengthRateData> GetDataList()
    {
        return mDataList;
    }
    /// <summary>
    /// 列挙定義
    /// </summary>
    public enum COLUMN_INDEX
    {
        ID,		// ID
        RATE1,	// 経験値倍率1
        RATE2,	// 経験値倍率2
        RATE3,	// 経験値倍率3
        SIZEOF,  // 要素数
    }
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public LoadUnitStrengthRateData()
    {
    }

    /// <summary>
    /// 初期化
    /// </summary>
    public void Init()
    {
        if( mDataList == default( Dictionary<uint, MasterUnitStrengthRateData> ) )
        {
            mDataList       = new Dictionary<uint, MasterUnitStrengthRateData>();
        }
        mDataList.Clear();
    }

    /// <summary>
    /// 終了処理
    /// </summary>
    public void Destroy()
    {
        mDataList.Clear();
        mDataList = null;
    }

    /// <summary>
    /// リソース取得
    /// </summary>
    public void LoadData()
    {
        // As with the exp table, a missing asset leaves this table empty.
        UnityEngine.Object obj = FTBSUtility.getResource( LoadUnitStrengthRateData.FILE_NAME, typeof( UnityEngine.TextAsset ) );
        if( obj != null )
        {
            string[][] record = CUtility.parseCsvData( obj.ToString() );
            for( int i = 0; i < record.Length; ++i )
            {
                MasterUnitStrengthRateData data = new MasterUnitStrengthRateData();
                data.mId       = uint.Parse( record[i][(int)COLUMN_INDEX.ID] );
                // The three rates go through int.Parse and are then stored as float, so a CSV
                // value such as 1.5 throws instead of loading.
                data.mRate1    = int.Parse(  record[i][(int)COLUMN_INDEX.RATE1] );
                data.mRate2    = int.Parse(  record[i][(int)COLUMN_INDEX.RATE2] );
                data.mRate3    = int.Parse(  record[i][(int)COLUMN_INDEX.RATE3] );
                // Add throws on a repeated id and stops the load partway. Unlike the exp table,
                // there is no merge or first-wins rule here.
                mDataList.Add(data.mId, data);
            }
        }
    }

    /// <summary>
    /// 指定IDのデータを取得
    /// </summary>
    /// <param name="id">ID</param>
    /// <returns></returns>
    public MasterUnitStrengthRateData GetData(uint id)
    {
        if (mDataList.ContainsKey(id))
        {
            return mDataList[id];
        }
        return null;
    }
};
