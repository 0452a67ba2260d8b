/*
 * Singleton holder for four battle master tables (battles, monsters, enemy party positions,
 * continue costs), each kept in its own loader object. Construction resets and loads all four;
 * Load is guarded by mIsLoaded, so repeat calls do nothing until Clear or Destroy lowers the flag.
 * The Get methods pass lookups straight to the matching loader, and the Create methods build a
 * BattleData, fill it from a server message and return null when the master battle entry is
 * missing.
 */
using SydeRel;
using UnityEngine;

/// <summary>
/// バトルのデータ管理.
/// </summary>
public class BattleDataManager
    : SingletonTemplate<BattleDataManager>{

    /// <summary>
    /// マスターデータ1.
    /// </summary>
    private LoadBattleData mBattleData;

    /// <summary>
    /// マスターデータ2.
    /// </summary>
    private LoadMonsterData mMonsterDataData;

    /// <summary>
    /// マスターデータ3.
    /// </summary>
    private LoadEnemyPosData mEnemyPosData;

    /// <summary>
    /// マスターデータ4.
    /// </summary>
    private LoadBattleContinueData mBattleContinueCostData;

    /// <summary>
    /// True after the first load so later Load calls skip reloading; Clear and Destroy set it back
    /// to false.
    /// </summary>
    private bool mIsLoaded = false;
    /// <summary>
    /// コンストラクタ.
    /// </summary>
    public BattleDataManager()
    {
        Init();
    }

    /// <summary>
    /// 初期化.
    /// </summary>
    private void Init()
    {
        // Lowering the flag before Load makes the constructor always load, and Load then runs
        // Reset a second time before reading data.
        Reset();
        mIsLoaded = false;
        Load();
    }

    /// <summary>
    /// リセット（クリアとはちがう）
    /// </summary>
    private void Reset()
    {
        // New loader objects are created on each call, so whatever the previous loaders held is
        // dropped with them.
        mBattleData = new LoadBattleData();
        mMonsterDataData = new LoadMonsterData();
        mEnemyPosData = new LoadEnemyPosData();
        mBattleContinueCostData = new LoadBattleContinueData();
        mBattleData.Init();
        mMonsterDataData.Init();
        mEnemyPosData.Init();
        mBattleContinueCostData.Init();
    }

    /// <summary>
    /// 読み込み.
    /// </summary>
    public void Load()
    {
        if (!mIsLoaded)
        {
            Reset();
            mIsLoaded = true;
            mBattleData.LoadData();
            mMonsterDataData.LoadData();
            mEnemyPosData.LoadData();
            mBattleContinueCostData.LoadData();
        }
    }


    /// <summary>
    /// ロード済みマスターデータのCLEAR
    /// </summary>
    public void Clear()
    {
        // Unlike Destroy, Clear keeps the loader objects and only re-inits them; the null checks
        // let it run after Destroy has nulled them without throwing.
        if (mBattleData != null)
        {
            mBattleData.Init();
        }
        if (mMonsterDataData != null)
        {
            mMonsterDataData.Init();
        }
        if (mEnemyPosData != null)
        {
            mEnemyPosData.Init();
        }
        if (mBattleContinueCostData != null)
        {
            mBattleContinueCostData.Init();
        }

        mIsLoaded = false;
    }

    /// <summary>
    /// ロードの解除.
    /// 使う用があるかどうかはわからないから念のため.
    /// </summary>
    public void Destroy()
    {
        // After this the loaders are null, so the Get methods need Load to run again first;
        // because the flag is false, Load's Reset then builds new loaders.
        mBattleData.Destroy();
        mMonsterDataData.Destroy();
        mEnemyPosData.Destroy();
        mBattleContinueCostData.Destroy();
        mBattleData = null;
        mMonsterDataData = null;
        mEnemyPosData = null;
        mBattleContinueCostData = null;
        mIsLoaded = false;
    }

    /// <summary>
    /// バトルデータの取得.
    /// </summary>
    public MasterBattleData GetBattleData(uint id)
    {
        // Both branches return the same value, so this passes the loader's result along unchanged,
        // null included.
        MasterBattleData d = mBattleData.GetData(id);
        if (d == null)
        {
            return null;
        }
        return d;
    }

    /// <summary>
    /// モンスターデータの取得.
    /// </summary>
    public MasterMonsterData GetMonsterData(string id)
    {
        MasterMonsterData d = mMonsterDataData.GetData(id);
        if (d == null)
        {
            return null;
        }
        return d;
    }

    /// <summary>
    /// 敵位置データの取得.
    /// </summary>
    public MasterEnemyPartyPositionData GetEnemyPosData(string id)
    {
        MasterEnemyPartyPositionData d = mEnemyPosData.GetData(id);
        if (d == null)
        {
            return null;
        }
        return d;
    }

    /// <summary>
    /// バトルデータの情報から実際に扱うデータの作成.
    /// </summary>
    public BattleData CreateBattleData(LordaNia.CGameClientProtocol.BattleInfo info)
    {
        BattleData data = new BattleData();
        // False from SetData means the battle id has no master entry; the partly filled object is
        // dropped and null is returned.
        if (!data.SetData(info))
        {
            return null;
        }
        return data;
    }

    /// <summary>
    /// バトルデータの情報から実際に扱うデータの作成.
    /// </summary>
    public BattleData CreateRaidBattleData(uint battle_id, LordaNia.CGameClientProtocol.RaidBossBattleInfo info)
    {
        BattleData data = new BattleData();
        if (!data.SetRaidData(battle_id, info))
        {
            return null;
        }
        return data;
    }
    public BattleData CreateMPFBattleData(uint battle_id, LordaNia.CGameClientProtocol.MpfBattleInfo info)
    {
        BattleData data = new BattleData();
        if (!data.SetMPFData(battle_id, info))
        {
            return null;
        }
        return data;
    }

    /// <summary>
    /// Boss戦で消費するHCのマスターデータを取得する
    /// </summary>
    public MasterBattleContinueData GetContinueCostData(uint id)
    {
        MasterBattleContinueData d = mBattleContinueCostData.GetData(id);
        if (d == null)
        {
            return null;
        }
        return d;
    }

}
