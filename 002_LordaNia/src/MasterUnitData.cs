/*
 * Holds one row of the unit master table as public fields filled by LoadUnitData. It also has a
 * copy constructor that duplicates the row field by field. The copy gets fresh instances of the
 * three array fields, while strings and value fields are assigned directly. The copy's arrays can
 * therefore be edited without changing the source.
 */
using SydeRel;

//	マスターユニットデータ
public class MasterUnitData {
	public			uint			mId;								//	ユニットID	
	public			string			mName;								//	ユニット名
	public			ELEMENT_TYPE	mElementType;						//	属性タイプ	
	public			int				mRare;								//	レアリティ
	/// <summary>
	/// Null when the class column is empty. Otherwise it holds the class entries, plus the gender
	/// name when the gender is not NONE.
	/// </summary>
	public			UNIT_GROUP_TYPE[]mUnitGroupType;					//	グループタイプ
	public			uint			mUnitCharaId;						//	同じ人物のキャラID
	public			uint			mUnitSameId;						//	同キャラ判定用ID
	/// <summary>
	/// LoadUnitData falls back to 1 for a blank level cap.
	/// </summary>
	public			uint			mMaxLv;								//	最大レベル
	public			int				mMaxEvolve;							//	ユニット最大進化
	public			uint			mEvolveId;							//	進化ID
	public			int				mEquipSlot;							//	スロット数
	public			int				mCost;								//	コスト
	public			int				mSell;								//	売却価格
	public			uint			mExpId;								//	経験値テーブルID
	public			string			mGrowthId;							//	成長テーブルID
	public			float			mDefaultHp;							//	hp初期値
	public			float			mDefaultAtk;						//	攻撃力初期値
	/// <summary>
	/// These three multipliers default to 1.0f when their cells are blank.
	/// </summary>
	public			float			mAtkMag1;							//	１ＨＩＴ攻撃値の倍率
	public			float			mAtkMag2;							//	２ＨＩＴ攻撃値の倍率
	public			float			mAtkMag3;							//	３ＨＩＴ攻撃値の倍率
	public			string			mModelId;							//	モデルID	
	public			string			mMotionId;							//	モーションID 
	/// <summary>
	/// Both ID arrays are null, not empty, when the first listed id is blank.
	/// </summary>
	public 			string[]		mSpId;								//	SPID
	public			string[]		mSkillId;							//	スキルID
	public			uint			mStrengthRateId;					//	強化倍率ID
	public			uint			mStrengthExpId;						//	強化経験値ID
	public			float			mSpGauge;							//	SPゲージ貯まり具合
	public			string			mPlayerIconId;						//	Playerで使用するアイコンのID
	public			int				mIconAtlasId;						//	アイコンアトラスID   
	public			string			mIconId;							//	アイコンID
	public			string			mSpCutInId;							//	SPCutIn名
	public			string			mCameraRangeAttack1;				//	Attack1の射程範囲 
	public			int				mCameraTypeAttack1;					//	Attack1のカメラタイプ
	public			string			mCameraRangeAttack2;				//	Attack2の射程範囲
	public			int				mCameraTypeAttack2;					//	Attack2のカメラタイプ
	public			string			mCameraRangeAttack3;				//	Attack3の射程範囲
	public			int				mCameraTypeAttack3;					//	Attack3のカメラタイプ
	public			string			mCameraRangeSp;						//	SPの射程範囲
	public			int				mCameraTypeSp;						//	SPのカメラタイプ
	/// <summary>
	/// Blank cells give 4 and 10 respectively.
	/// </summary>
	public			int				mAtk2Point;							//	Atk2演出ポイント数
	public			int				mAtk3Point;							//	Atk3演出ポイント数
	public			string			mVoiceHomeStart;					//	ホーム画面ボイス
	public			string			mVoiceQuestStart;					//	クエスト開始ボイス
	public			string			mVoiceBattleStart;					//	戦闘開始ボイス
	public			uint			mBookID;							//	図鑑ID
	public			string			mAtk1Name;							//	Atk1名
	public			string			mAtk2Name;							//	Atk2名
	public			string			mAtk3Name;							//	Atk3名
	public			string			mVoiceAtkRankUp;					//	強攻ボイス
	public			string			mVoiceSpAtk;						//	必殺ボイス
	public			string			mVoiceUnizonRaidAtk;				//	ユニゾンボイス一斉突撃
	/// <summary>
	/// Read from the GENDER column, and NONE when that cell is blank.
	/// </summary>
	public 			GENDER_TYPE		mGenderType;						//	男女
	/// <summary>
	/// Defaults to 0 when the cell is blank.
	/// </summary>
	public			uint			mMagicCostRateType;					//	魔法同時発動倍率

