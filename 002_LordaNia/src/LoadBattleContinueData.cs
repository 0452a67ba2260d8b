/*
 * Reads the battle-continue cost CSV into a dictionary keyed by id, turning each row into an id
 * and a coin cost. Call Init before LoadData, and LoadData only once per Init, because
 * Dictionary.Add throws on a duplicate id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;


/// <summary>
/// 戦闘コンティニューマスタデータ本体
/// </summary>
public class MasterBattleContinueData
{
    public UInt32 mId;                          // id  uint
    public UInt32 mCost;                        // 消費コイン  uint

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MasterBattleContinueData()
    {
    }

    /// <summary>
    /// コピーコンストラクタ
    /// </summary>
    /// <param name="data">参照元</param>
    public MasterBattleContinueData(MasterBattleContinueData data)
    {
        // Both fields are value types, so the copy shares no state with the source.
        this.mId = data.mId;
        this.mCost = data.mCost;
    }
}

/// <summary>
/// 戦闘コンティニュー消費コインデータ読み込み
/// </summary>
public class LoadBattleContinueData
{
    // ファイル名
    private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_battle_continue_cost.csv";

    // 位置を表すパラメータ..
    public enum COLUMN_INDEX
    {
        ID,                         // id
        COST,                       // 消費コイン

        SIZEOF,
    };

    // マスターデータを保存
    private Dictionary<UInt32, MasterBattleContinueData> mDataList;

    // コンストラクタ
    public LoadBattleContinueData()
    {
    }

    // 初期化（static なのであえて自身は生成してない） c#
    public void Init()
    {
        // Creates the map on the first call and empties it on later calls.
        if (mDataList == null)
        {
            mDataList = new Dictionary<UInt32, MasterBattleContinueData>();
        }
        mDataList.Clear();
    }

    // 破棄
    public void Destroy()
    {
        // After this, LoadData and GetData need Init again before use.
        mDataList.Clear();
        mDataList = null;
    }

    // 読込み
    public void LoadData()
    {
        // 読込む
        UnityEngine.Object txt = FTBSUtility.getResource(FILE_NAME, typeof(TextAsset));
        // When the resource is missing, the map is left empty.
        if (txt != null)
        {
            // csv読込
            string[][] csv = CUtility.parseCsvData(txt.ToString());

            for (int i = 0; i < csv.Length; i++)
            {
                MasterBattleContinueData data = new MasterBattleContinueData();
                // Cells are found by COLUMN_INDEX position, with 0 passed as the default to
                // ToUIntOrDefault.
                data.mId = (UInt32)(csv[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault(0));
                data.mCost = (UInt32)(csv[i][(int)COLUMN_INDEX.COST].ToUIntOrDefault(0));
                mDataList.Add(data.mId, data);
            }

        }
    }

    public MasterBattleContinueData GetData(UInt32 id)
    {
        // Returns null for an id with no row.
        if (mDataList.ContainsKey(id))
        {
            return mDataList[id];
        }
        return null;
    }
}
