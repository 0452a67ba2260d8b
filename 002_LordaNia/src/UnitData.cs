/*
 * Holds one unit's runtime state: a copy of its master record fetched by id, level, experience, HP
 * and attack scaled by the growth table, special and skill lists, and one item per equip slot.
 * Most getters read mMstrData, which Init sets to null, so SetData must succeed before they are
 * used. SetData fills equipment through SetItemData, which records each item's skills in
 * mAddSkillData by slot. It then folds passive self-targeted skill effects into the skill_*
 * properties. SetExp derives a level and hands it to SetLv, which recomputes only HP and attack;
 * later equipment calls change mAddSkillData but leave the skill_* values as SetData left them.
 */
using SydeRel;
using System;
using System.Collections.Generic;
using UnityEngine;
using LordaNia;

public class UnitData
{
	private MasterUnitData mMstrData;

	private uint mLv;

	private double mExp;

	private ItemData[] mItemData;

	private float mHpValue;

	private float mAtkValue;

	private SpeciaData[] mSpData;

	private SkillData[] mSkillData;

	/// <summary>
	/// Skills carried by equipped items, keyed by slot index; SetItemData replaces a slot's entry
	/// and RemoveItemData drops it.
	/// </summary>
	private Dictionary<int, SkillData[]> mAddSkillData;

	/// <summary>
	/// Copied from the master record by SetData, or -1 when the evolve material table has no entry
	/// for the unit id.
	/// </summary>
	private int mMaxEvolve;

	public uint Id
	{
		get
		{
			return this.mMstrData.mId;
		}
	}

	public string Name
	{
		get
		{
			return this.mMstrData.mName;
		}
	}

	public uint Lv
	{
		get
		{
			return this.mLv;
		}
	}

	public uint MaxLv
	{
		get
		{
			return this.mMstrData.mMaxLv;
		}
	}

	public UNIT_GROUP_TYPE[] UnitGroupType
	{
		get
		{
			return this.mMstrData.mUnitGroupType;
		}
	}

	public double Exp
	{
		get
		{
			return this.mExp;
		}
	}

	public uint ExpId
	{
		get
		{
			return this.mMstrData.mExpId;
		}
	}

	public ELEMENT_TYPE ElementType
	{
		get
		{
			return this.mMstrData.mElementType;
		}
	}

	public int Rare
	{
		get
		{
			return this.mMstrData.mRare;
		}
	}

	public uint UnitSameId
	{
		get
		{
			return this.mMstrData.mUnitSameId;
		}
	}

	public int Cost
	{
		get
		{
			return this.mMstrData.mCost;
		}
	}

	public int Sell
	{
		get
		{
			return this.mMstrData.mSell;
		}
	}

	public int EquipSlot
	{
		get
		{
			return this.mMstrData.mEquipSlot;
		}
	}

	public ItemData[] ItemData
	{
		get
		{
			return this.mItemData;
		}
	}

	public float DefaultHpValue
	{
		get
		{
			return this.mMstrData.mDefaultHp;
		}
	}

	public int HpValue
	{
		get
		{
			return (int)CUtility.toRoundUp(this.mHpValue, 0);
		}
	}

	public int HpSkillValue
	{
		get
		{
			// skill_hp_up_rate is a multiplier after SetData, e.g. summed percent 10 gives 1.1, so
			// stored HP 1000 yields 1100 here and HpSkillPlus yields 100.
			return (int)CUtility.toRoundUp(this.mHpValue * this.skill_hp_up_rate, 0);
		}
	}

	public int HpSkillPlus
	{
		get
		{
			return this.HpSkillValue - this.HpValue;
		}
	}

	public float DefaultAtkValue
	{
		get
		{
			return this.mMstrData.mDefaultAtk;
		}
	}

	public int AtkValue
	{
		get
		{
			return (int)CUtility.toRoundUp(this.mAtkValue, 0);
		}
	}

	public int AtkSkillValue
	{
		get
		{
			return (int)CUtility.toRoundUp(this.mAtkValue * this.skill_atk_up_rate, 0);
		}
	}

