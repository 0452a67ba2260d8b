/*
 * Pairs an entry ID with a unit ID, and the copy constructor copies both values.
 */
using UnityEngine;
using SydeRel;

//	マスター初期ユニットデータ
public class MasterUnitInitinalData {
	public			uint			mId;								//	ID
	public			uint			mUnitId;

	public MasterUnitInitinalData() {}
	//	コピーコンストラクタ
	public MasterUnitInitinalData(MasterUnitInitinalData data) 
	{
		mId = data.mId;
		mUnitId = data.mUnitId;
	}
}
