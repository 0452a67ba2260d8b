/*
 * Holds one unit's battle-time stats, copied from a UnitData by SetData, and passes gauge,
 * attack-value and normal-attack-type calls through to the CharaUI attached by SetUI. SetData has
 * to run before SetUI, because SetUI pushes the name, icon, element and max SP gauge that SetData
 * fills in. The UI-forwarding methods dereference mUI, so they need SetUI first. Status ailments
 * are kept as bit flags in one field. SetLv rebuilds the whole unit by calling SetData again with
 * freshly created data.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

public class BattleUnitData
{
	private uint    					mId;
	private string 						mName;	
	private ELEMENT_TYPE					mElementType;
	private UNIT_GROUP_TYPE[]			mUnitGroupType;	
	private uint						mLv;
	private double						mExp;
	
	/// <summary>
	/// Combined as bit flags: AddStatesType ORs bits in, RemoveStatesType masks them out, and
	/// GetIsStatesType tests them.
	/// </summary>
	private BattleDefine.CHARA_STATES_TYPE	mStatesType      		= BattleDefine.CHARA_STATES_TYPE.NORMAL;
	
	private float							mHp;
	private float							mMaxHp;
	private float							mDefaultMaxHp;
	private float						mDefaultAtk;
	
	private float						mAtkMag1;
	private float						mAtkMag2;
	private float                       mAtkMag3;
	
	private float						mDefaultMaxSpGauge;
	
	/// <summary>
	/// Derived value, recomputed only by SetMaxSpGauge as DefaultMaxSpGauge times a rate looked up
	/// by unit id and mSpCount.
	/// </summary>
	private float						mMaxSpGauge;
	
	private string 						mModelId;
	private string 						mMotionId;
	private string[]					mAtkMotionId;
	
	private BattleSpecialData[]				mSp;
	private List<BattleSkillData>			mSkill;

	private bool 						mIsLeader       		= false;
	private CharaUI 					mUI						= null;
	/// <summary>
	/// Slot index passed to the UI in SetUI; SetLv reuses it when it rebuilds the unit.
	/// </summary>
	private int 						mUIIndex;
	
	private string 						mSpCutInId				= null;
	private Texture2D					mSpCutInTex				= null;
	
	private string                      mCameraRangeAttack1     = null;
	private int                   	    mCameraTypeAttack1       = 0;
	private string                      mCameraRangeAttack2     = null;
	private int                   	    mCameraTypeAttack2       = 0;
	private string                      mCameraRangeAttack3     = null;
	private int                   	    mCameraTypeAttack3       = 0;
	private string                      mCameraRangeSp          = null;
	private int                         mCameraTypeSp       	= 0;
	
	private int							mAtk2Point               = 0;
	private int                        mAtk3Point               = 0;
	private int                         mRare                   = 0;
	
	/// <summary>
	/// Raised by AddSpCount and reset to 0 by SetData; it feeds the rate lookup in SetMaxSpGauge,
	/// but changing it does not update mMaxSpGauge until SetMaxSpGauge is called.
	/// </summary>
	private uint                        mSpCount                = 0;

	// ゴールド精霊獣用追加効果
	private List<BattleSkillEffectData>		mSkillEffectList      	= new List<BattleSkillEffectData>();
	

	/// <summary>
	/// Source data kept for GetIsGenderType and the voice methods, so those methods need SetData
	/// first.
	/// </summary>
	private UnitData            mUnitData               = null;
	
	public BattleUnitData()
	{
		
	}

	public uint Id { 
		get { return mId; }
	}
	
	public string Name {
		get { return mName; }
	}
	
	public ELEMENT_TYPE ElementType {
		get { return mElementType; }
	}
	
	public UNIT_GROUP_TYPE[] UnitGroupType {
		get { return mUnitGroupType; }
	}
	
	public uint Lv {
		get { return mLv; }
	}
	
	public double Exp {
		get { return mExp; }
	}
	
	public BattleDefine.CHARA_STATES_TYPE StatesType {
		get { return this.mStatesType; }
	}
	
	public float Hp {
		get { return this.mHp; }
		// Clamps to the range 0..mMaxHp; with MaxHp 500, assigning 620 stores 500 and assigning
		// -30 stores 0.
		set { this.mHp = Mathf.Clamp(value, 0, mMaxHp); }
	}
	
	public float MaxHp {
		get { return this.mMaxHp; }
	}
	
	public float DefaultMaxHp {
		get { return this.mDefaultMaxHp; }
	}
	
	public float DefaultAtk {
		get { return this.mDefaultAtk; }
	}
	
	public float AtkMag1 {
		get { return this.mAtkMag1; }
	}
	
	public float AtkMag2 {
		get { return this.mAtkMag2; }
	}
	
	public float AtkMag3 {
		get { return this.mAtkMag3; }
	}
	
	public float DefaultMaxSpGauge {
		get {return this.mDefaultMaxSpGauge;}		
	}

	public float MaxSpGauge {
		get{return this.mMaxSpGauge;}		
	}
	
	public string ModelId {
		get { return mModelId; }
	}
	
	public string MotionId {
		get { return mMotionId; }
	}

	public string[] AtkMotionId {
		get { return this.mAtkMotionId; }
	}
	
	public BattleSpecialData[] Sp {
		get { return mSp; }
	}
	
	public List<BattleSkillData> Skill {
		get { return this.mSkill; }
	}

	public bool IsLeader {
		get { return this.mIsLeader; }
	}
	
	public CharaUI UI {
		get { return this.mUI; }
	}
	
	public int UIIndex {
		get { return this.mUIIndex; }
	}
	
	public string SpCutInId {
		get { return this.mSpCutInId; }
	}

	public Texture2D SpCutInTex {
		get { return this.mSpCutInTex; }
		set { this.mSpCutInTex = value; }
	}

	public string CameraRangeAttack1 {
		get { return this.mCameraRangeAttack1; }
	}

	public int CameraTypeAttack1 {
		get { return this.mCameraTypeAttack1; }
	}

	public string CameraRangeAttack2 {
		get { return this.mCameraRangeAttack2; }
	}

	public int CameraTypeAttack2 {
		get { return this.mCameraTypeAttack2; }
	}
	
	public string CameraRangeAttack3 {
		get { return this.mCameraRangeAttack3; }
	}
	
	public int CameraTypeAttack3 {
		get { return this.mCameraTypeAttack3; }
	}
	
	public string CameraRangeSp {
		get { return this.mCameraRangeSp; }
	}
	
	public int CameraTypeSp {
		get { return this.mCameraTypeSp; }
	}
	
	public int Atk2Point {
		get { return this.mAtk2Point; }
	}

	public int Atk3Point {
		get { return this.mAtk3Point; }
	}
	
	public int Rare {
		get { return this.mRare; }
	}
	
	public uint            SpCount           { get { return this.mSpCount; } }

	public UnitData UnitData
	{
		get { return this.mUnitData; }
	}
	
	/// <summary>
	/// Resets every battle field from data, including HP to full, status to NORMAL, SP count to 0
	/// and an empty effect list, so calling it again discards all in-battle changes.
	/// player_relation_type only affects whether leader-trigger skills are kept.
	/// </summary>
	public void SetData(UnitData data, int index, bool leader = false, PLAYER_RELATION_TYPE player_relation_type = PLAYER_RELATION_TYPE.NONE)
	{
		mUnitData       = data;
		
		mUIIndex	= index;
		mIsLeader	= leader;
		
		mStatesType = BattleDefine.CHARA_STATES_TYPE.NORMAL;
		
		mId				= data.Id;
		mName			= data.Name;
		
		mElementType	= data.ElementType;
		mModelId		= data.ModelId;
		mMotionId		= data.MotionId;
		
		mDefaultAtk		= data.AtkValue;
		
		mAtkMag1		= data.Atk1MagValue;
		mAtkMag2		= data.Atk2MagValue;
		mAtkMag3		= data.Atk3MagValue;
		
		mDefaultMaxHp	= data.HpValue;
		mMaxHp		= mDefaultMaxHp;
		mHp			= mMaxHp;
		
		mUnitGroupType	= data.UnitGroupType;

		mLv				= data.Lv;
		mExp			= data.Exp;
		mRare			= data.Rare;
		
		mSpCount		= 0;

		mSkill	= null;
		// A fresh list is built, so skills added earlier through AddSkillData are dropped.
		mSkill	= new List<BattleSkillData>();
		
		if(data.SkillData != null)
		{
			for(int i = 0; i < data.SkillData.Length; ++i)
			{
				BattleSkillData list		= new BattleSkillData();
				list.SetData(data.SkillData[i]);
				
				// ゲスト、未ログインの場合のみリーダースキルを取得。
				if(data.SkillData[i].IsLeaderTrigger() == true)
				{
					// Leader-trigger skills are kept only for NONE or FRIEND; skills that are not
					// leader triggers are always added.
					if(player_relation_type == PLAYER_RELATION_TYPE.NONE || player_relation_type == PLAYER_RELATION_TYPE.FRIEND)
					{
						mSkill.Add(list);
					}
				}
				else {
					mSkill.Add(list);
				}
			}
		}
		
		// 特殊条件に合致するスキルデータを追加
		if(data.AddSkillData != null)
		{
			// Each list in the map contributes every entry, appended after the base skills in
			// enumeration order.
			foreach(var pair in data.AddSkillData)
			{
				pair.Value.ForEach(n =>
				{
					BattleSkillData list		= new BattleSkillData();
					list.SetData(n);
					
					mSkill.Add(list);
				});
			}
		}
		
		// Stays null when data has no SpData; SetSpGauge and UpdateSpGaugeValue check for this
		// before touching the gauge.
		mSp	= null;

		if(data.SpData != null)
		{
			// 複数の奥義に対応
			mSp = new BattleSpecialData[data.SpData.Length];
			
			for(int i = 0; i < this.mSp.Length; ++i) {
				mSp[i]	= new BattleSpecialData();
				mSp[i].SetData(data.SpData[i]);
			}
		}
		
		mSkillEffectList = new List<BattleSkillEffectData>();
		
		mDefaultMaxSpGauge	= data.SpGaugeValue;
		
		// mSpCount was zeroed above, so the max gauge uses the count-0 rate; for example, default
		// 100 with rate 1.2 gives 120.
		SetMaxSpGauge();
		
		mSpCutInId			= data.SpCutInId;
		
		mCameraRangeAttack1  = data.CameraRangeAttack1;
		mCameraTypeAttack1   = data.CameraTypeAttack1;
		
		mCameraRangeAttack2  = data.CameraRangeAttack2;
		mCameraTypeAttack2   = data.CameraTypeAttack2;

		mCameraRangeAttack3  = data.CameraRangeAttack3;
		mCameraTypeAttack3   = data.CameraTypeAttack3;

		mCameraRangeSp  	 = data.CameraRangeSp;
		mCameraTypeSp  		 = data.CameraTypeSp;
	
		mAtk2Point			= data.Atk2Point;
		mAtk3Point			= data.Atk3Point;
	}
	
	public void SetUI(CharaUI ui, Action<int> act = null, Action<int> actHold = null)
	{
		this.mUI = ui;
		
		mUI.SetUIIndex(this.mUIIndex, mId);
		mUI.SetActive(true);
		mUI.SetNameLabel(mName);
		mUI.SetCharaIcon(mId);
		mUI.SetType(mElementType);
		mUI.SetActiveUI(true);
		
		mUI.SetCharaClick(act);
		mUI.SetCharaHoldPress(actHold);
		
		// Keeps the gauge value already on the UI and only applies the new maximum.
		mUI.SetSpGauge(mUI.GetSpGaugeValue(), mMaxSpGauge);
	}
	
	public void SetUIActive(bool flg)
	{
		this.mUI.SetActive(flg);
	}
	
	public void Damage(float num) 
	{		
		// Plays only the UI vibration with an empty callback; HP is not changed here.
		mUI.SetVib(delegate(){});
	}
	
	public void Heal(float num) 
	{
	}

	public void SetNormalAtkType(NMLATK_TYPE changeType)
	{
		mUI.SetNormalAtkType(changeType);
	}
	
	public NMLATK_TYPE GetNormalAtkType()
	{
		return mUI.GetNormalAtkType();
	}
	
	public void ResetNormalAtkType()
	{
		mUI.ResetNormalAtkType();
	}
	
	public void SetAtkValue(float num) 
	{
		mUI.SetAtkValue(num, this.mElementType);
	}
	
	public float GetAtkValue()
	{
		return mUI.GetAtkValue();
	}
	
	public void ResetAtkValue()
	{
		mUI.ResetAtkValue();
	}
	
	/// <summary>
	/// Unlike the Hp setter, this writes num without clamping; the new max becomes the bound for
	/// later Hp assignments.
	/// </summary>
	public void SetHp(float num, float max)
	{
		mHp		= num;
		mMaxHp	= max;
	}

	public void SetSpGauge(float num)
	{
		// Units without a first special entry get no gauge update.
		if(Sp != null && Sp[0] != null)
		{
			mUI.SetSpGauge(num, this.mMaxSpGauge);
		}
	}
	
	public void UpdateSpGaugeValue(float num) 
	{
		if(Sp != null && Sp[0] != null)
		{
			mUI.UpdateSpGauge(num);
		}
		
		// The scale animation plays even when the gauge was not updated.
		mUI.StartScaleAnim();
	}
	
	public float GetSpGaugeValue()
	{
		return mUI.GetSpGaugeValue();
	}
	
	public bool GetIsSpGaugeMax()
	{
		return mUI.GetIsSpMax();
	}

	public void SetSpMax(bool flg) 
	{
		mUI.SetSpGaugeMax(flg);
	}
	
	public void ResetSpGauge() 
	{
		mUI.ResetSpGauge();
	}
	
	public void AddSkillEffect(BattleSkillEffectData data) {
		mSkillEffectList.Add(data);
	}
	
	/// <summary>
	/// Removes every effect whose Uid equals index, so duplicates are all removed.
	/// </summary>
	public void RemoveSkillEffectIndex(int index) {
		var removeList = mSkillEffectList.FindAll(n =>
		{
			if(n.Uid == index) { return true; }
			return false;
		});
		
		if(removeList != null) {
			removeList.ForEach(n =>
			{
				mSkillEffectList.Remove(n);
			});
		}
	}
	
	public void RemoveSkillEffectIndex(string id) {
		// Removes only the first effect whose Id matches; later entries with the same Id stay.
		var removeList = mSkillEffectList.Find(n =>
		{
			if(n.Id.Equals(id)) { return true; }
			return false;
		});
		
		if(removeList != null) {
			mSkillEffectList.Remove(removeList);
		}
	}
	
	public List<BattleSkillEffectData> GetSkillEffectList() {
		return mSkillEffectList;
	}
	
	public void SetSkillEffectList(List<BattleSkillEffectData> data) {
		// Stores the caller's list by reference, so later Add, Remove and Clear calls here change
		// that same list.
		mSkillEffectList = data;
	}
	
	public void ClearSkillEffect() {
		mSkillEffectList.Clear();
	}
	
	public void ClearSkill() {
		// Keeps the skill entries and resets the state of each one through ResetData.
		for(int i = 0; i < this.mSkill.Count; ++i) {
			this.mSkill[i].ResetData();
		}
	}
	
	public void AddSkillData(BattleSkillData data) {
		mSkill.Add(data);
	}
	
	public void SetLeader(bool flg)
	{
		mIsLeader = flg;
	}

	public void SetDefaultAtk(float num) {
		mDefaultAtk = num;
	}
	
	// 状態異常 入力
	public void AddStatesType(BattleDefine.CHARA_STATES_TYPE type) {
		mStatesType |= type;
	}
	
	// 状態異常 解除
	public void RemoveStatesType(BattleDefine.CHARA_STATES_TYPE type) {
		mStatesType &= ~type;
	}
	
	// 状態異常の判定
	public bool GetIsStatesType(BattleDefine.CHARA_STATES_TYPE type) {
		// Returns true if any bit of type is set, so a mask of several ailments matches when at
		// least one of them is present.
		if ((mStatesType & type) == 0) { return false; }
		return true;
	}
	
	// タイプの判定
	public bool GetIsUnitGropu(UNIT_GROUP_TYPE[] type) {
		bool ret = false;
		
		type.ForEach(n =>
		{
			if(mUnitGroupType.Exists(t => { return t == n; })) { ret = true; }
		});
		
		return ret;
	}
	
	// 性別の判定
	public bool GetIsGenderType(GENDER_TYPE type) {
		return mUnitData.GenderType == type;
	}
	
	public void SetLv(uint lv)
	{
		// Keeps the current Exp and rebuilds through SetData. No relation type is passed, so the
		// default NONE applies and leader-trigger skills are included. SP count, effects and HP
		// are reset.
		UnitData data = UnitDataManager.CreateUnitData(mId, lv, 0, mExp, null);
		
		this.SetData(data, mUIIndex, mIsLeader);
	}
	
	public void SetAtkMag1(float num)
	{
		mAtkMag1 = num;
	}
	
	public void SetAtkMag2(float num)
	{
		mAtkMag2 = num;
	}
	
	public void SetAtkMag3(float num)
	{
		mAtkMag3 = num;
	}
	
	public void SetAtk2Point(int num)
	{
		mAtk2Point = num;
	}
	
	public void SetAtk3Point(int num)
	{
		mAtk3Point = num;
	}
	
	
	public void SetVoiceSpAtk() {
		CSoundManager.PlayVoice(mUnitData.VoiceSpAtk);
	}
	
	public void SetVoiceUnizonRaidAtk() {
		CSoundManager.PlayVoice(mUnitData.VoiceUnizonRaidAtk);
	}
	
	public void SetVoiceAtkRankUp() {
		CSoundManager.PlayVoice(mUnitData.VoiceAtkRankUp);
	}
	
	public void AddSpCount()
	{
		mSpCount++;
	}
	
	public void SetSpCount(uint num)
	{
		mSpCount = num;
	}
	
	public void SetMaxSpGauge()
	{
		// Rate comes from UnitDataManager for this id and current mSpCount; for example, a default
		// of 100 with a rate of 1.5 gives 150.
		mMaxSpGauge = this.DefaultMaxSpGauge * SingletonTemplate<UnitDataManager>.Instance.GetUnitMagicCostRateData(mId, mSpCount);
	}
}
