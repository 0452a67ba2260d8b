/*
 * Reads the skill CSV into MasterSkillData objects keyed by the ID column. Text columns are
 * copied, enum columns are parsed with EnumUtils, and list columns are split by FTBSUtility into
 * arrays; an empty first item makes the field null. Triggers and trigger values are split twice,
 * first into groups and then into IDs, which gives jagged arrays. Init must run before LoadData,
 * and GetData reads the result.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

//------------------------------------
//スキルデータ
//LoadCSkillData
//------------------------------------
public class LoadSkillData
{
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_skill.csv";
	
	/// <summary>
	/// Keyed by skill ID and filled only by LoadData.
	/// </summary>
	private Dictionary<string,MasterSkillData> mDataList;
	
	//コンストラクタ
	public LoadSkillData()
	{
	
	}
	
	//=====================================================
	//初期化
	//=====================================================
	public void Init()
	{
		if (mDataList == null) {
			mDataList = new Dictionary<string, MasterSkillData>();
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
				MasterSkillData cData = new MasterSkillData();

				cData.mId = rows[i][(int)COLUMN_INDEX.ID];

				cData.mName = rows[i][(int)COLUMN_INDEX.NAME];

				cData.mInfo = rows[i][(int)COLUMN_INDEX.INFO];

				cData.mType = EnumUtils.Parse<SKILL_TYPE>( rows[i][(int)COLUMN_INDEX.TYPE] );
				cData.mTarget = EnumUtils.Parse<TARGET_TYPE>( rows[i][(int)COLUMN_INDEX.TARGET] );
				
				//	ELEMENT
				string[] elems = FTBSUtility.parseCsvDataFromIds( rows[i][(int)COLUMN_INDEX.ELEMENT_TYPE] );
				// When the first item of a split cell is empty, the field is set to null rather
				// than to a zero-length array, so readers must check for null.
				if (!string.IsNullOrEmpty( elems[0] )) {
					cData.mElementType = new ELEMENT_TYPE[elems.Length];
					for (int j = 0; j < elems.Length; j++) {
						cData.mElementType[j] = EnumUtils.Parse<ELEMENT_TYPE>( elems[j] );
					}
				} else {
					cData.mElementType = null;
				}
				
				//	UnitGroupElement
				string[] groups = FTBSUtility.parseCsvDataFromIds( rows[i][(int)COLUMN_INDEX.UNIT_GROUP_TYPE] );
				if (!string.IsNullOrEmpty( groups[0] )) {
					cData.mUnitGroupType = new UNIT_GROUP_TYPE[groups.Length];
					for (int j = 0; j < groups.Length; j++) {
						cData.mUnitGroupType[j] = EnumUtils.Parse<UNIT_GROUP_TYPE>( groups[j] );
					}
				} else {
					cData.mUnitGroupType = null;
				}

				// The outer split gives the groups and each group is split again, so trig[j] holds
				// the IDs of group j; a cell with three groups gives three rows.
				string[] trigs = FTBSUtility.parseCsvDataFromIds2( rows[i][(int)COLUMN_INDEX.TRIGGER] );
				var trig = new string[trigs.Length][];
				for (int j = 0; j < trigs.Length; j++) {
					string[] param = FTBSUtility.parseCsvDataFromIds( trigs[j] );
					trig[j] = param;
				}

				// トリガー
				if (!string.IsNullOrEmpty( trigs[0] )) {
					cData.mTrigger = new SKILL_TRIGGER_TYPE[trig.Length][];
					for (int j = 0; j < cData.mTrigger.Length; j++) {
						cData.mTrigger[j] = new SKILL_TRIGGER_TYPE[trig[j].Length];
						for (int k = 0; k < cData.mTrigger[j].Length; k++) {
							cData.mTrigger[j][k] = EnumUtils.Parse<SKILL_TRIGGER_TYPE>( trig[j][k] );
						}
					}
				} else {
					cData.mTrigger = null;
				}

				// Split the same two-level way as TRIGGER, giving one row of strings per group.
				string[] trigValues = FTBSUtility.parseCsvDataFromIds2( rows[i][(int)COLUMN_INDEX.TRIGGER_VALUE] );
				var trigValue = new string[trigValues.Length][];
				for (int j = 0; j < trigValues.Length; j++) {
					string[] param = FTBSUtility.parseCsvDataFromIds( trigValues[j] );
					trigValue[j] = param;
				}

				// トリガー値
				if (!string.IsNullOrEmpty( trigValues[0] )) {
					// Each row is copied into a new array of the same length; the strings
					// themselves are kept.
					cData.mTriggerValue = new string[trigValue.Length][];
					for (int j = 0; j < cData.mTriggerValue.Length; j++) {
						cData.mTriggerValue[j] = new string[trigValue[j].Length];
						for (int k = 0; k < cData.mTriggerValue[j].Length; k++) {
							cData.mTriggerValue[j][k] = trigValue[j][k];
						}
					}
				} else {
					cData.mTriggerValue = null;
				}

				string[] efIds = FTBSUtility.parseCsvDataFromIds( rows[i][(int)COLUMN_INDEX.EFFECT_TYPE_ID] );
				if (!string.IsNullOrEmpty( efIds[0] ))
				{
					cData.mEffectTypeId = efIds;
				}
				else
				{
					cData.mEffectTypeId = null;
				}

				// Dictionary.Add throws on a second row with the same ID, which stops the load at
				// that row.
				mDataList.Add( cData.mId, cData );
			}
		}
	}

	//スキルデータ取得
	public MasterSkillData GetData( string id )
	{
		// Returns null for an unknown ID; a null id makes ContainsKey throw.
		if (mDataList.ContainsKey(id))
		{
			return mDataList[id];
		}

		return null;
	}
	
	
			/// <summary>
			/// Order must match the CSV columns; SIZEOF is the count, 10.
			/// </summary>
			public enum COLUMN_INDEX  
			{
				ID,
				NAME,
				INFO,
				TYPE,
				TARGET,
				ELEMENT_TYPE,
				UNIT_GROUP_TYPE,
				TRIGGER,
				TRIGGER_VALUE,
				EFFECT_TYPE_ID,
				SIZEOF
			}

}
