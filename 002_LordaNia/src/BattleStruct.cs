/*
 * Wraps loaded skill, skill-effect and special definitions for use in battle. Read-only properties
 * forward their fields, and the wrappers add per-battle state on top. BattleSkillData.SetData
 * builds one BattleSkillEffectData for each source effect and precomputes one bitmask per trigger
 * group. SetTrigger and RemoveTrigger then set or clear bits in a single accumulator and flip the
 * triggered flag when it matches a group's mask. ResetData clears that per-battle state without
 * rebuilding the effects or masks. BattleSpecialData reports whether its special effects include
 * any of a given set of types.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// バトル用スキルデータ
/// </summary>
public class BattleSkillData 
{
	/// <summary>
	/// The wrapped definition; the forwarding properties read it, so SetData must run before they
	/// are used.
	/// </summary>
	private SkillData							mSkillData;					// 本体
	/// <summary>
	/// One runtime wrapper per entry of the definition's effect array, built in SetData; stays null
	/// when the definition has no effects.
	/// </summary>
	private BattleSkillEffectData[]	mSkillEffectData;			// スキル効果データ
	/// <summary>
	/// Only stored and returned here; ResetData zeroes it.
	/// </summary>
	private int									mTriggerCount;				// トリガー数
	private bool								mIsSkill;					// スキルを使用するか
	private bool								mIsTrigger;					// 発動したか
	/// <summary>
	/// Accumulator for SetTrigger and RemoveTrigger; a single value shared by every trigger group,
	/// whatever index is passed.
	/// </summary>
	private int									mTrigerBit;					// トリガビット
	/// <summary>
	/// One mask per trigger group, with one bit per trigger in that group: a group of three
	/// triggers gives 0b111 = 7.
	/// </summary>
	private int[]								mTriggerBitComp;			// トリガビット比較用
	private int									mUid;						// UNIQUE-ID
	private bool								mIsBuffSkill;				// 戦闘前に継続効果（自スキルでターゲットが１体以上）が判定を行うかどうかのフラグ


	#region プロパティ
	/// <summary>ID</summary>
	public string Id { get { return mSkillData.Id; } }
	/// <summary>名前</summary>
	public string Name { get { return mSkillData.Name; } }
	/// <summary>説明</summary>
	public string Info { get { return mSkillData.Info; } }
	/// <summary>スキルの種類</summary>
	public SKILL_TYPE Type { get { return mSkillData.Type; } }
	/// <summary>対象の仕方</summary>
	public TARGET_TYPE Target { get { return mSkillData.Target;} }
	/// <summary>発動に必要なトリガー</summary>
	public SKILL_TRIGGER_TYPE[][] TriggerType { get { return mSkillData.Trigger;} }
	/// <summary>発動に必要なトリガーの値</summary>
	public string[][] TriggerValue { get { return mSkillData.TriggerValue;} }
	/// <summary>スキルの効果</summary>
	public BattleSkillEffectData[] SkillEffectData { get { return mSkillEffectData; } }
	/// <summary>UNIQUE-ID</summary>
	public int Uid { get { return mUid; } }
	/// <summary>スキルの属性</summary>
	public ELEMENT_TYPE[] ElementType { get { return mSkillData.ElementType;} }
	/// <summary>スキルの属性</summary>
	public UNIT_GROUP_TYPE[] UnitGroupType { get { return mSkillData.UnitGroupType;} }
	#endregion

	#region 関数
	/// <summary>
	/// データセット
	/// </summary>
	/// <param name="data"> スキルデータ</param>
	public void SetData(SkillData data)
	{
		this.mSkillData = data;

		//スキル効果　SkillData→BattleSkillEffectData
		this.mSkillEffectData = null;
		// Without source effects the wrapper array stays null, and SetIsBuffSkill then has nothing
		// to push its flag to.
		if (mSkillData.SkillEffectData != null) {
			this.mSkillEffectData = new BattleSkillEffectData[mSkillData.SkillEffectData.Length];
			for (int i = 0; i < mSkillEffectData.Length; ++i) {
				this.mSkillEffectData[i] = new BattleSkillEffectData();
				// Effect wrappers start with unique ID -1; their turn and time come from the
				// source effect.
				this.mSkillEffectData[i].SetData(mSkillData.SkillEffectData[i], -1);
			}
		}

		//ビット演算を使う形で、どんなトリガーが必要かを調べる
		mTriggerBitComp = new int[TriggerType.Length];										// トリガー数から先にリサイズ
		for (int i = 0; i < TriggerType.Length; ++i) {
			for (int j = 0; j < TriggerType[i].Length; ++j) {
				// The bit position is the trigger's place in its group, not its type; j & 31 keeps
				// the shift inside an int, so a group longer than 32 reuses low bits.
				mTriggerBitComp[i] |= (1 << (j & 31));										// トリガーの並び順でビットを立てる
			}																		// 発動トリガビットをビットマスク化
		}
		
		// データリセット
		ResetData();
	}

	/// <summary>
	/// データリセット
	/// </summary>
	public void ResetData()
	{
		// Clears only per-battle state; the definition, effect wrappers and masks are kept.
		// Because SetData ends here, a freshly set skill has Uid 0 while its effects keep -1.
		this.mIsSkill = false;
		this.mIsTrigger = false;
		this.mTrigerBit = 0;
		this.mTriggerCount = 0;
		// Clears only the skill's own buff flag; flags already pushed to the effect wrappers stay
		// as they were.
		this.mIsBuffSkill = false;
		this.mUid = 0;
	}

	/// <summary>
	/// スキルを発動するかどうかセット
	/// </summary>
	/// <param name="flg"> true:発動 false:発動しない</param>
	public void SetIsSkill(bool flg)
	{
		this.mIsSkill = flg;
	}
	/// <summary>
	/// スキルを発動するかどうか取得
	/// </summary>
	/// <returns> true:発動 false:発動しない</returns>
	public bool GetIsSkill()
	{
		return this.mIsSkill;
	}
	/// <summary>
	///  スキルトリガーが発動したかどうか取得
	/// </summary>
	/// <returns> true:発動していればtrueを返す</returns>
	public bool GetIsTrigger()
	{
		return this.mIsTrigger;
	}
	/// <summary>
	/// スキルトリガーが発動したかどうかセット（OnCameraBackモードでのパッシブ発動時に仕方なく、、苦肉の策）
	/// </summary>
	/// <param name="flg"> true:発動していればtrueを返す</param>
	public void SetIsTrigger(bool flg)
	{
		this.mIsTrigger = flg;
	}

	/// <summary>
	/// スキルトリガーをセット
	/// </summary>
	/// <param name="index"> 発動に必要なトリガーの配列番号</param>
	/// <param name="num"> 発動トリガビットにセットする値</param> 
	public void SetTrigger(int index, int num)
	{
		if (TriggerType != null) {
			// Example: with mask 7 for group 0, SetTrigger(0,0), (0,1) and (0,2) build 1, 3 and 7,
			// and the third call sets the flag. Because the test is equality, any extra bit left
			// over from another group also keeps it from firing.
			this.mTrigerBit |= (1 << (num & 31) );
			if(this.mTriggerBitComp[index] == mTrigerBit) {
				// Never cleared here; only RemoveTrigger, RemoveAllTrigger, SetIsTrigger or
				// ResetData reset it.
				this.mIsTrigger = true;
			}
		}
	}
	/// <summary>
	/// スキルトリガーを取り外し
	/// 効果をかけた時にic_ongoingを削って次に進んだとき(効果時間切れ)、効果を受けていないのでトリガーを戻す
	/// </summary>
	public void RemoveTrigger(int index, int num)
	{
		if (TriggerType != null) {
			this.mTrigerBit &= ~(1 << (num & 31));
			// Clearing any bit of a fully matched mask drops the flag: 7 becomes 5 after
			// RemoveTrigger(0,1).
			if (this.mTriggerBitComp[index] != mTrigerBit) {
				this.mIsTrigger = false;
			}
		}
	}
	/// <summary>
	/// スキルトリガーを全部取り外し
	/// </summary>
	public void RemoveAllTrigger()
	{
		if (TriggerType != null) {
			// Clears the bits of every group at once, since they share one accumulator.
			this.mTrigerBit = 0;
			this.mIsTrigger = false;
		}
	}
	/// <summary>
	/// スキルトリガーの数をセット
	/// </summary>
	/// <param name="num"> 数</param> 
	public void SetTriggerCount(int num)
	{
		this.mTriggerCount = num;
	}
	/// <summary>
	/// スキルトリガーの数を取得
	/// </summary>
	/// <returns> スキルトリガーの数</returns>
	public int GetTriggerCount()
	{
		return this.mTriggerCount;
	}
	/// <summary>
	/// UNIQUE-IDをセット
	/// </summary>
	/// <param name="num"> UNIQUE-ID</param> 
	public void SetUID(int num)
	{
		this.mUid = num;
	} 
	/// <summary>
	/// バフ用フラグをセット
	/// </summary>
	/// <param name="flg"> 戦闘前に継続効果（自スキルでターゲットが１体以上）が判定を行うかどうかのフラグ</param> 
	public void SetIsBuffSkill(bool flg)
	{
		mIsBuffSkill = flg;
		// Each effect wrapper keeps its own copy of the flag. Wrappers rebuilt by SetData start
		// false, so the flag must be pushed again after that.
		if (mSkillEffectData != null) {
			Array.ForEach(mSkillEffectData, n=>{
				n.SetIsBuffSkill(mIsBuffSkill);
			});
		}
	}
	/// <summary>
	/// バフ用フラグを取得
	/// </summary>
	/// <returns> true:戦闘前に継続効果（自スキルでターゲットが１体以上） </returns>
	public bool GetIsBuffSkill()
	{
		return mIsBuffSkill;
	}
	#endregion
}

/// <summary>
/// バトル用スキルエフェクトデータ
/// </summary>
public class BattleSkillEffectData
{
	/// <summary>
	/// The wrapped effect; Id, SkillEffectType and the Value properties read it, so they need
	/// SetData first.
	/// </summary>
	private SkillEffectData				mSkillEffectData;			// 本体
	private int							mUid;						// UNIQUE-ID
	private float						mTime;						// 効果時間
	private int							mTurn;						// 効果ターン数
	/// <summary>
	/// Buff flag, set from BattleSkillData.SetIsBuffSkill.
	/// </summary>
	private bool						mIsBuffSkill;

	#region プロパティ
	/// <summary>効果本体</summary>
	public SkillEffectData SkillEffectData { get { return mSkillEffectData; } }
	/// <summary>スキルエフェクトのID</summary>
	public string Id { get { return mSkillEffectData.mId; } }
	/// <summary>スキルエフェクトの種類</summary>
	public SKILL_EFFECT_TYPE SkillEffectType { get{ return this.mSkillEffectData.mSkillEffectType; } set { this.mSkillEffectData.mSkillEffectType = value; } }
	/// <summary>UNIQUE-ID</summary>
	public int Uid { get { return mUid; } }
	/// <summary>スキルエフェクトの値</summary>
	public float Value { get { return mSkillEffectData.mValue; } }
	/// <summary>スキルエフェクトの値</summary>
	public string Value1 { get { return mSkillEffectData.mValue1; } }
	/// <summary>スキルエフェクトの値</summary>
	public string Value2 { get { return mSkillEffectData.mValue2; } }
	/// <summary>スキルエフェクトの値</summary>
	public string Value3 { get { return mSkillEffectData.mValue3; } }
	/// <summary>スキルエフェクトの値</summary>
	public string Value4 { get { return mSkillEffectData.mValue4; } }
	/// <summary>スキルエフェクトの値</summary>
	public string Value5 { get { return mSkillEffectData.mValue5; } }
	/// <summary>スキルエフェクトの値</summary>
	public string Value6 { get { return mSkillEffectData.mValue6; } }
	/// <summary>効果時間</summary>
	public float Time { get { return mTime; } }
	/// <summary>効果ターン数</summary>
	public int Turn { get { return mTurn; } }
	/// <summary>バフ用フラグ</summary>
	public bool IsBuffSkill { get { return mIsBuffSkill; } }
	#endregion
	public BattleSkillEffectData()
	{
		mSkillEffectData = null;
		// -1 means no unique ID; BattleSkillData.SetData keeps that value for every effect it
		// builds.
		mUid = -1;
		mTime = 0.0f;
		mTurn = 0;
		mIsBuffSkill = false;
	}

	#region 関数
	// データセット
	public void SetData(SkillEffectData data, int uid=-1)
	{
		// Both branches store the source value, so a zero turn or time simply stays zero.
		if (data.mTurn != 0) {
			this.mTurn = data.mTurn;
		} else {
			this.mTurn = 0;
		}
		if (data.mTime != 0) {
			this.mTime = data.mTime;
		} else {
			this.mTime = 0;
		}
		// Replaced on every SetData; callers that omit uid get -1.
		this.mUid = uid;
		this.mSkillEffectData = data;
	}
	/// <summary>
	/// UNIQUE-IDをセット
	/// </summary>
	/// <param name="uid"> UNIQUE-ID</param> 
	public void SetUID(int uid)
	{
		this.mUid = uid;
	} 
	/// <summary>
	/// 効果ターンをセット
	/// </summary>
	/// <param name="num"> 効果ターン</param> 
	public void SetTurn(int num)
	{
		this.mTurn = num;
	} 
	/// <summary>
	/// 効果時間をセット
	/// </summary>
	/// <param name="num"> 効果時間</param> 
	public void SetTime(float num)
	{
		this.mTime = num;
	} 
	/// <summary>
	/// バフ用フラグをセット
	/// </summary>
	/// <param name="flg"> 戦闘前に継続効果（自スキルでターゲットが１体以上）が判定を行うかどうかのフラグ</param> 
	public void SetIsBuffSkill(bool flg)
	{
		mIsBuffSkill = flg;
	}
	/// <summary>
	/// 値のリストを取得
	/// </summary>
	public List<string> GetValues()
	{
		// Returns the list object held by the effect data, not a copy, so caller changes show
		// there.
		return mSkillEffectData.mValues;
	}
	#endregion
}

/// <summary>
/// バトル用スペシャルデータ
/// </summary>
public class BattleSpecialData
{
	/// <summary>
	/// The wrapped special definition; every property reads from it.
	/// </summary>
	private SpeciaData			mSpData;						// 本体

	#region プロパティ
	/// <summary>ID</summary>
	public string Id { get { return mSpData.Id; } }
	/// <summary>名前</summary>
	public string FarstName { get { return mSpData.FarstName; } }
	/// <summary>名前</summary>
	public string LastName { get { return mSpData.LastName; } }
	/// <summary>名前</summary>
	public string FarstName2 { get { return mSpData.FarstName2; } }
	/// <summary>名前</summary>
	public string LastName2 { get { return mSpData.LastName2; } }
	/// <summary>スキル名</summary>
	public string SpName { get { return mSpData.SpName; } }
	/// <summary>
	/// Second skill name, forwarded like SpName.
	/// </summary>
	public string SpName2 { get { return mSpData.SpName2; } }
	/// <summary>説明</summary>
	public string Info { get { return mSpData.Info; } }
	/// <summary>スキルの属性</summary>
	public ELEMENT_TYPE[] ElementType { get { return mSpData.ElementType;} }
	/// <summary>対象の仕方</summary>
	public TARGET_TYPE Target { get { return mSpData.Target; } }
	/// <summary>スペシャルの種類</summary>
	public SpecialEffectData[] SpecialEffectType { get { return mSpData.SpEffectData; } }
	/// <summary>習得Lv</summary>
	public uint Lv { get { return mSpData.Lv; } }
    /// <summary>最大Lv</summary>
    public uint MaxLv { get { return mSpData.MaxLv; } }
	/// <summary>モーションID</summary>
	public string MotionID { get { return mSpData.MotionID;} }
	/// <summary>エフェクトID</summary>
	public string EffectID{ get { return mSpData.EffectID;} }
	/// <summary>アイコンテクスチャ</summary>
	public string SpTexId{ get { return mSpData.SpTexId;} }

	#endregion

	#region 関数
	/// <summary>
	/// データセット
	/// </summary>
	/// <param name="data"> "Specia.txt"を指定</param>
	public void SetData(SpeciaData data)
	{
		this.mSpData = data;
	}
	/// <summary>
	/// 引数で指定したスペシャルエフェクトかどうか
	/// </summary>
	/// <returns> これで設定されているスペシャルか</returns>
	public bool GetIsSpEffeectType(params SPECIAL_EFFECT_TYPE[] type)
	{
		bool ret = false;
		// Gives true if any passed type equals the mSpEffectType of any entry in
		// SpecialEffectType; with no arguments it stays false.
		Array.ForEach(type, n => {
			// Once a match is found, the remaining types are still iterated but no longer
			// searched.
			if(!ret) {
				ret = SpecialEffectType.Exists( o => o.mSpEffectType == n );
			}
		}
		);

		return ret;
	}

	#endregion
}
