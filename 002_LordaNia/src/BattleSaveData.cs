/*
 * Captures a battle in progress into battle.dat under the application's Data folder and restores
 * it onto live battle objects. Each nested class copies one kind of object. Lacryma pieces are
 * recreated through LacrymaManager, while player, unit and enemy snapshots are written onto
 * objects that already exist, with skill entries matched by array position. The outer class holds
 * these snapshots together with stage, turn, heat and total counters. Save stamps version 1, the
 * static Load returns null for any other version, and Delete removes the file.
 */
using SydeRel;
using System;
using System.Collections.Generic;
using UnityEngine;

public class BattleSaveData
{
	public class SaveBattleLacrymaData
	{
		public LACRYMA_TYPE mType;

		public LACRYMA_SIZE mSize;

		public int mPointNum;

		public bool mIsFreeze;

		public Vector3 mPos;

		public Quaternion mRotate;

		public void Save(LacrymaObject data)
		{
			mType = data.GetLacrymaType();
			mSize = data.GetLacrymaSize();
			mPointNum = data.GetLacrymaPoint();
			mPos = data.gameObject.transform.localPosition;
			mRotate = data.gameObject.transform.localRotation;
			mIsFreeze = data.IsFreeze;
		}

		/// <summary>
		/// Load creates a new piece on every call from the saved type, size and points, then sets
		/// its local position, rotation and freeze state.
		/// </summary>
		public LacrymaObject Load()
		{
			LacrymaObject lacrymaObject = LacrymaManager.Instance.CreateLacryma(mType, mSize, mPointNum);
			lacrymaObject.gameObject.SetLocalPosition(mPos);
			lacrymaObject.gameObject.transform.localRotation = mRotate;
			lacrymaObject.SetFreeze(mIsFreeze);
			return lacrymaObject;
		}
	}

	public class SaveBattlePlayerData
	{
		public float mHp;

		public void SetSaveData(BattlePlayerData data)
		{
			mHp = data.Hp;
		}

		/// <summary>
		/// Only HP is stored; the maximum comes from the target's current MaxHp, so that must be
		/// set first, and SetHpGauge clamps the saved HP to it.
		/// </summary>
		public void SetLoadData(BattlePlayerData data)
		{
			data.SetHpGauge(mHp, data.MaxHp);
		}
	}

	public class SaveBattleSkillData
	{
		public string mId;

		public int mTriggerCount;

		public bool mIsSkill;

		public int mUid;

		public bool mIsTrigger;

		public void SetSaveData(BattleSkillData data)
		{
			mId = data.Id;
			mTriggerCount = data.GetTriggerCount();
			mIsSkill = data.GetIsSkill();
			mUid = data.Uid;
			mIsTrigger = data.GetIsTrigger();
		}

		/// <summary>
		/// mId is saved but not written back. Which skill receives the data is decided by the
		/// caller; only uid, trigger count and the two flags are restored.
		/// </summary>
		public void SetLoadData(BattleSkillData data)
		{
			data.SetUID(mUid);
			data.SetTriggerCount(mTriggerCount);
			data.SetIsSkill(mIsSkill);
			data.SetIsTrigger(mIsTrigger);
		}
	}

	public class SaveBattleSkillEffectData
	{
		public SkillEffectData mSkillEffectData;

		public string mId;

		public SKILL_EFFECT_TYPE mType;

		public int mUid;

		public float mValue;

		public float mTime;

		public int mTurn;

		public bool mIsBuffSkill;

		public void SetSaveData(BattleSkillEffectData data)
		{
			mSkillEffectData = data.SkillEffectData;
			mId = data.Id;
			mType = data.SkillEffectType;
			mUid = data.Uid;
			mValue = data.Value;
			mTime = data.Time;
			mTurn = data.Turn;
			mIsBuffSkill = data.IsBuffSkill;
		}

		/// <summary>
		/// Only the source effect data and uid go through SetData, followed by time, turn and the
		/// buff flag; mId, mType and mValue are stored but not passed back here.
		/// </summary>
		public void SetLoadData(BattleSkillEffectData data)
		{
			data.SetData(mSkillEffectData, mUid);
			data.SetTime(mTime);
			data.SetTurn(mTurn);
			data.SetIsBuffSkill(mIsBuffSkill);
		}
	}

	public class SaveBattleUnitData
	{
		public uint mId;

		public float mSpGaugeValue;

