/*
 * Loads collection-shop entries from CSV into a dictionary keyed by entry id. Each row links a
 * lineup id and an exchange item id, with an image URL kept as text. Init must run before
 * LoadData, and a repeated id makes Dictionary.Add throw.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// 回収イベントマスタデータ本体
/// </summary>
public class MasterCollectionShopData
{
    public UInt32 mId;                      // id  uint
    public UInt32 mLineupId;                // ガチャラインナップid  uint
    public UInt32 mCollectionItemId;        // 交換アイテムid  uint
    public string mUrl;                     // 画像用url  string

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MasterCollectionShopData()
    {
    }

    /// <summary>
    /// コピーコンストラクタ
    /// </summary>
    /// <param name="data">参照元</param>
    public MasterCollectionShopData(MasterCollectionShopData data)
    {
        // Every field is a value type or a string, so copying by assignment shares nothing that
        // can be changed.
        this.mId = data.mId;
        this.mLineupId = data.mLineupId;
        this.mCollectionItemId = data.mCollectionItemId;
        this.mUrl = data.mUrl;
    }
}


/// <summary>
/// 交換所データ読み込み
/// </summary>
public class LoadCollectionShopData
{
    // ファイル名
    private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_collection_shop.csv";

    // 位置を表すパラメータ..
    public enum COLUMN_INDEX
    {
        ID,                        // id
        LINEUP_ID,                 // ガチャラインナップid
        ITEM_ID,                   // 交換アイテムid
        URL,                       // 画像用URL
        //___________________________________________________

        SIZEOF,
    };

    // マスターデータを保存
    private Dictionary<UInt32, MasterCollectionShopData> mDataList;

    // コンストラクタ
    public LoadCollectionShopData()
    {
    }

    // 初期化（static なのであえて自身は生成してない） c#
    public void Init()
    {
        // Creates the map on first use and clears it afterwards, so Init followed by LoadData
        // replaces all entries.
        if (mDataList == null)
        {
            mDataList = new Dictionary<UInt32, MasterCollectionShopData>();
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
        // A missing resource leaves the map empty without reporting an error.
        if (txt != null)
        {
            // csv読込
            string[][] csv = CUtility.parseCsvData(txt.ToString());

            for (int i = 0; i < csv.Length; i++)
            {
                MasterCollectionShopData data = new MasterCollectionShopData();
                // The three numeric columns go through ToUIntOrDefault with 0 as the default, then
                // are cast to UInt32.
                data.mId = (UInt32)(csv[i][(int)COLUMN_INDEX.ID].ToUIntOrDefault(0));
                data.mLineupId = (UInt32)(csv[i][(int)COLUMN_INDEX.LINEUP_ID].ToUIntOrDefault(0));
                data.mCollectionItemId = (UInt32)(csv[i][(int)COLUMN_INDEX.ITEM_ID].ToUIntOrDefault(0));
                // The URL is stored exactly as the cell text.
                data.mUrl = csv[i][(int)COLUMN_INDEX.URL];
                mDataList.Add(data.mId, data);
            }

        }
    }

    /// <summary>
    /// 指定したIDの交換所データを返す
    /// </summary>
    /// <param name="id">IDを指定する</param>
    /// <returns>IDから取得した交換所データ</returns>
    public MasterCollectionShopData GetData(UInt32 id)
    {
        // Returns null for an id with no row.
        if (mDataList.ContainsKey(id))
        {
            return mDataList[id];
        }
        return null;
    }
}