	public int AtkSkillPlus
	{
		get
		{
			return this.AtkSkillValue - this.AtkValue;
		}
	}

	public int GetAtkValue(int idx)
	{
		switch (idx)
		{
		case 1:
			// Magnifications are in units of 1/10000: AtkValue 500 with magnification 15000 gives
			// 750, and the int cast drops any fraction.
			return (int)((float)this.AtkValue * (this.Atk1MagValue / 10000f));
		case 2:
			return (int)((float)this.AtkValue * (this.Atk2MagValue / 10000f));
		case 3:
			return (int)((float)this.AtkValue * (this.Atk3MagValue / 10000f));
		default:
			// Any index other than 1, 2 or 3 returns -1.
			return -1;
		}
	}

	public float Atk1MagValue
	{
		get
		{
			return this.mMstrData.mAtkMag1;
		}
	}

	public float Atk2MagValue
	{
		get
		{
			return this.mMstrData.mAtkMag2;
		}
	}

	public float Atk3MagValue
	{
		get
		{
			return this.mMstrData.mAtkMag3;
		}
	}

	public string ModelId
	{
		get
		{
			return this.mMstrData.mModelId;
		}
	}

	public string MotionId
	{
		get
		{
			return this.mMstrData.mMotionId;
		}
	}

	public SpeciaData[] SpData
	{
		get
		{
			return this.mSpData;
		}
	}

	public SkillData[] SkillData
	{
		get
		{
			return this.mSkillData;
		}
	}

	public Dictionary<int, SkillData[]> AddSkillData
	{
		get
		{
			return this.mAddSkillData;
		}
	}

	/// <summary>
	/// During SetData this first accumulates summed percentages and is then turned into a
	/// multiplier; before any SetData call it is 0.
	/// </summary>
	public float skill_hp_up_rate
	{
		get;
		private set;
	}

	public float skill_atk_up_rate
	{
		get;
		private set;
	}

	public float skill_hp_up_value
	{
		get;
		private set;
	}

	/// <summary>
	/// The two *_value sums are stored raw, without the conversion that SetData applies to the rate
	/// sums.
	/// </summary>
	public float skill_atk_up_value
	{
		get;
		private set;
	}

	public float SpGaugeValue
	{
		get
		{
			return this.mMstrData.mSpGauge;
		}
	}

	public string PlayerIconId
	{
		get
		{
			return this.mMstrData.mPlayerIconId;
		}
	}

	public int IconAtlasId
	{
		get
		{
			return this.mMstrData.mIconAtlasId;
		}
	}

	public string IconId
	{
		get
		{
			return this.mMstrData.mIconId;
		}
	}

	public string SpCutInId
	{
		get
		{
			return this.mMstrData.mSpCutInId;
		}
	}

	public string CameraRangeAttack1
	{
		get
		{
			return this.mMstrData.mCameraRangeAttack1;
		}
	}

	public int CameraTypeAttack1
	{
		get
		{
			return this.mMstrData.mCameraTypeAttack1;
		}
	}

	public string CameraRangeAttack2
	{
		get
		{
			return this.mMstrData.mCameraRangeAttack2;
		}
	}

	public int CameraTypeAttack2
	{
		get
		{
			return this.mMstrData.mCameraTypeAttack2;
		}
	}

	public string CameraRangeAttack3
	{
		get
		{
			return this.mMstrData.mCameraRangeAttack3;
		}
	}

	public int CameraTypeAttack3
	{
		get
		{
			return this.mMstrData.mCameraTypeAttack3;
		}
	}

	public string CameraRangeSp
	{
		get
		{
			return this.mMstrData.mCameraRangeSp;
		}
	}

	public int CameraTypeSp
	{
		get
		{
			return this.mMstrData.mCameraTypeSp;
		}
	}

	public int Atk2Point
	{
		get
		{
			return this.mMstrData.mAtk2Point;
		}
	}

	public int Atk3Point
	{
		get
		{
			return this.mMstrData.mAtk3Point;
		}
	}

