/*
 * Reads the enemy CSV into one MasterEnemyData per ID. Numeric cells are converted with fallbacks,
 * enum cells go through EnumUtils.Parse, and comma-separated cells become arrays. Init must run
 * before LoadData and again after Destroy; it clears any earlier load, so a reload does not
 * collide with old keys. When a row sets a gender, that gender is also folded into the row's unit
 * group list.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using UnityEngine;
using SydeRel;

/*
 * 敵マスターデータ
 */
public class LoadEnemyData {
    // 敵キャラパラメータ
    private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_enemy.csv";

	/// <summary>
	/// One entry per ID. Dictionary.Add throws ArgumentException on a repeated ID, so the CSV must
	/// not repeat IDs.
	/// </summary>
	private Dictionary<string, MasterEnemyData> mDataList;

	public LoadEnemyData() {
	}

	public void Init() {
		if (mDataList == null) {
			mDataList = new Dictionary<string, MasterEnemyData>();
		}
		mDataList.Clear();
	}

	public void Destroy() {
		mDataList.Clear();
		mDataList = null;
	}

	public void LoadData() {
		UnityEngine.Object data = FTBSUtility.getResource(FILE_NAME, typeof(TextAsset));

		if( data != null ) {
			// Each row is indexed by COLUMN_INDEX position, not by header name.
			string[][] values = CUtility.parseCsvData(data.ToString());
			
			for( int i = 0; i < values.Length; i++ ) {
				MasterEnemyData role_data = new MasterEnemyData();
				
				//ID
                role_data.mId			= values[i][(int)COLUMN_INDEX.ID];
				//UNIT_ID
				role_data.mUnitId		= values[i][(int)COLUMN_INDEX.UNIT_ID];
				//NAME
                role_data.mName			= values[i][(int)COLUMN_INDEX.NAME];
				//MODEL_ID
				role_data.mModelId		= values[i][(int)COLUMN_INDEX.MODEL_ID];
				//MOTION_ID
				role_data.mMotionId		= values[i][(int)COLUMN_INDEX.MOTION_ID];
				//HP
				role_data.mDefaultHp	= values[i][(int)COLUMN_INDEX.HP].ToFloatOrDefault(1f);
				//ATK
				role_data.mDefaultAtk	= values[i][(int)COLUMN_INDEX.ATK].ToFloatOrDefault(1f);
				//TURN
				role_data.mTurn			= values[i][(int)COLUMN_INDEX.TURN].ToIntOrDefault(1);
				//ELEMENT_TYPE
				role_data.mElementType	= EnumUtils.Parse<ELEMENT_TYPE>(values[i][(int)COLUMN_INDEX.TYPE]);
				//ATK_MOTION_ID
				role_data.mAtkMotionID	= values[i][(int)COLUMN_INDEX.ATK_MOTION_ID];
				//MONEY
				role_data.mJewel		= values[i][(int)COLUMN_INDEX.MONEY].ToUIntOrDefault(0);
				//EXP
				role_data.mExp			= values[i][(int)COLUMN_INDEX.EXP].ToUIntOrDefault(0);
				//性別
				if (values[i][(int)COLUMN_INDEX.GENDER].IsNullOrEmpty()) {
					// A blank gender cell becomes GENDER_TYPE.NONE instead of being passed to the
					// enum parser.
					role_data.mGenderType = GENDER_TYPE.NONE;
				}
				else {
					role_data.mGenderType = EnumUtils.Parse<GENDER_TYPE>(values[i][(int)COLUMN_INDEX.GENDER]);
				}

				//UNIT_CLASS
				string[] uglist = FTBSUtility.parseCsvDataFromIds (values[i][(int)COLUMN_INDEX.UNIT_CLASS]);
				// If the first unit class value is empty, the whole list is null, and the gender
				// is not added either.
				if (uglist[0].IsNotNullOrEmpty()) {
					ArrayList xxx = new ArrayList(uglist);
					// 性別の条件を追加
					if (role_data.mGenderType != GENDER_TYPE.NONE && !xxx.Contains(role_data.mGenderType.ToString())) {
						xxx.Add(role_data.mGenderType.ToString());
					}
					role_data.mUnitGroupType = new UNIT_GROUP_TYPE[xxx.Count];
					for (int j=0; j<xxx.Count; j++) {
						role_data.mUnitGroupType[j] = EnumUtils.Parse<UNIT_GROUP_TYPE>( (string)xxx[j]);
					}
				}
				else {
					role_data.mUnitGroupType = null;
				}
				
				//SKILL_ID
				string[] SKILL_ID = FTBSUtility.parseCsvDataFromIds (values[i][(int)COLUMN_INDEX.SKILL_ID]);
				if (SKILL_ID[0].IsNotNullOrEmpty()) {
					// The parsed array is stored as it is, not copied.
					role_data.mSkillId = SKILL_ID;
				}
				else {
					role_data.mSkillId = null;
				}

				//SP_ID
				string[] SP_ID = FTBSUtility.parseCsvDataFromIds(values[i][(int)COLUMN_INDEX.SP_ID]);
				if (!string.IsNullOrEmpty(SP_ID[0])) {
					role_data.mSpID = SP_ID;
				}
				else {
					role_data.mSpID = null;
				}
				
				//GROWTH_TABLE_ID
				role_data.mGrowthId	= values[i][(int)COLUMN_INDEX.TABLE];

				role_data.mCameraRangeAttack = values[i][(int)COLUMN_INDEX.CAMERA_RANGE_ATTACK];
				role_data.mCameraTypeAttack  = values[i][(int)COLUMN_INDEX.CAMERA_TYPE_ATTACK].ToIntOrDefault(0);
				role_data.mCameraRangeSp     = values[i][(int)COLUMN_INDEX.CAMERA_RANGE_SP];
				role_data.mCameraTypeSp      = values[i][(int)COLUMN_INDEX.CAMERA_TYPE_SP].ToIntOrDefault(0);

				//AI_ID
				role_data.mAiId			= values[i][(int)COLUMN_INDEX.AI_ID].ToUIntOrDefault(1);
				role_data.mBossImgName		= values[i][(int)COLUMN_INDEX.BOSS_IMG_NAME];
				
				mDataList.Add( role_data.mId, role_data );
			}
		}
	}
	
