/*
 * Loads the purchase-use CSV into a singleton dictionary keyed by BILLING_USE_KIND, so there is at
 * most one row per kind. Unlike the other loaders here, Init also reads the file, so one Init call
 * both resets and fills the data. A second row with the same kind makes Dictionary.Add throw.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// 決済使用（ストアOS）マスタデータ本体
/// </summary>
public class MasterBillingUseData
{
    public BILLING_USE_KIND mUseKind;                 // 使用者（購入に必要なOSディレクトリを識別するのに利用）
    public string mId;                          // 識別ID
    public UInt32 mAmount;                      // 購入個数

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MasterBillingUseData()
    {
    }

    /// <summary>
    /// コピーコンストラクタ
    /// </summary>
    /// <param name="data">参照元</param>
    public MasterBillingUseData(MasterBillingUseData data)
    {
        // All three fields are values or strings, so this assignment-only copy is enough.
        this.mUseKind = data.mUseKind;
        this.mId = data.mId;
        this.mAmount = data.mAmount;
    }
}

/// <summary>
/// 決済使用（ストアOS）データ読み込み
/// </summary>
public class LoadBillingUseData : SydeRel.SingletonTemplate<LoadBillingUseData>
{
    // ファイル名
    private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_billing_use.csv";

    /// <summary>
    /// CVSファイル構造
    /// </summary>
    public enum COLUMN_INDEX
    {
        KIND,                   // 種類
        ID,                     // 識別ID
        AMOUNT,                 // 購入個数

        //___________________________________________________

        SIZEOF,
    };

    // マスターデータを保存
    private Dictionary<BILLING_USE_KIND, MasterBillingUseData> mDataList;

    // コンストラクタ
    public LoadBillingUseData()
    {
    }

    /// <summary>
    /// Returns the internal dictionary itself, not a copy, so changes made by a caller are seen by
    /// GetData.
    /// </summary>
    public System.Collections.Generic.Dictionary<BILLING_USE_KIND, MasterBillingUseData> GetDataList() { return mDataList; }

    // 初期化（staticなので明示的にコンストラクタを呼び出して下さい）
    public void Init()
    {
        if (mDataList == null)
        {
            mDataList = new Dictionary<BILLING_USE_KIND, MasterBillingUseData>();
        }

        // Clearing before loading means each Init rebuilds the data from the file instead of
        // adding to it.
        mDataList.Clear();
        LoadData();
    }

    // 破棄
    private void Destroy()
    {
        mDataList.Clear();
        mDataList = null;
    }

    // 読込み
    private void LoadData()
    {
        // 読込む
        UnityEngine.Object txt = FTBSUtility.getResource(FILE_NAME, typeof(TextAsset));
        if (txt != null)
        {
            // csv読込
            string[][] csv = CUtility.parseCsvData(txt.ToString());

            for (int i = 0; i < csv.Length; i++)
            {
                MasterBillingUseData data = new MasterBillingUseData();
                // The kind cell is converted by EnumUtils.Parse and becomes the key below.
                data.mUseKind = EnumUtils.Parse<BILLING_USE_KIND>(csv[i][(int)COLUMN_INDEX.KIND]);
                data.mId = csv[i][(int)COLUMN_INDEX.ID];
                data.mAmount = (UInt32)(csv[i][(int)COLUMN_INDEX.AMOUNT].ToUIntOrDefault(0));
                mDataList.Add(data.mUseKind, data);
            }

        }
    }

    /// <summary>
    /// 指定使用形態IDのデータを返す
    /// </summary>
    /// <param name="kindType">使用形態区分</param>
    /// <returns>使用形態データ</returns>
    public MasterBillingUseData GetData(BILLING_USE_KIND kindType)
    {
        // Returns null for a kind with no row.
        if (mDataList.ContainsKey(kindType))
        {
            return mDataList[kindType];
        }
        return null;
    }
}
