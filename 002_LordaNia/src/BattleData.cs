/*
 * Builds the per-battle data a fight runs on from a server battle message plus master tables. Each
 * SetData variant looks up the master battle entry by id through BattleDataManager, keeps its own
 * MasterBattleData built from it, creates EnemyData through EnemyDataManager and copies enemy
 * positions when the master entry names a position set. The variants differ only in where enemies
 * come from: the normal one walks every server enemy with its drops, while the raid and MPF ones
 * make exactly one enemy with no drops, and only MPF stores a battle time. Each returns false,
 * changing nothing, when the battle id has no master entry.
 */
using System.Collections.Generic;
using SydeRel;
using static LordaNia.CGameClientProtocol;
using UnityEngine;
using System;

/// <summary>
/// マスターデータ保存用.
/// BattleDefine.csに定義してあります.
/// </summary>
public class BattleData
{
    /// <summary>
    /// マスターデータ.
    /// </summary>
    private MasterBattleData mMstrData;

    /// <summary>
    /// 敵データ.
    /// </summary>
    private EnemyData[] mEnemyData;

    // MPF用.
    private uint mBattleTime;


    // 敵表示位置.
    private Vector3[] mPosData;
    /// <summary>
    /// Jagged drop table: row i holds a copy of the server drop list for enemy i, so mDropInfo[i]
    /// lines up with mEnemyData[i]; it stays null for raid and MPF battles.
    /// </summary>
    private EnemyDropInfo[][] mDropInfo;

    /// <summary>
    /// コンストラクタ.
    /// </summary>
    public BattleData()
    {
        Init();
    }

    /// <summary>
    /// バトルID取得.
    /// </summary>
    public uint Id
    {
        get { return mMstrData.mId; }
    }

    /// <summary>
    /// バトルタイプ取得.
    /// </summary>
    public BATTLE_TYPE BattleType
    {
        get { return mMstrData.mBattleType; }
    }

    /// <summary>
    /// 敵データ取得.
    /// </summary>
    public EnemyData[] EnemyData
    {
        get { return mEnemyData; }
    }

    /// <summary>
    /// バトル時間取得.
    /// </summary>
    public uint BattleTime
    {
       get { return mBattleTime; }
    }

    /// <summary>
    /// 表示位置取得.
    /// </summary>
    public Vector3[] PosData
    {
        get { return mPosData; }
    }

    /// <summary>
    /// BGM名取得.
    /// </summary>
    public string Bgm
    {
        get { return mMstrData.mBgm; }
    }

    /// <summary>
    /// ドロップ情報取得.
    /// </summary>
    public EnemyDropInfo[][] DropInfo
    {
        get { return mDropInfo; }
    }

    /// <summary>
    /// 初期化.
    /// </summary>
    public void Init()
    {
        // Clears every reference so the properties return null until a SetData variant succeeds;
        // mBattleTime is not touched here and keeps its last value, zero on a new object.
        mMstrData = null;
        mEnemyData = null;
        mPosData = null;
        mDropInfo = null;
    }