	/// <summary>
	/// Returns the stored object itself, so edits by a caller change the master entry; the
	/// MasterEnemyData copy constructor gives an independent copy. An unknown ID gives null.
	/// </summary>
	public MasterEnemyData GetData(string id) {
		if (mDataList.ContainsKey(id)) {
			return mDataList[id];
		}
		return null;
	}

	/// <summary>
	/// Enum positions are CSV column numbers. UNIT_ID, although read second, is really the last
	/// data column (25), and GENDER is column 24. A new column needs a member inserted at its
	/// matching position.
	/// </summary>
	public enum COLUMN_INDEX {
		ID,
		NAME, 				// 名前
		MODEL_ID, 			// モデルID
		MOTION_ID, 			// モーションID
		HP, 				// HP
		ATK, 				// ATK
		TURN,				// 出現ターン数
		TYPE,				// 属性
		UNIT_CLASS,			// ユニット補正（武器補正）
		CHARA_CATEGORY,		// 性別補正
		UNIT_CATEGORY,		// 人種補正
		UNIT_TYPE_CATEGORY,	// 種族補正
		SKILL_ID, 			// スキルID
		ATK_MOTION_ID, 		// 攻撃モーションID
		SP_ID,				// SP演出ID
		MONEY,				// 撃破時ゲットジュエル
		EXP, 				// 撃破時ゲット経験値
		TABLE, 				// 成長テーブルID
		CAMERA_RANGE_ATTACK,	//カメラ動かす範囲ID
		CAMERA_TYPE_ATTACK,		//カメラアクションID
		CAMERA_RANGE_SP,		//カメラ動かす範囲ID
		CAMERA_TYPE_SP,			//カメラアクションID
		AI_ID,
		BOSS_IMG_NAME,
		GENDER,				// 性別
		UNIT_ID,			// ユニットID
		SIZEOF,
	}
}
