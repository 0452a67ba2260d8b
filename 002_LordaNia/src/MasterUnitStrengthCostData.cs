/*
 * Holds the money cost for one unit level, with a copy constructor that copies both fields.
 */
using UnityEngine;
using SydeRel;

//	マスターユニット強化経費データ
public class MasterUnitStrengthCostData {
	public			uint			mLv;							//	LV
	public			int				mMoney;							//	金

	public MasterUnitStrengthCostData() {}
	//	コピーコンストラクタ
	public MasterUnitStrengthCostData(MasterUnitStrengthCostData data) 
	{
		mLv = data.mLv;
		mMoney = data.mMoney;
	}
}
