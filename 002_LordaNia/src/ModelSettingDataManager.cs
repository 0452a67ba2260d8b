using System;
using System.Collections.Generic;
using System.Globalization;
using SydeRel;
using UnityEngine;
/// <summary>
/// モデルの設定データ
/// </summary>
public class ModelSettingData
{
    /// <summary>
    /// Key used by GetData; it is the raw text of the first column.
    /// </summary>
    public string mId;
    /// <summary>
    /// 表示位置補正
    /// </summary>
    public Vector3	mOffset;
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public ModelSettingData()
    {
    }
};

/// <summary>
/// モデルの設定データ読み込みクラス
/// </summary>
public class ModelSettingDataManager
{
    // ファイル名
    private static readonly string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_model.csv";
    /// <summary>
    /// Shared by all instances because every member is static; Init must run before LoadData or
    /// GetData.
    /// </summary>
    private static Dictionary<string, ModelSettingData> mDataList = default( Dictionary<string, ModelSettingData> );
    /// <summary>
    /// 列挙定義
    /// </summary>
    public enum COLUMN_INDEX
    {
        ID,		// ID
        OFFSET_X,
        OFFSET_Y,
        OFFSET_Z,
    }
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public ModelSettingDataManager()
    {
    }

    /// <summary>
    /// 初期化
    /// </summary>
    public static void Init()
    {
        if( mDataList == default( Dictionary<string, ModelSettingData> ) )
        {
            mDataList       = new Dictionary<string, ModelSettingData>();
        }
        mDataList.Clear();
    }

    /// <summary>
    /// 終了処理
    /// </summary>
    public static void Destroy()
    {
        mDataList.Clear();
        mDataList = null;
    }

    /// <summary>
    /// リソース取得
    /// </summary>
    public static void LoadData()
    {
        // No null check here, so a missing resource throws when ToString is called.
        UnityEngine.Object obj = FTBSUtility.getResource(FILE_NAME, typeof(TextAsset));
        string[][] record = CUtility.parseCsvData(obj.ToString());
        for (int i = 0; i < record.Length; ++i)
        {
            ModelSettingData data = new ModelSettingData();
            data.mId = record[i][(int)COLUMN_INDEX.ID];
            // Offsets are parsed with the invariant culture, so "0.5" reads the same under any
            // locale's decimal separator.
            data.mOffset = new Vector3(float.Parse(record[i][(int)COLUMN_INDEX.OFFSET_X], CultureInfo.InvariantCulture), float.Parse(record[i][(int)COLUMN_INDEX.OFFSET_Y], CultureInfo.InvariantCulture), float.Parse(record[i][(int)COLUMN_INDEX.OFFSET_Z], CultureInfo.InvariantCulture));

            // Duplicate ids throw, so each model id may appear only once.
            mDataList.Add(data.mId, data);
        }
	}

    public static ModelSettingData GetData(string id)
    {
        // Returns null for an unknown id.
        if( mDataList.ContainsKey( id ) )
        {
            return mDataList[id];
        }

        return null;
    }
};