	public int GetAtkPoint(int idx)
	{
		switch (idx)
		{
		case 1:
			// Index 1 always yields 0; only 2 and 3 read master values, and any other index yields
			// -1.
			return 0;
		case 2:
			return this.Atk2Point;
		case 3:
			return this.Atk3Point;
		default:
			return -1;
		}
	}

	public string VoiceHomeStart
	{
		get
		{
			return this.mMstrData.mVoiceHomeStart;
		}
	}

	public string VoiceQuestStart
	{
		get
		{
			return this.mMstrData.mVoiceQuestStart;
		}
	}

	public string VoiceBattleStart
	{
		get
		{
			return this.mMstrData.mVoiceBattleStart;
		}
	}

	public int MaxEvolve
	{
		get
		{
			return this.mMaxEvolve;
		}
	}

	public uint EvolveId
	{
		get
		{
			return this.mMstrData.mEvolveId;
		}
	}

	public uint StrengthRateId
	{
		get
		{
			return this.mMstrData.mStrengthRateId;
		}
	}

	public uint StrengthExpId
	{
		get
		{
			return this.mMstrData.mStrengthExpId;
		}
	}

	public uint BookId
	{
		get
		{
			return this.mMstrData.mBookID;
		}
	}

	public string Atk1Name
	{
		get
		{
			return this.mMstrData.mAtk1Name;
		}
	}

	public string Atk2Name
	{
		get
		{
			return this.mMstrData.mAtk2Name;
		}
	}

	public string Atk3Name
	{
		get
		{
			return this.mMstrData.mAtk3Name;
		}
	}

	public string GetAtkName(int idx)
	{
		switch (idx)
		{
		case 1:
			return this.Atk1Name;
		case 2:
			return this.Atk2Name;
		case 3:
			return this.Atk3Name;
		default:
			// Indexes outside 1 to 3 give null.
			return null;
		}
	}

	public string VoiceAtkRankUp
	{
		get
		{
			return this.mMstrData.mVoiceAtkRankUp;
		}
	}

	public string VoiceSpAtk
	{
		get
		{
			return this.mMstrData.mVoiceSpAtk;
		}
	}

	public string VoiceUnizonRaidAtk
	{
		get
		{
			return this.mMstrData.mVoiceUnizonRaidAtk;
		}
	}

	public GENDER_TYPE GenderType
	{
		get
		{
			return this.mMstrData.mGenderType;
		}
	}

	public UnitData()
	{
		this.Init();
	}

	/// <summary>
	/// Resets the master record, level, experience, stats, specials, skills and items;
	/// mAddSkillData, mMaxEvolve and the skill_* properties keep their values.
	/// </summary>
	public void Init()
	{
		this.mMstrData = null;
		this.mLv = 0u;
		this.mExp = 0.0;
		this.mItemData = null;
		this.mHpValue = 0f;
		this.mAtkValue = 0f;
		this.mSpData = null;
		this.mSkillData = null;
	}

