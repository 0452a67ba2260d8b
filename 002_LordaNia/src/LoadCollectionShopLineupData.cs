/*
 * Loads collection-shop lineup rows from CSV into a dictionary keyed by each row's own id, not by
 * lineup id. Several rows can therefore share one mLineupId, and callers that want a whole lineup
 * scan GetDataAll. Each row holds a product kind, product id, amount, required collection count
 * and exchange limit. Init must run before LoadData.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// 交換所ラインナップマスタデータ本体
/// </summary>
public class MasterCollectionShopLineupData
{
    public UInt32 mId;                          // id  uint
    public UInt32 mLineupId;                    // 交換ラインナップid  uint
    public PRODUCT_KIND mProductKind;           // 商品種類  uint
    public UInt32 mProductId;                   // 商品id  uint
    public UInt32 mAmount;                      // 商品数  uint
    public UInt32 mNeedNum;                     // 必要回収数  uint
    public UInt32 mExchangeLimitNum;            // 交換回数上限  uint

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MasterCollectionShopLineupData()
    {
    }

    /// <summary>
    /// コピーコンストラクタ
    /// </summary>
    /// <param name="data">参照元</param>
    public MasterCollectionShopLineupData(MasterCollectionShopLineupData data)
    {
        // Every field is a value type, so this copy is independent of the source.
        this.mId = data.mId;
        this.mLineupId = data.mLineupId;
        this.mProductKind = data.mProductKind;
        this.mProductId = data.mProductId;
        this.mAmount = data.mAmount;
        this.mNeedNum = data.mNeedNum;
        this.mExchangeLimitNum = data.mExchangeLimitNum;
    }
}


/// <summary>
/// 交換所ラインナップデータ読み込み
/// </summary>
public class LoadCollectionShopLineupData
{
    // ファイル名
    private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_collection_shop_lineup.csv";

    // 位置を表すパラメータ..
    public enum COLUMN_INDEX
    {
        ID,                           // id
        LINEUP_ID,                    // 交換ラインナップid
        PRODUCT_TYPE,                 // 商品種類
        PRODUCT_ID,                   // 商品id
        NUM,                          // 商品数
        NEED_NUM,                     // 必要回収数
        LIMIT_NUM,                    // 交換回数上限
        //___________________________________________________

        SIZEOF,
    };

    // マスターデータを保存
    private Dictionary<UInt32, MasterCollectionShopLineupData> mDataList;

    // コンストラクタ
    public LoadCollectionShopLineupData()
    {
    }

    // 初期化（static なのであえて自身は生成してない） c#
    public void Init()
    {
        // Creates the map on first use and clears it on later calls.
        if (mDataList == null)
        {
            mDataList = new Dictionary<UInt32, MasterCollectionShopLineupData>();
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
        // A missing resource leaves the map empty.
        if (txt != null)
        {
            // csv読込
            string[][] csv = CUtility.parseCsvData(txt.ToString());

            for (int i = 0; i < csv.Length; i++)
            {
                MasterCollectionShopLineupData data = new MasterCollectionShopLineupData();
                // Numeric columns go through ToUIntOrDefault with 0 as the default, then are cast
                // to UInt32.
                data.mId = (UInt32)(csv[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault(0));
                data.mLineupId = (UInt32)(csv[i][(int)COLUMN_INDEX.LINEUP_ID].ToUIntOrDefault(0));
                // The product type cell is converted by EnumUtils.Parse rather than read as a
                // number.
                data.mProductKind = EnumUtils.Parse<PRODUCT_KIND>(csv[i][(int)COLUMN_INDEX.PRODUCT_TYPE]);
                data.mProductId = (UInt32)(csv[i][(int)COLUMN_INDEX.PRODUCT_ID].ToUIntOrDefault(0));
                data.mAmount = (UInt32)(csv[i][(int)COLUMN_INDEX.NUM].ToUIntOrDefault(0));
                data.mNeedNum = (UInt32)(csv[i][(int)COLUMN_INDEX.NEED_NUM].ToUIntOrDefault(0));
                data.mExchangeLimitNum = (UInt32)(csv[i][(int)COLUMN_INDEX.LIMIT_NUM].ToUIntOrDefault(0));
                // The key is the row id, so a repeated id makes Dictionary.Add throw even when the
                // lineup ids differ.
                mDataList.Add(data.mId, data);
            }

        }
    }

    /// <summary>
    /// 指定したIDの交換所ラインナップデータを返す
    /// </summary>
    /// <param name="id">IDを指定する</param>
    /// <returns>IDから取得したラインナップデータ</returns>
    public MasterCollectionShopLineupData GetData(UInt32 id)
    {
        // Returns null when no row has this id.
        if (mDataList.ContainsKey(id))
        {
            return mDataList[id];
        }
        return null;
    }

    /// <summary>
    /// Returns the live dictionary, not a copy; callers can filter it by mLineupId but should not
    /// change it.
    /// </summary>
    public Dictionary<UInt32, MasterCollectionShopLineupData> GetDataAll()
    {
        return mDataList;
    }
}