		public uint mSpCount;

		public bool mIsLeader;

		public List<SaveBattleSkillEffectData> mSkillEffectList;

		public SaveBattleSkillData[] mSkillData;

		public void SetSaveData(BattleUnitData data)
		{
			// A null unit leaves this snapshot unchanged. A null effect list likewise keeps any
			// list saved by an earlier call.
			if (data == null)
			{
				return;
			}
			if (data.GetSkillEffectList() != null)
			{
				if (mSkillEffectList == null)
				{
					mSkillEffectList = new List<SaveBattleSkillEffectData>();
				}
				// The list is reused and cleared, so saving the same snapshot twice does not
				// duplicate effects.
				mSkillEffectList.Clear();
				data.GetSkillEffectList().ForEach(delegate(BattleSkillEffectData n)
				{
					SaveBattleSkillEffectData saveBattleSkillEffectData = new SaveBattleSkillEffectData();
					saveBattleSkillEffectData.SetSaveData(n);
					mSkillEffectList.Add(saveBattleSkillEffectData);
				});
			}
			mId = data.Id;
			mIsLeader = data.IsLeader;
			mSpGaugeValue = data.GetSpGaugeValue();
			mSpCount = data.SpCount;
			if (data.Skill != null)
			{
				mSkillData = null;
				mSkillData = new SaveBattleSkillData[data.Skill.Count];
				for (int i = 0; i < mSkillData.Length; i++)
				{
					mSkillData[i] = new SaveBattleSkillData();
					mSkillData[i].SetSaveData(data.Skill[i]);
				}
			}
		}

		public void SetLoadData(BattleUnitData data, CharaUI ui, Action<int> uiAct, Action<int> uiHoldAct)
		{
			if (data == null)
			{
				return;
			}
			data.SetUI(ui, uiAct, uiHoldAct);
			data.SetLeader(mIsLeader);
			data.SetSpCount(mSpCount);
			data.SetMaxSpGauge();
			data.SetSpGauge(mSpGaugeValue);
			if (mSkillEffectList != null)
			{
				List<BattleSkillEffectData> saveData = new List<BattleSkillEffectData>();
				mSkillEffectList.ForEach(delegate(SaveBattleSkillEffectData n)
				{
					BattleSkillEffectData battleSkillEffectData = new BattleSkillEffectData();
					n.SetLoadData(battleSkillEffectData);
					saveData.Add(battleSkillEffectData);
				});
				// The rebuilt effects are copied through an array into a new List, so the unit
				// gets its own list of new effect instances.
				BattleSkillEffectData[] array = new BattleSkillEffectData[saveData.Count];
				saveData.CopyTo(array);
				data.SetSkillEffectList(new List<BattleSkillEffectData>(array));
			}
			if (mSkillData != null)
			{
				// Saved skills are applied to data.Skill by index, so it must hold at least as
				// many entries as were saved, or indexing past its end throws.
				for (int i = 0; i < mSkillData.Length; i++)
				{
					mSkillData[i].SetLoadData(data.Skill[i]);
				}
			}
		}
	}

	public class SaveBattleEnemyData
	{
		public string mId;

		public int mTurn;

		public int mActionTurnNum;

		public float mHp;

		public List<SaveBattleSkillEffectData> mSkillEffectList;

		public SaveBattleSkillData[] mSkillData;

		public string[] ai_id;

		public int[] ai_trigger_count;

		public string ai_group;

		public void SetSaveData(BattleEnemyData data)
		{
			if (data == null)
			{
				return;
			}
			if (data.GetSkillEffectList() != null)
			{
				if (mSkillEffectList == null)
				{
					mSkillEffectList = new List<SaveBattleSkillEffectData>();
				}
				mSkillEffectList.Clear();
				data.GetSkillEffectList().ForEach(delegate(BattleSkillEffectData n)
				{
					SaveBattleSkillEffectData saveBattleSkillEffectData = new SaveBattleSkillEffectData();
					saveBattleSkillEffectData.SetSaveData(n);
					mSkillEffectList.Add(saveBattleSkillEffectData);
				});
			}
			mId = data.Id;
			mHp = data.Hp;
			mTurn = data.Turn;
			mActionTurnNum = data.ActionTurnNum;
			if (data.Skill != null)
			{
				mSkillData = null;
				mSkillData = new SaveBattleSkillData[data.Skill.Length];
				for (int i = 0; i < mSkillData.Length; i++)
				{
					mSkillData[i] = new SaveBattleSkillData();
					mSkillData[i].SetSaveData(data.Skill[i]);
				}
			}
			ai_id = new string[data.AiData.Length];
			ai_trigger_count = new int[data.AiData.Length];
			ai_group = data.GetAiGroup();
		}

