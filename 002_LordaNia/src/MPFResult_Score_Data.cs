using UnityEngine;
using SydeRel;

// スコア用リザルト画面データ
public class MPFResult_Score_Data
{
	/// <summary>
	/// Ranks are unsigned, so there is no negative value to mark a missing rank.
	/// </summary>
	public uint mOtherRank;		// 他者ランク
	public uint mMyRank;		// 自己ランク
	public uint mHiScore;		// ハイスコア
	public uint mScore;			// 今回スコア
	public MPFResult_Score_UnitData[] mUnitData;	// ユニットデータ
};

// スコア用リザルトに表示するユニットデータ
public class MPFResult_Score_UnitData
{
	public UnitData mData;		// ユニットデータ
	/// <summary>
	/// One entry per unit that is shown, paired with its own attack value.
	/// </summary>
	public uint mAtkPt;			// 攻撃力
};
