/*
 * Builds one enemy's runtime stats from the master data held by EnemyDataManager. SetData looks
 * the id up, sets the level and base HP and ATK, and builds the SP and skill arrays from the
 * master id lists. It then scales HP and ATK by the growth row for the level, picks an AI list
 * with a fallback, and stores the drop info passed in. The constructor only clears fields, so
 * every property that reads mMstrData needs a SetData call that returned true first.
 */
using System.Collections.Generic;
using SydeRel;

public class EnemyData
{
    MasterEnemyData mMstrData;     // マスターデータ

    /// <summary>
    /// Kept as float so growth scaling keeps fractions; HpValue and AtkValue truncate them to int.
    /// </summary>
    private float mHpValue;         // メインステータス
    private float mAtkValue;        // メインステータス
    private SkillData[] mSkillData; // スキル
    private SpeciaData[] mSpData;   // SP
    uint mLv;                       // レベル
    List< MasterEnemyAiData > mAiData;          // AI
    LordaNia.CGameClientProtocol.EnemyDropInfo[] mDropInfo;  // ドロップ情報

    // ========================================
    // コンストラクタ
    public EnemyData()
    {
        Init();
    }

    // プロパティ
    //モンスターID
    public string Id { get{ return mMstrData.mId; } }
    //!< モンスターユニットID
    public string UnitId { get{ return mMstrData.mUnitId; } }
    //!< モンスターネーム
    public string Name { get{ return mMstrData.mName; } }
    //!< モンスターモデルID
    public string ModelId { get{ return mMstrData.mModelId; } }
    //!<	モーションファイル名
    public string MotionId { get{ return mMstrData.mMotionId; } }
    //!< モンスターのデフォルトHP
    public float DefaultHpValue { get{ return mMstrData.mDefaultHp; } }
    //!< モンスターのHP
    public int HpValue { get{ return (int)mHpValue; } }
    //!< モンスターのデフォルトATK
    public float DefaultAtkValue { get{ return mMstrData.mDefaultAtk; } }
    //!< モンスターのATK
    public int AtkValue { get{ return (int)mAtkValue; } }
    //!< モンスターのターン値
    public int Turn { get{ return mMstrData.mTurn; } }
    //!< モンスターの属性
    public ELEMENT_TYPE ElementType { get{ return mMstrData.mElementType; } }
    //!< モンスターのタイプ（10の位：種別、1の位：サイズ、）
    public UNIT_GROUP_TYPE[] UnitGroupType { get{ return mMstrData.mUnitGroupType; } }
    //!< モンスターのスキルID
    public SkillData[] SkillData { get{ return mSkillData; } }
    //!< 攻撃モーションID
    public string AtkMotionID { get{ return mMstrData.mAtkMotionID; } }
    //!< モンスターのSPID
    public SpeciaData[] SpData { get{ return mSpData; } }
    //!< 倒した時獲得するジュエル
    public uint Jewel { get{ return mMstrData.mJewel; } }
    //!< 倒した時獲得する経験値(デフォルト）
    public uint Exp { get{ return mMstrData.mExp; } }
    //!<	レベル
    public uint Lv { get{ return mLv; } }
    //!<	カメラID、通常攻撃
    public string CameraRangeAttack { get { return mMstrData.mCameraRangeAttack; } }
    public int CameraTypeAttack{ get { return mMstrData.mCameraTypeAttack; } }
    //!<	カメラID、SP
    public string CameraRangeSp { get { return mMstrData.mCameraRangeSp; } }
    public int CameraTypeSp{ get { return mMstrData.mCameraTypeSp; } }
    //!<	エネミーAI
    public List< MasterEnemyAiData > AiData { get{ return mAiData; } }
    //!< マスタードロップデータ
    public LordaNia.CGameClientProtocol.EnemyDropInfo[] DropInfo { get{ return mDropInfo; } }
	public uint AiId { get{ return mMstrData.mAiId; } }
	public string BossImgName { get{ return mMstrData.mBossImgName; } }

    // 初期化
    //----------
    private void Init()
    {
        mMstrData = null;
        mHpValue = 0;
        mAtkValue = 0;
        mSkillData = null;
        mSpData = null;
        mLv = 1;
        mAiData = null;
        mDropInfo = null;
    }
    //----------
    public bool SetData( string id, uint lv, uint spLv, LordaNia.CGameClientProtocol.EnemyDropInfo[] dropInfo )
    {
        // Returns false and leaves every field as it was when the id has no master entry;
        // CreateEnemyData turns that into a null result.
        MasterEnemyData data = SingletonTemplate< EnemyDataManager >.Instance.GetEnemyData( id );
        if( data == null ) {
            return false;
        }
        
        // パラメータのセット
        mMstrData = new MasterEnemyData( data );   // エネミーマスターデータ
        mLv = lv;                           // レベル
        // Start from the master defaults; these values stay when no growth row is found below.
        mHpValue = DefaultHpValue;          // HP
        mAtkValue = DefaultAtkValue;        // ATK
        
        // SPセット
        mSpData = null;
        // Only SP ids whose SpeciaData.SetData succeeds are kept. If none succeed, mSpData stays
        // null rather than becoming an empty array, so readers of SpData must handle null.
        if( mMstrData.mSpID != null ) {     // マスターデータがnullでないなら
            List<SpeciaData> spList = new List<SpeciaData>();
            for( int i=0; i < mMstrData.mSpID.Length; ++i ) {   // マスターSPID分処理
                SpeciaData spData = new SpeciaData();           // 生成
                if ( spData.SetData( mMstrData.mSpID[ i ], spLv ) ) {
                    spList.Add( spData );
                }      
            }
            if( spList.Count != 0 ) {
                mSpData = spList.ToArray();     // エネミーのSPデータにセット
            }
        }
        
        // Skillセット
        mSkillData = null;
        // Same rule as SP: failed skill ids are dropped, and with no success mSkillData stays
        // null.
        if( mMstrData.mSkillId != null ) {
            List<SkillData> skillDataList = new List<SkillData>();   // スキルデータ配列
            for( int i=0; i < mMstrData.mSkillId.Length; ++i ) {     // マスターSkillID分処理
                SkillData skillData = new SkillData();              // 生成
                if ( skillData.SetData( mMstrData.mSkillId[ i ]) ){
                    skillDataList.Add( skillData );
                }
            }
            if(skillDataList.Count != 0) {
                mSkillData = skillDataList.ToArray();   // エネミーのスキルデータにセット  
            }
        }
        
        // 成長補正
        MasterEnemyGrowth growthData = SingletonTemplate< EnemyDataManager >.Instance.GetEnemyGrowth( mMstrData.mGrowthId , mLv );
        if ( growthData != null ) {
            // Magnifiers are in units of 1/10000. A default HP of 500 with mHpMag 12000 gives 500
            // * 12000 / 10000 = 600, and HpValue truncates any fraction, so 600.9 reads as 600.
            mHpValue = DefaultHpValue * growthData.mHpMag / 10000f ; // HP
            mAtkValue = DefaultAtkValue * growthData.mAtkMag / 10000f ;   // ATK
        }

        // AI
        mAiData = SingletonTemplate< EnemyDataManager >.Instance.GetEnemyAiData( data.mAiId.ToString() );
        if (mAiData == null) {
            mAiData = SingletonTemplate<EnemyDataManager>.Instance.GetEnemyAiData("1");
        }
        
        // ドロップデータ
        mDropInfo = dropInfo;
        return true;
    }
}
