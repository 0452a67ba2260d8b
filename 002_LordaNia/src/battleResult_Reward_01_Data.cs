/*
 * Plain data holders for battle rewards: jewels and experience gained, plus each unit's data and
 * its experience before the battle.
 */
using UnityEngine;
using System;

public class BattleResult_Reward_01_Data : System.Object
{
	public uint mGetJewel		= 0;
	public double mBeforeExp		= 0;
	public double mGetUserExp	= 0;
	public double mGetUnitExp	= 0;
	public BattleResult_Reward_01_UnitData[] mUnitData;
}
public class BattleResult_Reward_01_UnitData : System.Object
{
	public UnitData mData;
	public double mBeforeExp;
}