		public void SetLoadData(BattleEnemyData data, EnemyUI ui, Action<int> uiAct)
		{
			if (data == null)
			{
				return;
			}
			data.SetUI(ui, uiAct);
			// HP is restored against the enemy's current MaxHp before the saved rest turn and
			// action turn count are applied.
			data.SetHp(mHp, data.MaxHp);
			data.SetRestTurn(mTurn);
			data.SetActionTurn(mActionTurnNum);
			if (mSkillEffectList != null)
			{
				List<BattleSkillEffectData> saveData = new List<BattleSkillEffectData>();
				mSkillEffectList.ForEach(delegate(SaveBattleSkillEffectData n)
				{
					BattleSkillEffectData battleSkillEffectData = new BattleSkillEffectData();
					n.SetLoadData(battleSkillEffectData);
					saveData.Add(battleSkillEffectData);
				});
				BattleSkillEffectData[] array = new BattleSkillEffectData[saveData.Count];
				saveData.CopyTo(array);
				data.SetSkillEffectList(new List<BattleSkillEffectData>(array));
			}
			if (mSkillData != null)
			{
				for (int i = 0; i < mSkillData.Length; i++)
				{
					mSkillData[i].SetLoadData(data.Skill[i]);
				}
			}
			if (ai_id != null)
			{
				// A trigger count is restored only where the AI entry at the same index carries
				// the saved id. The loop follows the enemy's AiData length, so the saved arrays
				// must be at least that long.
				for (int j = 0; j < data.AiData.Length; j++)
				{
					if (data.AiData[j].AiId.Equals(ai_id[j]))
					{
						data.AiData[j].SetTriggerCount(ai_trigger_count[j]);
					}
				}
				data.SetAiGroup(ai_group);
			}
		}
	}

	public const uint SAVE_VARSION = 1u;

	public SaveBattlePlayerData mPlayerData;

	public SaveBattleUnitData[] mUnitData;

	public SaveBattleEnemyData[] mEnemyData;

	public List<SaveBattleLacrymaData> mLacrymaData;

	public float mHeatValue;

	public int mStageNo;

	public int mTurnNum;

	public int mStartTurnNum;

	public bool mEnemyTurn;

	public bool mBattleResume;

	public int mSkillEffectUid;

	public uint mTotalJewl;

	public int mTotalItem;

	public int mTotalUnit;

	public string mScore;

	public float mBattleActionTime;

	public uint mSaveVarsion;

	public BattleSaveData()
	{
		Clear();
	}

	/// <summary>
	/// Resets the counters and snapshot references, with the score set to an empty string rather
	/// than null.
	/// </summary>
	public void Clear()
	{
		mStageNo = 0;
		mTurnNum = 0;
		mStartTurnNum = 0;
		mEnemyTurn = false;
		mBattleResume = false;
		mSkillEffectUid = 0;
		mLacrymaData = null;
		mHeatValue = 0f;
		mTotalJewl = 0u;
		mTotalItem = 0;
		mTotalUnit = 0;
		mScore = string.Empty;
		mPlayerData = null;
		mUnitData = null;
		mEnemyData = null;
		mBattleActionTime = 0f;
	}

	public void Save()
	{
		// Stamped just before writing, so Load's version check accepts this file.
		mSaveVarsion = 1u;
		CSaveData.save(this, CUtility.getApplicationPath() + "/Data", "battle.dat", true);
	}

	public static BattleSaveData Load()
	{
		BattleSaveData battleSaveData = (BattleSaveData)CSaveData.load(typeof(BattleSaveData), CUtility.getApplicationPath() + "/Data", "battle.dat", true);
		// A null result from CSaveData.load passes through as null. A snapshot with any other
		// version is also returned as null, so callers handle one null case for both.
		if (battleSaveData != null && battleSaveData.mSaveVarsion != 1)
		{
			return null;
		}
		return battleSaveData;
	}

	public static void Delete()
	{
		// Removes the same Data/battle.dat path that Save and Load use.
		CSaveData.delete(CUtility.getApplicationPath() + "/Data", "battle.dat");
	}
}
