/*
 * Loads battle definitions from CSV into a dictionary keyed by battle id. Each row gives a battle
 * type, a list of monster ids taken from a single cell, a position id and a BGM name. Init must
 * run before LoadData, and a repeated id makes Dictionary.Add throw. The copy constructor gives
 * the copy its own monster array.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// 戦闘マスタデータ本体
/// </summary>
public class MasterBattleData
{
    public UInt32 mId;                  // id
    public BATTLE_TYPE mBattleType;     // 戦闘種別
    public string[] mMonsterId;         // 敵キャラid(モンスター配列)
    public string mPositionId;          // 戦闘配置id
    public string mBgm;                 // BGMファイル

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MasterBattleData()
    {
    }

    /// <summary>
    /// コピーコンストラクタ
    /// </summary>
    /// <param name="data">参照元</param>
    public MasterBattleData(MasterBattleData data)
    {
        this.mId = data.mId;
        this.mBattleType = data.mBattleType;
        // A null source array stays null. Otherwise a new array of the same length is filled
        // element by element, so editing one object's array does not change the other's.
        this.mMonsterId = null;
        if (data.mMonsterId != null)
        {
            mMonsterId = new string[data.mMonsterId.Length];
            SydeRel.IntExtensions.Times(mMonsterId.Length, i =>
            {
                mMonsterId[i] = data.mMonsterId[i];
            });
        }
        this.mPositionId = data.mPositionId;
        this.mBgm = data.mBgm;
    }
}

/// <summary>
/// 戦闘データ読み込み
/// </summary>
public class LoadBattleData
{
    // ファイル名
    private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_battle.csv";

    // 位置を表すパラメータ
    public enum COLUMN_INDEX
    {
        ID,                     // id
        TYPE,                   // 戦闘種別
        MONSTER,                // 敵キャラid
        POSITION,               // 戦闘配置id
        BGM,                    // BGMファイル
        
        SIZEOF,
    };

    // マスターデータを保存
    private Dictionary<UInt32, MasterBattleData> mDataList;

    // コンストラクタ
    public LoadBattleData()
    {
    }

    // 初期化
    public void Init()
    {
        if (mDataList == null)
        {
            mDataList = new Dictionary<UInt32, MasterBattleData>();
        }
        mDataList.Clear();
    }

    // 破棄
    public void Destroy()
    {
        mDataList.Clear();
        mDataList = null;
    }

    // 読込み
    public void LoadData()
    {
        // 読込む
        UnityEngine.Object txt = FTBSUtility.getResource(FILE_NAME, typeof(TextAsset));
        if (txt != null)
        {
            // csv読込
            string[][] csv = CUtility.parseCsvData(txt.ToString());

            for (int i = 0; i < csv.Length; i++)
            {
                MasterBattleData data = new MasterBattleData();
                // UInt32.Parse throws on an empty, non-numeric or out-of-range id cell instead of
                // falling back to a default.
                data.mId = UInt32.Parse(csv[i][(int)COLUMN_INDEX.ID]);
                // The type cell is converted to BATTLE_TYPE by EnumUtils.Parse.
                data.mBattleType = EnumUtils.Parse<BATTLE_TYPE>(csv[i][(int)COLUMN_INDEX.TYPE]);
                {
                    // The monster cell holds several ids that are split into an array, then copied
                    // into a new array of the same length.
                    string[] those = FTBSUtility.parseCsvDataFromIds(csv[i][(int)COLUMN_INDEX.MONSTER]);
                    data.mMonsterId = new string[those.Length];
                    for (int j = 0; j < data.mMonsterId.Length; j++)
                    {
                        data.mMonsterId[j] = those[j];
                    }
                }
                // Position and BGM are kept as raw cell text.
                data.mPositionId = csv[i][(int)COLUMN_INDEX.POSITION];
                data.mBgm = csv[i][(int)COLUMN_INDEX.BGM];
                mDataList.Add(data.mId, data);
            }

        }
    }

    /// <summary>
    /// 指定IDのバトルテーブルを返す
    /// </summary>
    /// <param name="id">バトルID</param>
    /// <returns>バトルデータ</returns>
    public MasterBattleData GetData(UInt32 id)
    {
        // Returns null when the id is unknown.
        if (mDataList.ContainsKey(id))
        {
            return mDataList[id];
        }
        return null;
    }
}
