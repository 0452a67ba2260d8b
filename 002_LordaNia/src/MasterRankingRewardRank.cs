/*
 * Holds one ranking reward ID with its list of ranges, each pairing low and high bounds with an
 * item set ID; LoadRankingRewardRank builds these.
 */
using System.Collections.Generic;

//------------------------------------
//ランキング報酬ランク追加
//CMasterRankingRewardRank
//------------------------------------
public class MasterRankingRewardRank
{
	//ラベル
	public uint mId;
	public List<RankingRewardRank> mData;

	//コンストラクタ
	public MasterRankingRewardRank()
	{
		
	}

	//クローン
	public MasterRankingRewardRank (MasterRankingRewardRank data)
	{
		this.mId = data.mId;
		// New list, but the same RankingRewardRank objects.
		this.mData = new List<RankingRewardRank>(data.mData.ToArray());
	}

	public class RankingRewardRank
	{
		public uint mLow;	//範囲ratio以上
		public uint mHigh;	//範囲ratio以下
		public uint mItemSetId;

		public RankingRewardRank()
		{
			
		}

	}
}