	public bool SetData(uint id, uint lv = 1u, uint spLv = 1u, double exp = 0.0, CGameClientProtocol.EquipSlotInfo[] equip = null)
	{
		MasterUnitData unitData = UnitDataManager.Instance.GetUnitData(id);
		// An unknown id returns false and leaves every field as it was.
		if (unitData == null)
		{
			return false;
		}
		this.mMstrData = new MasterUnitData(unitData);
		// Clamps through float into 1..MaxLv: lv 0 becomes 1, and lv 120 with MaxLv 99 becomes 99.
		this.mLv = (uint)Mathf.Clamp((float)lv, 1f, (float)this.MaxLv);
		this.mExp = exp;
		// Default stats remain in place if no growth row is found below.
		this.mHpValue = this.DefaultHpValue;
		this.mAtkValue = this.DefaultAtkValue;
		this.mSpData = null;
		// Entries whose SetData fails are skipped; if none succeed, mSpData stays null rather than
		// an empty array.
		if (this.mMstrData.mSpId != null)
		{
			List<SpeciaData> list = new List<SpeciaData>();
			for (int i = 0; i < this.mMstrData.mSpId.Length; i++)
			{
				SpeciaData speciaData = new SpeciaData();
				if (speciaData.SetData(this.mMstrData.mSpId[i], spLv))
				{
					list.Add(speciaData);
				}
			}
			if (list.Count != 0)
			{
				this.mSpData = list.ToArray();
			}
		}
		this.mSkillData = null;
		if (this.mMstrData.mSkillId != null)
		{
			List<SkillData> list2 = new List<SkillData>();
			for (int j = 0; j < this.mMstrData.mSkillId.Length; j++)
			{
				SkillData skillData = new SkillData();
				if (skillData.SetData(this.mMstrData.mSkillId[j]))
				{
					list2.Add(skillData);
				}
			}
			if (list2.Count != 0)
			{
				this.mSkillData = list2.ToArray();
			}
		}
		// Growth magnifications are in 1/10000: default HP 2000 with mHpMag 15000 gives 3000.
		MasterUnitGrowth unitGrowth = UnitDataManager.Instance.GetUnitGrowth(this.mMstrData.mGrowthId, this.mLv);
		if (unitGrowth != null)
		{
			this.mHpValue = this.DefaultHpValue * unitGrowth.mHpMag / 10000f;
			this.mAtkValue = this.DefaultAtkValue * unitGrowth.mAtkMag / 10000f;
		}
		// Must exist before the equip loop, because SetItemData writes each slot's skills into it.
		this.mAddSkillData = new Dictionary<int, SkillData[]>();
		this.mItemData = new ItemData[this.EquipSlot];
		Array.Clear(this.mItemData);
		// The loop runs over EquipSlot entries and reads equip[k] at the same k, so equip needs at
		// least that many entries; the target slot comes from slot_idx, not k. An owned item's
		// unique id is resolved through the item manager first, and item_id is the fallback; an id
		// of 0 leaves the slot empty.
		if (equip != null && equip.Length > 0)
		{
			for (int k = 0; k < this.mItemData.Length; k++)
			{
				uint num = 0u;
				ulong item_uniqid = equip[k].item_uniqid;
				if (item_uniqid > 0uL && ItemDataManager.Instance.item_info.ContainsKey(item_uniqid))
				{
					num = ItemDataManager.Instance.item_info[equip[k].item_uniqid].item_id;
				}
				else
				{
					num = equip[k].item_id;
				}
				if (num > 0u)
				{
					this.SetItemData((int)equip[k].slot_idx, num);
				}
			}
		}
		// Accumulators start at zero so the sums below hold only this unit's effects.
		this.skill_atk_up_rate = 0f;
		this.skill_hp_up_rate = 0f;
		this.skill_atk_up_value = 0f;
		this.skill_hp_up_value = 0f;
		if (this.mSkillData != null)
		{
			// Only non-leader, passive, self-targeted skills count; each effect adds its mValue to
			// the sum for its type, and other effect types are ignored.
			this.mSkillData.ForEach(delegate(SkillData x)
			{
				if (!x.IsLeaderTrigger() && x.IsTriggerType(SKILL_TRIGGER_TYPE.PASSIVE, true) && x.Target == TARGET_TYPE.SELF)
				{
					x.SkillEffectData.ForEach(delegate(SkillEffectData f1)
					{
						if (f1.mSkillEffectType == SKILL_EFFECT_TYPE.ATK_RATE)
						{
							this.skill_atk_up_rate += f1.mValue;
						}
						else if (f1.mSkillEffectType == SKILL_EFFECT_TYPE.HP_RATE)
						{
							this.skill_hp_up_rate += f1.mValue;
						}
						else if (f1.mSkillEffectType == SKILL_EFFECT_TYPE.ATK_VALUE)
						{
							this.skill_atk_up_value += f1.mValue;
						}
						else if (f1.mSkillEffectType == SKILL_EFFECT_TYPE.HP_VALUE)
						{
							this.skill_hp_up_value += f1.mValue;
						}
					});
				}
			});
		}
		// The same rule is applied to the skills of every equipped item.
		if (this.mAddSkillData != null)
		{
			foreach (KeyValuePair<int, SkillData[]> addSkillData in this.mAddSkillData)
			{
				addSkillData.Value.ForEach(delegate(SkillData x)
				{
					if (!x.IsLeaderTrigger() && x.IsTriggerType(SKILL_TRIGGER_TYPE.PASSIVE, true) && x.Target == TARGET_TYPE.SELF)
					{
						x.SkillEffectData.ForEach(delegate(SkillEffectData f1)
						{
							if (f1.mSkillEffectType == SKILL_EFFECT_TYPE.ATK_RATE)
							{
								this.skill_atk_up_rate += f1.mValue;
							}
							else if (f1.mSkillEffectType == SKILL_EFFECT_TYPE.HP_RATE)
							{
								this.skill_hp_up_rate += f1.mValue;
							}
							else if (f1.mSkillEffectType == SKILL_EFFECT_TYPE.ATK_VALUE)
							{
								this.skill_atk_up_value += f1.mValue;
							}
							else if (f1.mSkillEffectType == SKILL_EFFECT_TYPE.HP_VALUE)
							{
								this.skill_hp_up_value += f1.mValue;
							}
						});
					}
				});
			}
		}
		// Converts percent sums to multipliers: 20 becomes 1.2, and no effects gives 1.0.
		this.skill_atk_up_rate = (100f + this.skill_atk_up_rate) / 100f;
		this.skill_hp_up_rate = (100f + this.skill_hp_up_rate) / 100f;
		this.mMaxEvolve = this.mMstrData.mMaxEvolve;
		if (UnitDataManager.Instance.UnitEvolveMaterialData.GetData(id) == null)
		{
			this.mMaxEvolve = -1;
		}
		return true;
	}