    /// <summary>
    /// データの設定.
    /// </summary>
    public bool SetData(BattleInfo info)
    {
        // マスターデータの取得.
        MasterBattleData mb = SingletonTemplate<BattleDataManager>.Instance.GetBattleData(info.battle_id);
        // マスターデータが無かったらがったらもう無理.
        if (mb == null) {
            // Returning before any assignment leaves the previous battle's fields as they were, so
            // callers must check the result; BattleDataManager.CreateBattleData drops the object
            // on false.
            return false;
        }
        // コピー.
        mMstrData = new MasterBattleData(mb);

        mEnemyData = null;
        mDropInfo = null;

        // ここから敵のデータ作成.
        mEnemyData = new EnemyData[info.enemy_info.Length];
        // Rows are sized by the server enemy count, the same count the loop runs over.
        mDropInfo = new EnemyDropInfo[mEnemyData.Length][];
        // Each enemy gets its own drop row, and that same row is handed to CreateEnemyData; for
        // example 3 server enemies with 2, 0 and 1 drops give rows of length 2, 0 and 1.
        for (int i = 0; i < mEnemyData.Length; ++i) {
            mDropInfo[i] = new EnemyDropInfo[info.enemy_info[i].drop.Length];
            // CopyTo into a fresh array means later changes to the message's drop array do not
            // reach this row.
            info.enemy_info[i].drop.CopyTo(mDropInfo[i], 0);

            // The numeric enemy id is turned into a string key for EnemyDataManager; the third
            // argument is 1 in all three variants.
            mEnemyData[i] = SydeRel.SingletonTemplate<EnemyDataManager>.Instance
                .CreateEnemyData(info.enemy_info[i].enemy_id.ToString(), info.enemy_info[i].level, 1, mDropInfo[i]);
        }

        // 位置情報の取得.
        mPosData = null;
        
        // 設定がない場合もあり.
        if (!string.IsNullOrEmpty(mMstrData.mPositionId))
        {
            // Positions are copied into a new Vector3 array instead of sharing the master table's
            // array, so edits to PosData leave the cached master entry unchanged.
            MasterEnemyPartyPositionData mepp = SingletonTemplate<BattleDataManager>.Instance.GetEnemyPosData(mMstrData.mPositionId);
            mPosData = new Vector3[mepp.mPosData.Length];
            mepp.mPosData.CopyTo(mPosData, 0);
        }
        return true;
    }

    // レイド用.
    /// <summary>
    /// データの設定.
    /// </summary>
    public bool SetRaidData(uint battle_id, RaidBossBattleInfo info)
    {
        // マスターデータの取得.
        MasterBattleData mb = SingletonTemplate<BattleDataManager>.Instance.GetBattleData(battle_id);
        // マスターデータが無かったらがったらもう無理.
        if (mb == null) {
            return false;
        }
        // コピー.
        mMstrData = new MasterBattleData(mb);

        mEnemyData = null;
        mDropInfo = null;

        // ここから敵のデータ作成.
        mEnemyData = new EnemyData[1];
        // Raid battles have exactly one enemy, with id and level from the raid info and null
        // drops, so DropInfo stays null.
        mEnemyData[0] = SingletonTemplate<EnemyDataManager>.Instance
            .CreateEnemyData(info.enemy_id.ToString(), info.level, 1, null);

        // 位置情報の取得.
        mPosData = null;

        // 設定がない場合もあり.
        if (!string.IsNullOrEmpty(mMstrData.mPositionId))
        {
            MasterEnemyPartyPositionData mepp = SingletonTemplate<BattleDataManager>.Instance.GetEnemyPosData(mMstrData.mPositionId);
            mPosData = new Vector3[mepp.mPosData.Length];
            mepp.mPosData.CopyTo(mPosData, 0);
        }
        return true;
    }

    // MPF用.
    /// <summary>
    /// データの設定.
    /// </summary>
    public bool SetMPFData(uint battle_id, MpfBattleInfo info)
    {
        // マスターデータの取得.
        MasterBattleData mb = SingletonTemplate<BattleDataManager>.Instance.GetBattleData(battle_id);
        // マスターデータが無かったらがったらもう無理.
        if (mb == null) {
            return false;
        }
        // コピー.
        mMstrData = new MasterBattleData(mb);

        mEnemyData = null;
        mDropInfo = null;

        // ここから敵のデータ作成.
        mEnemyData = new EnemyData[1];
        // The MPF enemy is created at a fixed level of 100, not at a level from the server info.
        mEnemyData[0] = SingletonTemplate<EnemyDataManager>.Instance
            .CreateEnemyData(info.enemy_id.ToString(), 100, 1, null);

        // 位置情報の取得.
        mPosData = null;

        // 設定がない場合もあり.
        if (!string.IsNullOrEmpty(mMstrData.mPositionId))
        {
            MasterEnemyPartyPositionData mepp = SingletonTemplate<BattleDataManager>.Instance.GetEnemyPosData(mMstrData.mPositionId);
            mPosData = new Vector3[mepp.mPosData.Length];
            mepp.mPosData.CopyTo(mPosData, 0);
        }
        // Only this variant sets the battle time; after SetData or SetRaidData, BattleTime still
        // reports whatever was last stored.
        mBattleTime = info.battle_time;
        return true;
    }
}
