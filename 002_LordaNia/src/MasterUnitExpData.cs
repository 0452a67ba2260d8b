/*
 * Maps levels to experience values under one ID. The copy constructor builds a new dictionary with
 * the same entries, so adding levels to the copy leaves the source unchanged.
 */
using UnityEngine;
using SydeRel;
using System.Collections.Generic;

//	マスターユニット経験値データ
public class MasterUnitExpData {
	public			uint							mId;	//	ID
	public			Dictionary<uint, double>		mUnitExpData;

	public MasterUnitExpData() {}
	
	//	コピーコンストラクタ
	public MasterUnitExpData(MasterUnitExpData data) 
	{
		mId = data.mId;
		
		mUnitExpData = new Dictionary<uint, double>(data.mUnitExpData);
	}
}
