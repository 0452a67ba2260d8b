/*
 * Reads the special move level CSV and groups its rows by ID. Each ID gets a
 * MasterSpecialLvEffectData whose mSpecialData maps a level to that level's text and special
 * effect IDs. A row whose ID and level were already seen is skipped, so the first such row wins.
 * Init must run before LoadData, and GetData returns the whole per-level table for an ID, or null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

//------------------------------------
//特殊技関係の一括管理
//CLoadSpecialLvEffectData
//------------------------------------
public class LoadSpecialLvEffectData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_special_lv_effect.csv";
	
	private Dictionary<string,MasterSpecialLvEffectData>  mDataList;
	
	
	//コンストラクタ
	public LoadSpecialLvEffectData()
	{
	
	}
	
	//=====================================================
	//データ初期化
	//=====================================================
	public void Init()
	{
		if (mDataList == null) {
			mDataList = new Dictionary<string, MasterSpecialLvEffectData>();
		}
		
		mDataList.Clear();
	}

	//=====================================================
	//データ削除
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
				string	tId = rows[i][ (int)COLUMN_INDEX.ID ];
				// Passes 1 to ToUIntOrDefault. Example: rows (A,1), (A,2), (A,1) give ID A with
				// levels 1 and 2, and the second level 1 row is ignored.
				uint	tLv = rows[i][ (int)COLUMN_INDEX.LV ].ToUIntOrDefault(1);
				//登録済みのデータかどうか
				if( mDataList.ContainsKey( tId ) == true ) {
					//レベルが登録されていないか
					if( mDataList[ tId ].mSpecialData.ContainsKey( tLv ) == false ) {
						MasterSpecialLvEffect	info = new MasterSpecialLvEffect();
						
						info.mInfo               = rows[i][ (int)COLUMN_INDEX.INFO ];
						string[] addEffIds = FTBSUtility.parseCsvDataFromIds(rows[i][(int)COLUMN_INDEX.SPECIAL_EFFECT_ID]);
						// A blank cell leaves mSpecialEffectId null rather than an empty array.
						if (!string.IsNullOrEmpty(addEffIds[0])) {
							info.mSpecialEffectId = addEffIds;
						}
						else {
							info.mSpecialEffectId = null;
						}
						
						mDataList[ tId ].mSpecialData.Add( tLv, info );
					}
				}
				else {
					// For the first row of this ID, builds the entry with its level table and
					// first level, parsed the same way as above.
					MasterSpecialLvEffectData	info = new MasterSpecialLvEffectData();
					info.mId = tId;
					info.mSpecialData = new Dictionary<uint, MasterSpecialLvEffect>();
                    
					MasterSpecialLvEffect	lv = new MasterSpecialLvEffect();
					
					lv.mInfo               = rows[i][ (int)COLUMN_INDEX.INFO ];
					string[] addEffIds = FTBSUtility.parseCsvDataFromIds(rows[i][(int)COLUMN_INDEX.SPECIAL_EFFECT_ID]);
					if (!string.IsNullOrEmpty(addEffIds[0])) {
						lv.mSpecialEffectId = addEffIds;
					}
					else {
						lv.mSpecialEffectId = null;
					}
					
					info.mSpecialData.Add( tLv, lv );
					mDataList.Add( info.mId, info );
				}
			}
			
		}
	}

	/// <summary>
	/// Null for an unknown ID.
	/// </summary>
	public MasterSpecialLvEffectData GetData( string id)
	{
		if( mDataList.ContainsKey( id ) == true ) {
			return mDataList[ id ];
		}

		return null;
	}

 
	//=====================================================
	//CSV列名列挙
	//=====================================================
	public enum COLUMN_INDEX
	{
		/// <summary>
		/// Positions must match the CSV columns; SIZEOF is 4.
		/// </summary>
		ID,
		LV,
		INFO,
		SPECIAL_EFFECT_ID,
		SIZEOF
	}

}
