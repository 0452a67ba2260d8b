/*
 * Records one lacryma entry: its type, points, chain count and the heat-max flag passed in. DUST
 * entries always store zero points and a zero chain, whatever values are given.
 */
using UnityEngine;

public class LacrymaHistory {
	
	public LACRYMA_TYPE mType;
	public int mPointNum;
	public int mChainNum;
	public bool mIsHeatMaxDel;
	
	public LacrymaHistory()
	{
	}
	
	/// <summary>
	/// データ登録
	/// </summary>
	/// <param name="type">Type.</param>
	/// <param name="pointNum">Point number.</param>
	/// <param name="chainNum">Chain number.</param>
	public void SetLacrymaHistory(LACRYMA_TYPE type, int pointNum, int chainNum, bool heatMax)
	{
		mType = type;
		if (mType == LACRYMA_TYPE.DUST)
		{
			mPointNum = 0;
			mChainNum = 0;
		}
		else
		{
			mPointNum = pointNum;
			mChainNum = chainNum;
		}
		mIsHeatMaxDel = heatMax;
	}
}
