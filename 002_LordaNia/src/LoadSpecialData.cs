/*
 * Reads the special move base CSV into MasterSpecialData objects keyed by ID. Names, motion,
 * effect and texture IDs are copied as text. TYPE is split into an ELEMENT_TYPE array, TARGET is
 * parsed as an enum and MAX_LV as an unsigned number. Init must run before LoadData, and GetData
 * returns null for unknown IDs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

//------------------------------------
//特殊技ベースデータ
//LoadCSpecialData
//------------------------------------
public class LoadSpecialData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_special.csv";
	
	private Dictionary<string,MasterSpecialData>  mDataList;
	
	//コンストラクタ
	public LoadSpecialData()
	{
	
	}
	
	//=====================================================
	//初期化
	//=====================================================
	public void Init()
	{
		if (mDataList == null) {
			mDataList = new Dictionary<string, MasterSpecialData>();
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
				MasterSpecialData cData = new MasterSpecialData();
				
				cData.mId = rows[i][(int)COLUMN_INDEX.ID];
				
				cData.mFarstName = rows[i][(int)COLUMN_INDEX.FARST_NAME];
				cData.mLastName = rows[i][(int)COLUMN_INDEX.LAST_NAME];
				
				cData.mFarstName2 = rows[i][(int)COLUMN_INDEX.FARST_NAME2];
				cData.mLastName2 = rows[i][(int)COLUMN_INDEX.LAST_NAME2];
				
				// The TYPE column holds the element list; a blank cell gives null rather than an
				// empty array.
				string[] ElemId = FTBSUtility.parseCsvDataFromIds(rows[i][(int)COLUMN_INDEX.TYPE]);
				if (!string.IsNullOrEmpty(ElemId[0])) {
					cData.mElementType = new ELEMENT_TYPE[ElemId.Length];
					for (int j = 0; j < ElemId.Length; j++) {
						cData.mElementType[j] = EnumUtils.Parse<ELEMENT_TYPE>(ElemId[j]);
					}
				} else {
					cData.mElementType = null;
				}
				
				cData.mTarget = EnumUtils.Parse<TARGET_TYPE>(rows[i][(int)COLUMN_INDEX.TARGET]);
				
				// Passes 1 to ToUIntOrDefault, the same value the level effect loader uses for its
				// LV column.
				cData.mMaxLv = rows[i][(int)COLUMN_INDEX.MAX_LV].ToUIntOrDefault(1);
				
				cData.mMotionID = rows[i][(int)COLUMN_INDEX.MOTION_ID];
				cData.mEffectID = rows[i][(int)COLUMN_INDEX.EFFECT_ID];
				// Read from the SP_NAME_TEX_ID column.
				cData.mSpTexId = rows[i][(int)COLUMN_INDEX.SP_NAME_TEX_ID];
				
				// A repeated ID throws here and stops the load at that row.
				mDataList.Add(cData.mId, cData);
			}
		}
	}

	public MasterSpecialData GetData( string id )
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
			ID,				//特殊技ID
			FARST_NAME,		//技名1文字目
			LAST_NAME,		//技名2文字目
			FARST_NAME2,	//技名1文字目（せりふ用)
			LAST_NAME2,		//技名2文字目（せりふ用)
			TYPE,			//属性
			TARGET,			//対象
			MAX_LV,         //最大Lv
			MOTION_ID,		//動作ID
			EFFECT_ID,		//エフェクトID
			SP_NAME_TEX_ID,	//必殺字用テクスチャID
			SIZEOF			
		}

}
