/*
 * Holds HP and attack multipliers per level under a string ID. Copying builds a new dictionary,
 * but its values are the same MasterUnitGrowth objects, so editing a multiplier through the copy
 * also changes the source.
 */
using UnityEngine;
using SydeRel;
using System.Collections.Generic;

//	マスターユニット育成データ
public class MasterUnitGrowth {
	public			float			mHpMag;								//	HP倍率

	public			float			mAtkMag;							//	攻撃力倍率
	
	public MasterUnitGrowth() {}
}

//	マスターユニット育成データ
public class MasterUnitGrowthData {
	public			string							mId;					//	ID
	public			Dictionary<uint, MasterUnitGrowth>	mGrowthData;

	public MasterUnitGrowthData() {}
	
	//	コピーコンストラクタ
	public MasterUnitGrowthData(MasterUnitGrowthData data) 
	{
		mId = data.mId;

		mGrowthData = new Dictionary<uint, MasterUnitGrowth>(data.mGrowthData);
	}
}
