/*
 * Holds four magic cost multipliers under an ID, already divided by 10000 when loaded. The copy
 * constructor assigns the same MasterUnitMagicCostRate object, so the copy and the source share
 * one set of rates.
 */
using UnityEngine;
using SydeRel;

//	マスターユニット魔法発動倍率データ
public class MasterUnitMagicCostRate {
	public			float			mMagicCostRate1;								//	倍率1
	public			float			mMagicCostRate2;								//	倍率2
	public			float			mMagicCostRate3;								//	倍率3
	public			float			mMagicCostRate4;								//	倍率4

	public MasterUnitMagicCostRate() {}
}

public class MasterUnitMagicCostRateData {
 	public			uint							mId;								//	ID
	public			MasterUnitMagicCostRate			mMagicCostRateData;

	public MasterUnitMagicCostRateData() {}
	//	コピーコンストラクタ
	public MasterUnitMagicCostRateData(MasterUnitMagicCostRateData data) 
	{
		mId = data.mId;
		mMagicCostRateData = data.mMagicCostRateData;
	}
}
