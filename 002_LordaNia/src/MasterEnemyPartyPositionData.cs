/*
 * Holds an ID with its enemy positions, plus a copy constructor.
 */
using UnityEngine;
using SydeRel;

/*
 * 敵配置マスターデータ
 */
public class MasterEnemyPartyPositionData
{
	public string mId;

    public Vector3[] mPosData;
	
	public MasterEnemyPartyPositionData()
	{
	}
	public MasterEnemyPartyPositionData(MasterEnemyPartyPositionData data) {
		mId = data.mId;

        mPosData = new Vector3[data.mPosData.Length];
        // Vector3 is a struct, so each element is copied by value and the new array is
        // independent. mPosData must not be null.
        mPosData.Length.Times(i => mPosData[i] = data.mPosData[i]);
	}
}
