/*
 * Turns the enemy AI CSV into lists of MasterEnemyAiData grouped by ID, so one ID can hold several
 * AI rows. Init must run before LoadData, because LoadData writes into the dictionary that Init
 * creates. Destroy clears the dictionary and drops it, so LoadData and GetData fail with a null
 * reference until Init runs again. Init clears an existing dictionary instead of replacing it, so
 * calling Init and then LoadData again reloads without doubling the rows.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using SydeRel;

/*
 * 敵AIマスターデータ
 */
public class LoadEnemyAiData {
	private const string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_enemy_ai.csv";
	
	/// <summary>
	/// Maps each ID to its rows in file order; two rows with ID "A" give one list with two entries.
	/// </summary>
	private Dictionary<string, List<MasterEnemyAiData>> mDataList;
	
	public LoadEnemyAiData() {
	}

	public void Init() {
		if (mDataList == null) {
			mDataList = new Dictionary<string, List<MasterEnemyAiData>>();
		}
		mDataList.Clear();
	}

	public void Destroy() {
		mDataList.Clear();
		mDataList = null;
	}

	public void LoadData() {
		UnityEngine.Object data = FTBSUtility.getResource(FILE_NAME, typeof(TextAsset));

		if (data != null) {
			// Cells are read by COLUMN_INDEX position, so the CSV column order must match the enum
			// order.
			string[][] values = CUtility.parseCsvData(data.ToString());

			for (int i = 0; i < values.Length; i++) {
				MasterEnemyAiData role_data = new MasterEnemyAiData();
				
				//ID
				role_data.mId = values [i] [(int)COLUMN_INDEX.ID];
				//AI_ID
				role_data.mAiId = values [i] [(int)COLUMN_INDEX.AI_ID];

				//TARGET
				string[] target = FTBSUtility.parseCsvDataFromIds( values[i][(int)COLUMN_INDEX.TARGET] );
				// Only the first split value is tested. If it is empty, the whole field is stored
				// as null, not as an empty array, so readers must null-check it. The same rule
				// applies to the three list fields below.
				if (!string.IsNullOrEmpty(target[0])) {
					role_data.mTarget = new AI_TARGET_TYPE[target.Length];
					for (int n=0; n<role_data.mTarget.Length; n++) {
						role_data.mTarget[n] = EnumUtils.Parse<AI_TARGET_TYPE>(target[n]);
					}
				}
				else {
					role_data.mTarget = null;
				}

				//TARGET_PROB
				string[] target_prob = FTBSUtility.parseCsvDataFromIds (values[i][(int)COLUMN_INDEX.TARGET_PROB]);
				if (!string.IsNullOrEmpty(target_prob[0])) {
					role_data.mTargetProb = new int[target_prob.Length];
					for (int n=0; n<role_data.mTargetProb.Length; n++) {
						// A probability that does not parse becomes 1, not 0.
						role_data.mTargetProb[n] = target_prob[n].ToIntOrDefault(1);
					}
				}
				else {
					role_data.mTargetProb = null;
				}

				//TRIGGER
				string[] trigger = FTBSUtility.parseCsvDataFromIds( values[i][(int)COLUMN_INDEX.TRIGGER] );
				if (!string.IsNullOrEmpty(trigger[0])) {
					role_data.mTrigger = new AI_TRIGGER_TYPE[trigger.Length];
					for (int n=0; n<role_data.mTrigger.Length; n++) {
						role_data.mTrigger[n] = EnumUtils.Parse<AI_TRIGGER_TYPE>(trigger[n]);
					}
				}
				else {
					role_data.mTrigger = null;
				}

				//TRIGGER_VALUE
				string[] trigger_value = FTBSUtility.parseCsvDataFromIds( values[i][(int)COLUMN_INDEX.TRIGGER_VALUE]);
				if (!string.IsNullOrEmpty(trigger_value[0])) {
					role_data.mTriggerValue = new string[trigger_value.Length];
					for (int n=0; n<role_data.mTriggerValue.Length; n++) {
						role_data.mTriggerValue[n] = trigger_value[n];
					}
				}
				else {
					role_data.mTriggerValue = null;
				}
				
				//GROUP
				role_data.mGroup = values[i][(int)COLUMN_INDEX.GROUP];
				//NEXT_GROUP
				string ng = values[i][(int)COLUMN_INDEX.NEXT_GROUP];
				// A next group of "0" is stored as an empty string, so "0" and a blank cell look
				// the same to readers of mNextGroup.
				role_data.mNextGroup = ng.Equals("0") ? string.Empty : ng;

				//PRIORITY_PROB
				role_data.mPriorityProb = values[i][(int)COLUMN_INDEX.PRIORITY_PROB].ToIntOrDefault(1);
				//PRIORITY
				role_data.mPriority = values[i][(int)COLUMN_INDEX.PRIORITY].ToIntOrDefault(0);
				//SP_INDEX
				role_data.mSpIndex = values[i][(int)COLUMN_INDEX.SP_INDEX].ToUIntOrDefault(1);

				// A repeated ID is appended to that ID's list rather than rejected.
				if(mDataList.ContainsKey(role_data.mId)) {
					mDataList[role_data.mId].Add(role_data);
				}
				else {
					List<MasterEnemyAiData> group_data = new List<MasterEnemyAiData>() { role_data };
					mDataList.Add( role_data.mId, group_data);
				}
			}
		}
	}

	/// <summary>
	/// Returns the stored list itself, so changes made by a caller show up in later lookups; an
	/// unknown ID gives null.
	/// </summary>
	public List<MasterEnemyAiData> GetData(string id) {
		if (mDataList.ContainsKey(id)) {
			return mDataList[id];
		}
		return null;
	}

	public enum COLUMN_INDEX {
		ID,
		AI_ID,
		TARGET,
		TARGET_PROB,
		TRIGGER,
		TRIGGER_VALUE,
		GROUP,
		NEXT_GROUP,
		PRIORITY_PROB,
		PRIORITY,
		SP_INDEX,
		SIZEOF,
	}
}
