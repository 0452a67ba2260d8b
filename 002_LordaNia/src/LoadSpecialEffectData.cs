/*
 * Reads the special effect CSV into MasterSpecialEffectData objects keyed by ID. The effect type
 * is parsed as SPECIAL_EFFECT_TYPE, and the six value columns are kept as strings. Those strings
 * are then copied in order into mValues, skipping blank cells and cells read as integer zero. Init
 * must run before LoadData, and GetData returns null for unknown IDs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

//------------------------------------
//必殺特技効果データ
//LoadCSpecialEffectData
//------------------------------------
public class LoadSpecialEffectData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_special_effect.csv";
	
	private Dictionary<string,MasterSpecialEffectData>  mDataList;
	
	//コンストラクタ
	public LoadSpecialEffectData()
	{
	
	}
	
	//=====================================================
	//初期化
	//=====================================================
	public void Init()
	{
		if (mDataList == null) {
			mDataList = new Dictionary<string, MasterSpecialEffectData>();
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
				MasterSpecialEffectData cData = new MasterSpecialEffectData();
				
				cData.mId = rows[i][(int)COLUMN_INDEX.ID];

				cData.mSpEffectType = EnumUtils.Parse<SPECIAL_EFFECT_TYPE>(rows[i][(int)COLUMN_INDEX.SPECIAL_EFFECT_TYPE]);

				// The VALUE column goes to mValue, and VALUE2 to VALUE6 go to mValue2 to mValue6;
				// there is no mValue1.
				cData.mValue = rows[i][(int)COLUMN_INDEX.VALUE];
				cData.mValue2 = rows[i][(int)COLUMN_INDEX.VALUE2];
				cData.mValue3 = rows[i][(int)COLUMN_INDEX.VALUE3];
				cData.mValue4 = rows[i][(int)COLUMN_INDEX.VALUE4];
				cData.mValue5 = rows[i][(int)COLUMN_INDEX.VALUE5];
				cData.mValue6 = rows[i][(int)COLUMN_INDEX.VALUE6];

				// Example: mValue "10", mValue2 "0", mValue3 blank and mValue4 "x" give ["10",
				// "x"], so list positions need not match column numbers.
				cData.mValues = new List<string>();

				if (cData.mValue.IsNotNullOrEmpty()) {
					// A cell is kept when ToIntOrNull gives null or the integer is non-zero; a
					// cell read as 0 is dropped.
					if (cData.mValue.ToIntOrNull() == null || cData.mValue.ToIntOrDefault() != 0)	cData.mValues.Add( cData.mValue );
				}
				if (cData.mValue2.IsNotNullOrEmpty()) {
					if (cData.mValue2.ToIntOrNull() == null || cData.mValue2.ToIntOrDefault() != 0)	cData.mValues.Add( cData.mValue2 );
				}
				if (cData.mValue3.IsNotNullOrEmpty()) {
					if (cData.mValue3.ToIntOrNull() == null || cData.mValue3.ToIntOrDefault() != 0)	cData.mValues.Add( cData.mValue3 );
				}
				if (cData.mValue4.IsNotNullOrEmpty()) {
					if (cData.mValue4.ToIntOrNull() == null || cData.mValue4.ToIntOrDefault() != 0)	cData.mValues.Add( cData.mValue4 );
				}
				if (cData.mValue5.IsNotNullOrEmpty()) {
					if (cData.mValue5.ToIntOrNull() == null || cData.mValue5.ToIntOrDefault() != 0)	cData.mValues.Add( cData.mValue5 );
				}
				if (cData.mValue6.IsNotNullOrEmpty()) {
					if (cData.mValue6.ToIntOrNull() == null || cData.mValue6.ToIntOrDefault() != 0)	cData.mValues.Add( cData.mValue6 );
				}

				// A repeated ID throws here and stops the load at that row.
				mDataList.Add(cData.mId, cData);
			}
		}
	}

	public MasterSpecialEffectData GetData( string id )
	{
		if (mDataList.ContainsKey(id)) {
			return mDataList[id];
		}
		
		return null;
	}



        /// <summary>
        /// Positions must match the CSV columns; DISP_VALUE sits after VALUE6, and SIZEOF is 9.
        /// </summary>
        public enum COLUMN_INDEX
        {
            ID,					//必殺特技ID
            SPECIAL_EFFECT_TYPE,//効果の種別
            VALUE,				//効果値
            VALUE2,				//効果値２
            VALUE3,				//効果値３
            VALUE4,				//効果値４
            VALUE5,				//効果値５
            VALUE6,				//効果値６
            DISP_VALUE,			//効果数値(バトルシーンでの必殺字の計算用、基本はVALUE1)
            SIZEOF,				//数
        }

}
