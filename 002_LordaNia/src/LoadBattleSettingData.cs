/*
 * Loads battle balance settings from CSV as plain string pairs, with the id column as key and the
 * value column as value. Callers convert values themselves. Init must run before LoadData.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// 戦闘バランス設定読み込み
/// </summary>
public class LoadBattleSettingData
{
    // ファイル名
    private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_battle_setting.csv";

    // 位置を表すパラメータ
    public enum COLUMN_INDEX
    {
        ID,                 // id
        VALUE,              // 値
        
        SIZEOF,
    };

    // マスターデータを保存
    private Dictionary<string, string> mDataList;

    // コンストラクタ
    public LoadBattleSettingData()
    {
    }


    // 初期化
    public void Init()
    {
        if (mDataList == null)
        {
            mDataList = new Dictionary<string, string>();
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
                // Dictionary.Add throws if the same setting id appears twice.
                mDataList.Add(csv[i][(int)COLUMN_INDEX.ID], csv[i][(int)COLUMN_INDEX.VALUE]);
            }

        }
    }

    /// <summary>
    /// 指定した設定値を返す
    /// </summary>
    /// <param name="key">設定値ID</param>
    /// <returns>設定値</returns>
    public string GetValue(string key)
    {
        // Returns null for an absent key, so callers must handle a missing setting.
        if (mDataList.ContainsKey(key))
        {
            return mDataList[key];
        }
        return null;
    }
}
