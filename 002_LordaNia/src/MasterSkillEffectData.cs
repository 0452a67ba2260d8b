/*
 * Holds one skill effect as read by LoadSkillEffectData: the numeric value, turn and time, six raw
 * value strings, and mValues with the non-blank, non-zero ones in order.
 */
using System.Collections.Generic;

//------------------------------------
//スキル効果データ
//CMasterSkillEffectData
//------------------------------------
public class MasterSkillEffectData
{

	public string					mId;

	public SKILL_EFFECT_TYPE		mSkillEffectType;

	//--------------- 詳細 ----------------

	public float					mValue;
	public int						mTurn;
	public float					mTime;

	public string					mValue1;
	public string					mValue2;
	public string					mValue3;
	public string					mValue4;
	public string					mValue5;
	public string					mValue6;

	public List<string>				mValues;

	//コンストラクタ
	public MasterSkillEffectData()
	{
	
	}
	//クローン
	public MasterSkillEffectData(MasterSkillEffectData data)
	{
		mId = data.mId;

		mSkillEffectType = data.mSkillEffectType;

		mValue = data.mValue;
		mTurn = data.mTurn;
		mTime = data.mTime;

		mValue1 = data.mValue1;
		mValue2 = data.mValue2;
		mValue3 = data.mValue3;
		mValue4 = data.mValue4;
		mValue5 = data.mValue5;
		mValue6 = data.mValue6;

		// mValues gets its own list, so the copy's list can change apart from the source's; a null
		// source list throws.
		mValues = new List<string>(data.mValues.ToArray());
	}
}
