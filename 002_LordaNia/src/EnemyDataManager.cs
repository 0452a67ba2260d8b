/*
 * Singleton that owns four master-data loaders, for enemies, AI, growth and drops, and answers
 * lookups by id. Construction clears the loaded flag and calls Load, which recreates the loaders
 * through Reset and reads each table. mIsLoaded stops later Load calls from reading again until
 * Clear or Destroy resets it. EnemyData.SetData reads enemy, growth and AI entries from this
 * instance, and CreateEnemyData wraps that into one call.
 */
using System.Collections.Generic;
using SydeRel;

public class EnemyDataManager : SingletonTemplate< EnemyDataManager >
{
	private LoadEnemyData mEnemyData;                       // 敵マスターデータ
    private LoadEnemyAiData mEnemyAiData;                   // 敵AIマスターデータ
    private LoadEnemyGrowthData mEnemyGrowthData;           // 敵成長データ
    private LoadEnemyDropData mEnemyDropData;               // ドロップデータ
    /// <summary>
    /// True after Load has read the tables; Clear and Destroy set it back to false so the next Load
    /// reads again.
    /// </summary>
    private bool mIsLoaded;             // 読み込んでいるかどうか

     // ========================================
    // コンストラクタ
    public EnemyDataManager()
    {
        Init();
    }

    // 初期化
    //-----------------
    private void Init()
    {
        // Reset here gives the fields loaders before Load runs; Load calls Reset again before its
        // first read.
        Reset();
        mIsLoaded = false;
        Load();
    }
    //-----------------
    private void Reset()
    {
        mEnemyData = new LoadEnemyData();
        mEnemyAiData = new LoadEnemyAiData();
        mEnemyGrowthData = new LoadEnemyGrowthData();
        mEnemyDropData = new LoadEnemyDropData();

        mEnemyData.Init();
        mEnemyAiData.Init();
        mEnemyGrowthData.Init();
        mEnemyDropData.Init();
    }

    // クリア
    //-----------------
    public void Clear()
    {
        // The null checks matter because Destroy sets the loaders to null. Clear does not reload,
        // so a Load call must follow before further lookups.
        if ( mEnemyData != null ) {
            mEnemyData.Init();
        }
        if ( mEnemyAiData != null ) {
            mEnemyAiData.Init();
        }
        if ( mEnemyGrowthData != null ) {
            mEnemyGrowthData.Init();
        }
        if ( mEnemyDropData != null ) {
            mEnemyDropData.Init();
        }
        mIsLoaded = false;
    }
    
    // 読み込み
    //--------------------
    public void Load()
    {
        if (!mIsLoaded) {
            // Fresh loader objects are created before every read, so a reload after Clear or
            // Destroy never reuses the old loaders.
            Reset();
            mIsLoaded = true;
            mEnemyData.LoadData();          // 敵マスターデータ
            mEnemyAiData.LoadData();        // 敵AIマスターデータ
            mEnemyGrowthData.LoadData();    // 敵成長データ
            mEnemyDropData.LoadData();      // ドロップデータ
        }
    }

    // 破棄
    //--------------------
    public void Destroy()
    {
        mEnemyData.Destroy();           // 敵マスターデータ
        mEnemyAiData.Destroy();         // 敵AIマスターデータ
        mEnemyGrowthData.Destroy();     // 敵成長データ
        mEnemyDropData.Destroy();       // ドロップデータ

        // After this, every getter would dereference a null loader until Load runs again and
        // recreates them through Reset.
        mEnemyData = null;
        mEnemyAiData = null;
        mEnemyGrowthData = null;
        mEnemyDropData = null;
        mIsLoaded = false;
    }

    // 敵マスターデータ取得
    //-----------------------------
    public MasterEnemyData GetEnemyData( string id ) 
    {
        MasterEnemyData data = mEnemyData.GetData(id);
        if ( data == null ) {
            return null;
        }
        return data;
    }

    // 敵AIマスターデータ取得
    //-----------------------------
    public List< MasterEnemyAiData > GetEnemyAiData( string id) 
    {
        List< MasterEnemyAiData > data = mEnemyAiData.GetData(id);
        if (data == null) {
            return null;
        }
        return data;
    }

    // 敵成長データ取得
    //--------------------------------
    public MasterEnemyGrowth GetEnemyGrowth( string id, uint lv )
    {
        MasterEnemyGrowthData data = mEnemyGrowthData.GetData( id );
        if ( data == null ) {
            return null;
        }
        
        if ( data.mGrowthData.ContainsKey( lv ) ) {
            return data.mGrowthData[ lv ];
        }
        
        // Fallback for a missing level: scan for the largest key. With rows for levels 1 to 50, a
        // request for level 60 returns the level-50 row. maxLv starts at 1, so when no key is
        // above 1, the level-1 entry is looked up.
        uint maxLv = 1; // 最大LV
        foreach( KeyValuePair< uint, MasterEnemyGrowth > pair in data.mGrowthData )  {
            if( maxLv < pair.Key ) {
                maxLv = pair.Key;
            }
        }
        return data.mGrowthData[ maxLv ];
    }

    // ドロップデータ取得
    //--------------------------------
    public MasterEnemyDropData GetEnemyDropData( string id )
    {
        MasterEnemyDropData data = mEnemyDropData.GetData( id );
        if ( data == null ) {
            return null;
        }
        return data;
    }

    /// <summary>
    /// Returns null when the enemy id has no master entry; spLv defaults to 1 and dropInfo to null.
    /// </summary>
    public EnemyData CreateEnemyData( string id, uint lv, uint spLv = 1u, LordaNia.CGameClientProtocol.EnemyDropInfo[] dropInfo = null )
    {
        // 敵マスターデータ取得
        EnemyData enemyData = new EnemyData();
        if ( !enemyData.SetData( id, lv, spLv, dropInfo ) ) {
            return null;
        }
        return enemyData;
    }
}
