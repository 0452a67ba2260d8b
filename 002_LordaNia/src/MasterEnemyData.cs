/*
 * Holds one enemy row from the enemy CSV. The copy constructor puts every array into new storage,
 * so a copy's arrays can change without touching the master entry. Strings and enums are shared as
 * they are.
 */
using SydeRel;

/*
 * 敵マスターデータ
 */
public class MasterEnemyData
{
    public string mId;							//ID
	public string mUnitId;						//ユニットID
    public string mName;						//名前
    public string mModelId;						//モデルID
    public string mMotionId;					//モーションID
    public float mDefaultHp;					//敵HP
    public float mDefaultAtk;					//敵ATK
    public int mTurn;                           //登場ターン数
    public ELEMENT_TYPE mElementType;			//属性
	/// <summary>
	/// Null when the unit class cell was blank. Otherwise it may end with the enemy's gender as an
	/// extra entry.
	/// </summary>
	public UNIT_GROUP_TYPE[] mUnitGroupType;	//ユニット系統（配列）
	/// <summary>
	/// Null when the cell was blank, never an empty array.
	/// </summary>
	public string[] mSkillId;					//スキルID（カンマ区切り、最大3つ）
    public string mAtkMotionID;                 //攻撃モーションID
    public string[] mSpID;		                //特殊演出のエフェクトセット（カンマ区切り、最大3つ）
    public float[] mSpProb;                     //SP演出を入れられる確率。＊＊100%以外はデバッグコマンドで確認すべし＊＊
    public uint mJewel;							//撃破時ゲットジュエル
    public uint mExp;							//撃破時ゲットEXP
    public string mGrowthId;                    //成長テーブルID
	public string mCameraRangeAttack;			//通常攻撃時のカメラ動かす用のRangeID
	public int mCameraTypeAttack;				//通常攻撃時のカメラ動きタイプ
	public string mCameraRangeSp;				//SP攻撃時のカメラ動かす用のRangeID
	public int mCameraTypeSp;					//SP攻撃時のカメラ動きタイプ
    /// <summary>
    /// LoadEnemyData falls back to 1 when this cell does not parse.
    /// </summary>
    public uint mAiId;                          //パラメーター
	public string mBossImgName;					//ボス戦時のUI表示用キャラ画像名
    public GENDER_TYPE mGenderType;             // 性別

    public MasterEnemyData() {
	}

	/// <summary>
	/// The source must not be null. Every field is copied by hand, so a new field must be added
	/// here too, or copies will lose it.
	/// </summary>
	public MasterEnemyData (MasterEnemyData data)
	{
        mId = data.mId;
		mUnitId = data.mUnitId;
        mName = data.mName;
        mModelId = data.mModelId;
        mMotionId = data.mMotionId;
        mDefaultHp	 = data.mDefaultHp;
        mDefaultAtk	 = data.mDefaultAtk;
        mTurn = data.mTurn;
        mElementType = data.mElementType;

        // Each array is first set to null and rebuilt only when the source has one. A null array
        // stays null; any other array becomes a new array of the same length, filled from the
        // source through Times.
        mUnitGroupType = null;
        if (data.mUnitGroupType != null) {
            mUnitGroupType = new UNIT_GROUP_TYPE[data.mUnitGroupType.Length];
            mUnitGroupType.Length.Times(i => mUnitGroupType[i] = data.mUnitGroupType[i]);
        }

        mSkillId = null;
        if (data.mSkillId != null) {
            mSkillId = new string[data.mSkillId.Length];
            mSkillId.Length.Times(i => mSkillId[i] = data.mSkillId[i]);
        }

        mAtkMotionID = data.mAtkMotionID;

        mSpID = null;
        if (data.mSpID != null) {
            mSpID = new string[data.mSpID.Length];
            mSpID.Length.Times(i => mSpID[i] = data.mSpID[i]);
        }

        mSpProb = null;
        if (data.mSpProb != null) {
            mSpProb = new float[data.mSpProb.Length];
            mSpProb.Length.Times(i => mSpProb[i] = data.mSpProb[i]);
        }

        mJewel = data.mJewel;
        mExp = data.mExp;
        mGrowthId = data.mGrowthId;

        mCameraRangeAttack = data.mCameraRangeAttack;
        mCameraTypeAttack = data.mCameraTypeAttack;
        mCameraRangeSp = data.mCameraRangeSp;
        mCameraTypeSp = data.mCameraTypeSp;

        mAiId = data.mAiId;

        mBossImgName = data.mBossImgName;

        mGenderType = data.mGenderType;
    }

}
