/*
 * Loads the unit master table from a CSV text asset into a dictionary keyed by unit ID and serves
 * lookups from it. Each row becomes one MasterUnitData, with cells located through the
 * COLUMN_INDEX enum. Most numeric cells go through the OrDefault helpers, and each field has its
 * own fallback. Init must run before LoadData or GetData, because Init creates the dictionary the
 * other methods read. Destroy sets it back to null, so a later load needs another Init. A missing
 * asset leaves the dictionary empty and raises no error.
 */
using UnityEngine;
using System;
using SydeRel;
using System.Collections;
using System.Collections.Generic;

public class LoadUnitData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_unit.csv";

	/// <summary>
	/// Each member's value is a zero-based column position in a CSV row, so adding or removing a
	/// member shifts every later column. A_7 and A_17 only hold places for columns that LoadData
	/// does not read.
	/// </summary>
	public enum COLUMN_INDEX : int
	{
		ID	= 0,//	マスターユニットID
		NAME,//	ユニット名
		TYPE,//	属性タイプ
		RARE_TYPE,//	レアリティ
		UNIT_CLASS,//	クラス
		UNIT_CHARA_ID,//	同じ人物のキャラID
		UNIT_SAME_ID,//	キャラデータ化した時に使用するID
		A_7,
		MAX_LV,//	最大LV
		MAX_EVOLVE,//	最大進化回数
		EVOLVE_ID,//	進化アイテムテーブル
		EQUIP_SLOT,//	スロット
		COST,//	コスト
		SELL,//	売却価格
		EXP,//	経験値
		GROWTH,//	グロースデータ
		HP,//	初期HP
		A_17,
		ATK,//	初期attack
		ATK_MAG1,//	1HIT係数
		ATK_MAG2,//	2HIT係数
		ATK_MAG3,//	3HIT係数
		MODEL_ID,//	モデルID
		MOTION_ID,//	モーションID
		SP_ID,//	SPDB1(SPID)
		SKILL_ID,//	スキルDB2(SkillID)
		STRENGTH_RATE_ID,//	ストレングス倍率テーブル
		STRENGTH_EXP_ID,//	ストレングス経験値テーブル
		SP_GAUGE,//	ゲージリセット
		PLAYER_ICON_ID,//	アイコンID(個別キャラマテリアルで使用)
		ICON_ATLAS_ID,//	atlas atlas
		ICON_ID,//	アイコンID
		SP_CUTIN_ID,//	SPカットイン
		CAMERA_RANGE_ATTACK1,//	射程範囲(攻1)
		CAMERA_TYPE_ATTACK1,//	モーション素材(攻1)
		CAMERA_RANGE_ATTACK2,//	射程範囲(攻2)
		CAMERA_TYPE_ATTACK2,//	モーション素材(攻2)
		CAMERA_RANGE_ATTACK3,//	射程範囲(攻3)
		CAMERA_TYPE_ATTACK3,//	モーション素材(攻3)
		CAMERA_RANGE_SP,//	射程範囲(必殺)
		CAMERA_TYPE_SP,//	モーション素材(必殺)
		ATK2_POINT,//	演出ポイント数
		ATK3_POINT,//	演出ポイント数
		VOICE_HOME_START,//	ホーム画面ボイス
		VOICE_QUEST_START,//	クエスト開始ボイス
		VOICE_BATTLE_START,//	戦闘開始ボイス
		BOOK_ID,//	図鑑ID
		ATK1_NAME,// 攻1名
		ATK2_NAME,// 攻2名
		ATK3_NAME,// 攻3名
		VOICE_ATK_RANKUP,// 強攻ボイス
		VOICE_SP_ATK,// 必殺ボイス
		VOICE_UNIZONRAID_ATK,// ユニゾンボイス一斉突撃
		GENDER,// 性別
		MAGIC_COST_RATE_TYPE,	//	魔法系発動マナ倍率ID

		SIZEOF,
	};
	/// <summary>
	/// Keyed by the ID column. It is null until Init runs and again after Destroy.
	/// </summary>
	private Dictionary<uint, MasterUnitData>mDataList;
	
	public LoadUnitData()
	{
	}
	
	/// <summary>
	/// Creates the dictionary on the first call and clears it on later calls. Init followed by
	/// LoadData therefore reloads without duplicate-key errors from rows added earlier.
	/// </summary>
	public void Init()
	{
		if (mDataList == null)
			mDataList = new Dictionary<uint, MasterUnitData>();
		mDataList.Clear();
	}

	/// <summary>
	/// Throws NullReferenceException if Init was never called or Destroy has already run.
	/// </summary>
	public void Destroy()
	{
		mDataList.Clear();			
		mDataList = null;
	}

	//	ユニットデータ取得
	public void LoadData()
	{
		// A null result means the asset was not found, and the method then returns with the
		// dictionary unchanged.
		UnityEngine.Object guestTextObj = FTBSUtility.getResource(LoadUnitData.FILE_NAME, typeof(TextAsset));
		if (guestTextObj!=null) {
			// Every row must reach the MAGIC_COST_RATE_TYPE column, or the indexing below throws
			// IndexOutOfRangeException.
			string[][] csvData = CUtility.parseCsvData(guestTextObj.ToString());
			for(int i = 0; i < csvData.Length; i++) {
				MasterUnitData	data = new MasterUnitData(); 
				// uint.Parse throws on a blank or non-numeric ID. That stops the load, and the
				// rows already added stay in the dictionary.
				data.mId = uint.Parse(csvData[i][(int)COLUMN_INDEX.ID]);
				data.mName = csvData[i][(int)COLUMN_INDEX.NAME];
				data.mElementType = EnumUtils.Parse<ELEMENT_TYPE>(csvData[i][(int)COLUMN_INDEX.TYPE]);
				data.mRare = csvData[i][(int)COLUMN_INDEX.RARE_TYPE].ToIntOrDefault(0);

				// Gender is read before the class column because the group list below appends it.
				// A blank cell maps to GENDER_TYPE.NONE and is not parsed.
				if(csvData[i][(int)COLUMN_INDEX.GENDER].IsNullOrEmpty())
				{
					data.mGenderType = GENDER_TYPE.NONE;
				}
				else
				{
					data.mGenderType = EnumUtils.Parse<GENDER_TYPE>(csvData[i][(int)COLUMN_INDEX.GENDER]);
				}

				// The class cell is split into ids. An empty first entry means the unit has no
				// groups, and mUnitGroupType is left null.
				string[]	stateType = FTBSUtility.parseCsvDataFromIds(csvData[i][(int)COLUMN_INDEX.UNIT_CLASS]);
				if(stateType[0].IsNotNullOrEmpty()){
					ArrayList unitGroupTypeList = new ArrayList(stateType);
					// A non-NONE gender is appended by its enum name unless that name is already
					// listed. For example, two class entries plus a new gender give a
					// three-element array. This depends on every gender name also parsing as a
					// UNIT_GROUP_TYPE.
					if(data.mGenderType != GENDER_TYPE.NONE && !unitGroupTypeList.Contains(data.mGenderType.ToString())){
						unitGroupTypeList.Add(data.mGenderType.ToString());
					}
					data.mUnitGroupType = new UNIT_GROUP_TYPE[unitGroupTypeList.Count];
					for(int j = 0; j < unitGroupTypeList.Count; ++j)
					{
						data.mUnitGroupType[j] = EnumUtils.Parse<UNIT_GROUP_TYPE>((string)unitGroupTypeList[j]);
					}
				}else {
					data.mUnitGroupType = null;
				}
				data.mUnitCharaId = csvData[i][(int)COLUMN_INDEX.UNIT_CHARA_ID].ToUIntOrDefault(0);
				data.mUnitSameId = csvData[i][(int)COLUMN_INDEX.UNIT_SAME_ID].ToUIntOrDefault(0);
				// Fallbacks differ by field: the level cap, evolve table, cost and both strength
				// tables default to 1, the stats and hit multipliers to 1.0f, and most others to
				// 0.
				data.mMaxLv = csvData[i][(int)COLUMN_INDEX.MAX_LV].ToUIntOrDefault(1);
				data.mMaxEvolve = csvData[i][(int)COLUMN_INDEX.MAX_EVOLVE].ToIntOrDefault(0);
				data.mEvolveId = csvData[i][(int)COLUMN_INDEX.EVOLVE_ID].ToUIntOrDefault(1);
				data.mEquipSlot = csvData[i][(int)COLUMN_INDEX.EQUIP_SLOT].ToIntOrDefault(0);
				data.mCost = csvData[i][(int)COLUMN_INDEX.COST].ToIntOrDefault(1);
				data.mSell = csvData[i][(int)COLUMN_INDEX.SELL].ToIntOrDefault(0);
				data.mExpId = csvData[i][(int)COLUMN_INDEX.EXP].ToUIntOrDefault(0);
				data.mGrowthId = csvData[i][(int)COLUMN_INDEX.GROWTH];
				data.mDefaultHp = csvData[i][(int)COLUMN_INDEX.HP].ToFloatOrDefault(1.0f);
				data.mDefaultAtk = csvData[i][(int)COLUMN_INDEX.ATK].ToFloatOrDefault(1.0f);
				data.mAtkMag1 = csvData[i][(int)COLUMN_INDEX.ATK_MAG1].ToFloatOrDefault(1.0f);
				data.mAtkMag2 = csvData[i][(int)COLUMN_INDEX.ATK_MAG2].ToFloatOrDefault(1.0f);
				data.mAtkMag3 = csvData[i][(int)COLUMN_INDEX.ATK_MAG3].ToFloatOrDefault(1.0f);
				data.mModelId = csvData[i][(int)COLUMN_INDEX.MODEL_ID];
				data.mMotionId = csvData[i][(int)COLUMN_INDEX.MOTION_ID];
				
				// As with the class column, an empty first id stores null rather than an array, so
				// callers must null-check mSpId and mSkillId.
				string[]	stateSP = FTBSUtility.parseCsvDataFromIds(csvData[i][(int)COLUMN_INDEX.SP_ID]);
				if(!string.IsNullOrEmpty(stateSP[0])){
					data.mSpId = stateSP;
				}else {
					data.mSpId = null;
				}

				string[]	stateSkill = FTBSUtility.parseCsvDataFromIds(csvData[i][(int)COLUMN_INDEX.SKILL_ID]);
				if(!string.IsNullOrEmpty(stateSkill[0])){
					data.mSkillId = stateSkill;
				}else {
					data.mSkillId = null;
				}
				data.mStrengthRateId = csvData[i][(int)COLUMN_INDEX.STRENGTH_RATE_ID].ToUIntOrDefault(1);
				data.mStrengthExpId = csvData[i][(int)COLUMN_INDEX.STRENGTH_EXP_ID].ToUIntOrDefault(1);
				data.mSpGauge = csvData[i][(int)COLUMN_INDEX.SP_GAUGE].ToFloatOrDefault(0.0f);
				data.mPlayerIconId = csvData[i][(int)COLUMN_INDEX.PLAYER_ICON_ID];
				data.mIconAtlasId = csvData[i][(int)COLUMN_INDEX.ICON_ATLAS_ID].ToIntOrDefault(0);
				data.mIconId = csvData[i][(int)COLUMN_INDEX.ICON_ID];
				data.mSpCutInId = csvData[i][(int)COLUMN_INDEX.SP_CUTIN_ID];
				data.mCameraRangeAttack1 = csvData[i][(int)COLUMN_INDEX.CAMERA_RANGE_ATTACK1];
				data.mCameraTypeAttack1 	= csvData[i][(int)COLUMN_INDEX.CAMERA_TYPE_ATTACK1].ToIntOrDefault(0);
				data.mCameraRangeAttack2 	= csvData[i][(int)COLUMN_INDEX.CAMERA_RANGE_ATTACK2];
				data.mCameraTypeAttack2 	= csvData[i][(int)COLUMN_INDEX.CAMERA_TYPE_ATTACK2].ToIntOrDefault(0);
				data.mCameraRangeAttack3 	= csvData[i][(int)COLUMN_INDEX.CAMERA_RANGE_ATTACK3];
				data.mCameraTypeAttack3 	= csvData[i][(int)COLUMN_INDEX.CAMERA_TYPE_ATTACK3].ToIntOrDefault(0);
				data.mCameraRangeSp 		= csvData[i][(int)COLUMN_INDEX.CAMERA_RANGE_SP];
				data.mCameraTypeSp 			= csvData[i][(int)COLUMN_INDEX.CAMERA_TYPE_SP].ToIntOrDefault(0);
				// Blank effect-point cells default to 4 for the second attack and 10 for the
				// third.
				data.mAtk2Point = csvData[i][(int)COLUMN_INDEX.ATK2_POINT].ToIntOrDefault(4);
				data.mAtk3Point = csvData[i][(int)COLUMN_INDEX.ATK3_POINT].ToIntOrDefault(10);
				data.mCameraRangeAttack2 = csvData[i][(int)COLUMN_INDEX.CAMERA_RANGE_ATTACK2];
				data.mVoiceHomeStart = csvData[i][(int)COLUMN_INDEX.VOICE_HOME_START];
				data.mVoiceQuestStart = csvData[i][(int)COLUMN_INDEX.VOICE_QUEST_START];
				data.mVoiceBattleStart = csvData[i][(int)COLUMN_INDEX.VOICE_BATTLE_START];
				data.mBookID = csvData[i][(int)COLUMN_INDEX.BOOK_ID].ToUIntOrDefault(0);
				data.mAtk1Name	= csvData[i][(int)COLUMN_INDEX.ATK1_NAME];
				data.mAtk2Name	= csvData[i][(int)COLUMN_INDEX.ATK2_NAME];
				data.mAtk3Name	= csvData[i][(int)COLUMN_INDEX.ATK3_NAME];
				data.mVoiceAtkRankUp = csvData[i][(int)COLUMN_INDEX.VOICE_ATK_RANKUP];
				data.mVoiceSpAtk = csvData[i][(int)COLUMN_INDEX.VOICE_SP_ATK];
				data.mVoiceUnizonRaidAtk = csvData[i][(int)COLUMN_INDEX.VOICE_UNIZONRAID_ATK];
				data.mMagicCostRateType = csvData[i][(int)COLUMN_INDEX.MAGIC_COST_RATE_TYPE].ToUIntOrDefault(0);
				// Dictionary.Add throws ArgumentException on a repeated ID, so IDs must be unique
				// within the file.
				mDataList.Add(data.mId, data);
			}
		}
	}

	/// <summary>
	/// Returns the stored instance itself, not a copy, or null for an unknown ID.
	/// </summary>
	public MasterUnitData	GetData(uint unit_id)
	{
		if (mDataList.ContainsKey(unit_id))
		{
			return mDataList[unit_id];
		}
		return null;
	}

	/// <summary>
	/// Returns the live dictionary, so changes made through it alter what GetData returns. It is
	/// null before Init.
	/// </summary>
	public Dictionary<uint, MasterUnitData>	GetUnitData()
	{
		return mDataList;
	}

}
