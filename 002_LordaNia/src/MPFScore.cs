/*
 * Holds battle statistics that round-trip through JSON and turns them into per-type scores, of
 * which SCORE_TYPE defines one, the damage bonus. Clear resets every statistic and reallocates the
 * score array.
 */
using UnityEngine;
using SydeRel;

// スコアのみ
public class MPFScore
{
	public enum SCORE_TYPE
	{
		DAMAGE_BOUNUS,				// ダメージボーナス
	}

	public uint total_atk_damage;
	public uint total_damage;
	public uint total_turn_atk_damage_max;
	public uint turn_atk_damage_max;
	public uint chain_max;
	public uint combo_max;
	public uint total_lacryma_point;
	public uint heat_max;
	/// <summary>
	/// Sized by the number of SCORE_TYPE values; GetScore refills and returns it.
	/// </summary>
	private uint[] mScore = null;


	public MPFScore()
	{
		Clear();
	}
	
	public void Clear()
	{
		total_atk_damage = 0;
		total_damage = 0;
		turn_atk_damage_max = 0;
		total_turn_atk_damage_max = 0;
		chain_max = 0;
		combo_max = 0;
		total_lacryma_point = 0;
		heat_max = 0;

		mScore = new uint[EnumUtils.GetLength<SCORE_TYPE>()];
	}
	
	// 解析
	public static MPFScore ParseJsonData(string data)
	{
		return CJSONDataManager.parseJSONData<MPFScore>(data);
	}
	
	public string GetJsonData()
	{
		return CJSONDataManager.toJSONData<MPFScore>(this);
	}
	

	// スコアを計算して返す
	public uint[] GetScore()
	{
		// ダメージ
		int damageScore = ( int )( total_atk_damage - total_damage );
		// Damage dealt minus damage taken, clamped at zero; GetScore stores a tenth of it, so 1234
		// dealt and 200 taken give 1034 and a score of 103.
		damageScore = FTBSUtility.Clamp<int>( damageScore, 0, int.MaxValue );
		if ( damageScore <= 0 )
		{
			mScore[ 0 ] = 0;
		}
		else
		{
			mScore[ 0 ] = ( uint )damageScore / 10;
		}
		
		// Returns the shared array, so a later call overwrites values an earlier caller still
		// holds.
		return mScore;
	}
	
	// スコアの値
	public uint[] GetScoreNum()
	{
		// Same difference as GetScore, but undivided and in a fresh array.
		uint[] score_num = new uint[ EnumUtils.GetLength<SCORE_TYPE>() ];
		
		// ダメージ
		int damageScore = ( int )( total_atk_damage - total_damage );
		damageScore = FTBSUtility.Clamp<int>( damageScore, 0, int.MaxValue );
		if ( damageScore <= 0 )
		{
			score_num[ 0 ] = 0;
		}
		else
		{
			score_num[ 0 ] = ( uint )damageScore;
		}
		
		return score_num;
	}
	

	public uint GetTotalScore() {
		uint total = 0;
		uint[] ss = GetScore();

		// Sums the entries from GetScore, which also refreshes mScore.
		ss.ForEach( (n) => total += n );

		return total;
	}

}
