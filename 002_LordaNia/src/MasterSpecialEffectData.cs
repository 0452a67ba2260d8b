/*
 * Holds one special effect as read by LoadSpecialEffectData: its type, six raw value strings and
 * the filtered mValues list.
 */
using System.Collections.Generic;

//------------------------------------
//必殺特技効果データ
//CMasterSpecialEffectData
//------------------------------------
public class MasterSpecialEffectData
{
	public string				mId;
	
	public SPECIAL_EFFECT_TYPE	mSpEffectType;

	//--------------- 詳細 ----------------

	public string				mValue;
	public string				mValue2;
	public string				mValue3;
	public string				mValue4;
	public string				mValue5;
	public string				mValue6;

	public float				mDispValue;

	public List<string>			mValues;

	//コンストラクタ
	public MasterSpecialEffectData()
	{
	
	}
	//クローン
	public MasterSpecialEffectData(MasterSpecialEffectData data)
	{
		mId = data.mId;

		mSpEffectType = data.mSpEffectType;

		mValue = data.mValue;
		mValue2 = data.mValue2;
		mValue3 = data.mValue3;
		mValue4 = data.mValue4;
		mValue5 = data.mValue5;
		mValue6 = data.mValue6;

		// Not copied: a clone starts at 0 whatever the source holds.
		mDispValue = 0;

		// mValues gets its own list, and a null source list throws.
		mValues = new List<string>(data.mValues.ToArray());
	}
}