	public void SetLv(uint lv)
	{
		// Clamped as in SetData; the growth id is read from a fresh master lookup by Id, and when
		// no growth row exists, HP and attack keep their previous values.
		this.mLv = (uint)Mathf.Clamp((float)lv, 1f, (float)this.MaxLv);
		MasterUnitData unitData = UnitDataManager.Instance.GetUnitData(this.Id);
		MasterUnitGrowth unitGrowth = UnitDataManager.Instance.GetUnitGrowth(unitData.mGrowthId, this.mLv);
		if (unitGrowth != null)
		{
			this.mHpValue = this.DefaultHpValue * unitGrowth.mHpMag / 10000f;
			this.mAtkValue = this.DefaultAtkValue * unitGrowth.mAtkMag / 10000f;
		}
	}

	public void SetExp(double exp)
	{
		this.mExp = exp;
		// The unit manager maps experience to a level, and SetLv then clamps it and applies
		// growth.
		uint unitLv = UnitDataManager.Instance.GetUnitLv(this.Id, this.mExp);
		this.SetLv(unitLv);
	}

	public void SetSpLv(string id, uint lv)
	{
		if (this.mSpData != null)
		{
			// Every special whose Id matches is updated; nothing happens when mSpData is null.
			for (int i = 0; i < this.mSpData.Length; i++)
			{
				if (this.mSpData[i].Id.Equals(id))
				{
					this.mSpData[i].SetLv(lv);
				}
			}
		}
	}

	public void SetItemData(int index, uint id)
	{
		// index must lie inside mItemData. Removing an existing key before Add avoids the
		// duplicate-key exception, so the slot's skills are replaced by those of the item just
		// stored.
		ItemData itemData = ItemDataManager.CreateItemData(id);
		this.mItemData.SetValue(itemData, index);
		if (this.mAddSkillData.ContainsKey(index))
		{
			this.mAddSkillData.Remove(index);
		}
		this.mAddSkillData.Add(index, this.mItemData[index].SkillData);
	}

	public void RemoveItemData(int index)
	{
		// Empties the slot and forgets its skills, so they drop out of mAddSkillData.
		this.mItemData.SetValue(null, index);
		if (this.mAddSkillData.ContainsKey(index))
		{
			this.mAddSkillData.Remove(index);
		}
	}

	public void ClearItemData()
	{
		// Goes through RemoveItemData so each slot's mAddSkillData entry is removed along with the
		// item.
		for (int i = 0; i < this.mItemData.Length; i++)
		{
			this.RemoveItemData(i);
		}
		Array.Clear(this.mItemData);
	}
}