	public MasterUnitData() {}
	//	コピーコンストラクタ
	public MasterUnitData(MasterUnitData data) 
	{
		// The source must not be null, because reading data.mId would then throw
		// NullReferenceException.
		mId = data.mId;
		mName =	data.mName;
		mElementType = data.mElementType;
		mRare = data.mRare;
		// A null source array stays null in the copy. Otherwise a new array of the same length
		// receives each element, so edits to the copy's array leave the source array unchanged.
		mUnitGroupType = null;
		if (data.mUnitGroupType != null) {
			mUnitGroupType = new UNIT_GROUP_TYPE[data.mUnitGroupType.Length];
			mUnitGroupType.Length.Times( i => { mUnitGroupType[i] = data.mUnitGroupType[i]; } );
		}
		mUnitCharaId = data.mUnitCharaId;
		mUnitSameId = data.mUnitSameId;
		mMaxLv = data.mMaxLv;
		mMaxEvolve = data.mMaxEvolve;
		mEvolveId = data.mEvolveId;
		mEquipSlot = data.mEquipSlot;
		mCost = data.mCost;
		mSell = data.mSell;
		mExpId = data.mExpId;
		mGrowthId = data.mGrowthId;
		mDefaultHp = data.mDefaultHp;
		mDefaultAtk = data.mDefaultAtk;
		mAtkMag1 = data.mAtkMag1;
		mAtkMag2 = data.mAtkMag2;
		mAtkMag3 = data.mAtkMag3;
		mModelId = data.mModelId;
		mMotionId = data.mMotionId;
		mSpId = null;
		if (data.mSpId != null) {
			mSpId = new string[data.mSpId.Length];
			mSpId.Length.Times( i => { mSpId[i] = data.mSpId[i]; } );
		}
		mSkillId = null;
		if (data.mSkillId != null) {
			mSkillId = new string[data.mSkillId.Length];
			mSkillId.Length.Times( i => { mSkillId[i] = data.mSkillId[i]; } );
		}
		mStrengthRateId = data.mStrengthRateId;
		mStrengthExpId = data.mStrengthExpId;
		mSpGauge = data.mSpGauge;
		mPlayerIconId = data.mPlayerIconId;
		mIconAtlasId = data.mIconAtlasId;
		mIconId = data.mIconId;
		mSpCutInId = data.mSpCutInId;
		mCameraRangeAttack1 = data.mCameraRangeAttack1;
		mCameraTypeAttack1 = data.mCameraTypeAttack1;
		mCameraRangeAttack2 = data.mCameraRangeAttack2;
		mCameraTypeAttack2 = data.mCameraTypeAttack2;
		mCameraRangeAttack3 = data.mCameraRangeAttack3;
		mCameraTypeAttack3 = data.mCameraTypeAttack3;
		mCameraRangeSp = data.mCameraRangeSp;
		mCameraTypeSp = data.mCameraTypeSp;
		mAtk2Point = data.mAtk2Point;
		mAtk3Point = data.mAtk3Point;
		mVoiceHomeStart = data.mVoiceHomeStart;
		mVoiceQuestStart = data.mVoiceQuestStart;
		mVoiceBattleStart = data.mVoiceBattleStart;
		mBookID = data.mBookID;
		mAtk1Name = data.mAtk1Name;
		mAtk2Name = data.mAtk2Name;
		mAtk3Name = data.mAtk3Name;
		mVoiceAtkRankUp = data.mVoiceAtkRankUp;
		mVoiceSpAtk = data.mVoiceSpAtk;
		mVoiceUnizonRaidAtk = data.mVoiceUnizonRaidAtk;
		mGenderType = data.mGenderType;
		mMagicCostRateType = data.mMagicCostRateType;
	}
}
