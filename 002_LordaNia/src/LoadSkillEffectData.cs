/*
 * Reads the skill effect CSV into MasterSkillEffectData objects keyed by ID. Value, turn and time
 * are parsed to numbers, the effect type to SKILL_EFFECT_TYPE, and VALUE1 to VALUE6 are kept as
 * raw strings. Those six are also gathered in column order into mValues, leaving out blank cells
 * and cells read as integer zero. Init must run before LoadData.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

//------------------------------------
//スキル効果データ
//LoadCSkillEffectData
//------------------------------------
public class LoadSkillEffectData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_skill_effect.csv";
	
	private Dictionary<string,MasterSkillEffectData>  mDataList;

	//コンストラクタ
	public LoadSkillEffectData()
	{
	
	}
	
	//=====================================================
	//初期化
	//=====================================================
	public void Init()
	{
		if (mDataList == null) {
			mDataList = new Dictionary<string, MasterSkillEffectData>();
		}
		
		mDataList.Clear();
	}
	
	//=====================================================
	//削除
	//=====================================================
	public void Destroy()
	{
		mDataList.Clear();
		mDataList = null;
	}
	
	//=====================================================
	//データ読み込み
	//=====================================================
	public void LoadData()
	{
		UnityEngine.Object res = FTBSUtility.getResource(FILE_NAME, typeof(TextAsset));
		if (res != null) {
			string[][] rows = CUtility.parseCsvData(res.ToString());

			for (int i = 0; i < rows.Length; i++) {
				MasterSkillEffectData cData = new MasterSkillEffectData();

				cData.mId = rows[i][(int)COLUMN_INDEX.ID];

				// VALUE is stored as a number here, unlike the six VALUEn strings.
				cData.mValue = rows[i][(int)COLUMN_INDEX.VALUE].ToFloatOrDefault();
				cData.mTurn = rows[i][(int)COLUMN_INDEX.TURN].ToIntOrDefault();
				cData.mTime = rows[i][(int)COLUMN_INDEX.TIME].ToFloatOrDefault();

				cData.mSkillEffectType = EnumUtils.Parse<SKILL_EFFECT_TYPE>( rows[i][(int)COLUMN_INDEX.SKILL_EFFECT_TYPE] );

				cData.mValue1 = rows[i][(int)COLUMN_INDEX.VALUE1];
				cData.mValue2 = rows[i][(int)COLUMN_INDEX.VALUE2];
				cData.mValue3 = rows[i][(int)COLUMN_INDEX.VALUE3];
				cData.mValue4 = rows[i][(int)COLUMN_INDEX.VALUE4];
				cData.mValue5 = rows[i][(int)COLUMN_INDEX.VALUE5];
				cData.mValue6 = rows[i][(int)COLUMN_INDEX.VALUE6];

				// mValues is compact, so positions shift when a cell is skipped and mValues[0] is
				// not always VALUE1. Example: VALUE1 "3", VALUE2 "0", VALUE3 "abc" and the rest
				// blank give ["3", "abc"].
				cData.mValues = new List<string>();
				
				// A cell is kept when ToIntOrNull gives null or the integer is non-zero; only a
				// cell read as 0 is dropped.
				if( cData.mValue1.IsNotNullOrEmpty() ) {
					if( cData.mValue1.ToIntOrNull() == null || cData.mValue1.ToIntOrDefault() != 0 )	cData.mValues.Add( cData.mValue1 );
				}
				if( cData.mValue2.IsNotNullOrEmpty() ) {
					if( cData.mValue2.ToIntOrNull() == null || cData.mValue2.ToIntOrDefault() != 0 )	cData.mValues.Add( cData.mValue2 );
				}
				if( cData.mValue3.IsNotNullOrEmpty() ) {
					if( cData.mValue3.ToIntOrNull() == null || cData.mValue3.ToIntOrDefault() != 0 )	cData.mValues.Add( cData.mValue3 );
				}
				if( cData.mValue4.IsNotNullOrEmpty() ) {
					if( cData.mValue4.ToIntOrNull() == null || cData.mValue4.ToIntOrDefault() != 0 )	cData.mValues.Add( cData.mValue4 );
				}
				if( cData.mValue5.IsNotNullOrEmpty() ) {
					if( cData.mValue5.ToIntOrNull() == null || cData.mValue5.ToIntOrDefault() != 0 )	cData.mValues.Add( cData.mValue5 );
				}
				if( cData.mValue6.IsNotNullOrEmpty() ) {
					if( cData.mValue6.ToIntOrNull() == null || cData.mValue6.ToIntOrDefault() != 0 )	cData.mValues.Add( cData.mValue6 );
				}

				// A repeated ID throws here and stops the load at that row.
				mDataList.Add(cData.mId, cData);
			}
		}
	}

	/// <summary>
	/// Null for an unknown ID.
	/// </summary>
	public MasterSkillEffectData GetData( string id )
	{
		if (mDataList.ContainsKey(id)) {
			return mDataList[id];
		}

		return null;
	}



        /// <summary>
        /// Positions must match the CSV columns; SIZEOF is 11.
        /// </summary>
        public enum COLUMN_INDEX
        {
            ID,					//スキルID
            VALUE,				//効果(数値の場合)
            TURN,				//効果ターン数
            TIME,				//効果時間
            SKILL_EFFECT_TYPE,	//効果種類
            VALUE1,				//効果依存値１
            VALUE2,				//効果依存値２
            VALUE3,				//効果依存値３
            VALUE4,				//効果依存値４
            VALUE5,				//効果依存値５
            VALUE6,				//効果依存値６
            SIZEOF,				//数
        }

}
