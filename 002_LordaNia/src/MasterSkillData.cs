/*
 * Holds one skill's master data as read by LoadSkillData: text, type, target, jagged trigger and
 * trigger value arrays, effect IDs, elements and unit groups. The copy constructor rebuilds each
 * of the five arrays, so a copy's arrays can be changed without touching the source.
 */
using SydeRel;

//------------------------------------
//スキルデータ
//CMasterSkillData
//------------------------------------
public class MasterSkillData
{
	//IDは識別名
	public string			mId;		//その他、スキル	ブースト

	public string			mName;

	public string			mInfo;

	//SKILL_TYPE
	public SKILL_TYPE		mType;

	//TARGET_TYPE
	public TARGET_TYPE		mTarget;

	//--------------- 詳細 ----------------

	public SKILL_TRIGGER_TYPE[][]	mTrigger;			//発生条件
	/// <summary>
	/// Built with the same two-level split as mTrigger, one row per group; null when the first
	/// group is blank.
	/// </summary>
	public string[][]				mTriggerValue;

	public string[]			mEffectTypeId;			//効果ID

	public ELEMENT_TYPE[]	mElementType;			//属性
	public UNIT_GROUP_TYPE[]	mUnitGroupType;		//ユニットグループ

	//コンストラクタ
	public MasterSkillData()
	{

	}
	//クローン
	public MasterSkillData(MasterSkillData data)
	{
		mId = data.mId;

		mName = data.mName;

		mInfo = data.mInfo;

		mType = data.mType;
		mTarget = data.mTarget;

		// A null source array stays null. Otherwise each inner row is recreated with its source
		// row's length, so changing the copy's rows leaves the original alone.
		mTrigger = null;
		if( data.mTrigger != null ) {
			mTrigger = new SKILL_TRIGGER_TYPE[data.mTrigger.Length][];
			mTrigger.Length.Times( i => {
				mTrigger[i] = new SKILL_TRIGGER_TYPE[data.mTrigger[i].Length];
				mTrigger[i].Length.Times( j => {
					mTrigger[i][j] = data.mTrigger[i][j];
				});
			});
		}

		mTriggerValue = null;
		if( data.mTriggerValue != null ) {
			mTriggerValue = new string[data.mTriggerValue.Length][];
			mTriggerValue.Length.Times( i => {
				mTriggerValue[i] = new string[data.mTriggerValue[i].Length];
				mTriggerValue[i].Length.Times( j => {
					mTriggerValue[i][j] = data.mTriggerValue[i][j];
				});
			});
		}

		mEffectTypeId = null;
		if( data.mEffectTypeId != null ) {
			mEffectTypeId = new string[data.mEffectTypeId.Length];
			mEffectTypeId.Length.Times( i => {
				mEffectTypeId[i] = data.mEffectTypeId[i];
			});
		}

		mElementType = null;
		if( data.mElementType != null ) {
			mElementType = new ELEMENT_TYPE[data.mElementType.Length];
			mElementType.Length.Times( i => { 
				mElementType[i] = data.mElementType[i];
			});
		}

		mUnitGroupType = null;
		if( data.mUnitGroupType != null ) {
			mUnitGroupType = new UNIT_GROUP_TYPE[data.mUnitGroupType.Length];
			mUnitGroupType.Length.Times( i => { 
				mUnitGroupType[i] = data.mUnitGroupType[i];
			});
		}

	}
}
