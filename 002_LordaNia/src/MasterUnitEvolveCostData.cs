/*
 * Holds the evolve money cost for one rarity, with a copy constructor that copies both fields.
 */
using UnityEngine;
using SydeRel;

//	マスターユニット進化経費データ
public class MasterUnitEvolveCostData {
	public			uint			mRare;							//	レア
	public			int				mMoney;							//	金

	public MasterUnitEvolveCostData() {}
	//	コピーコンストラクタ
	public MasterUnitEvolveCostData(MasterUnitEvolveCostData data) 
	{
		mRare = data.mRare;
		mMoney = data.mMoney;
	}
}
