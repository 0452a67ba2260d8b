/*
 * Battle statistics that callers fill in as public fields, turned here into bonus points. The
 * object converts to and from JSON through CJSONDataManager. GetScore maps the counters to points
 * per SCORE_TYPE, GetScoreNum returns the raw figures behind each bonus in the same slots, and
 * GetTotalScore sums GetScore. Clear zeroes the counters and allocates the array GetScore writes
 * into; the constructor runs it.
 */
using System;
using SydeRel;

public class BattleScore 
{
	public uint clear_turn;			//クリアターン
	public uint total_atk_damage;	//総攻撃ダメージ量
	public uint total_damage;		// 総被ダメージ量
	public uint total_turn_atk_damage_max; // ターンあたりの攻撃ダメージ最大量の合計
	public uint turn_atk_damage_max;// ターン内単発ダメージ最大量
	public uint chain_max;			//チェインのマックス
	public uint combo_max;			//コンボのマックス
	public uint total_lacryma_point;//リンクのトータルポイント
	public uint heat_max;		//ヒートゲージマックス回数
	/// <summary>
	/// GetScore writes into and returns this same array, so a caller holding an earlier result sees
	/// it overwritten by the next call.
	/// </summary>
	private uint[] mScore;

	public BattleScore(){
		Clear();
	}
	public void Clear()
	{
		clear_turn 				= 	0;					//クリアターン
		total_atk_damage 		= 	0;					//攻撃ダメージ量
		total_damage 			= 	0;					// 被ダメージ量
		turn_atk_damage_max		=	0;					// ターン内単発ダメージ最大量
		total_turn_atk_damage_max =	0;					// ターンあたりの攻撃ダメージ最大量の合計
		chain_max 				= 	0;					//チェインのマックス
		combo_max 				= 	0;					//コンボのマックス
		total_lacryma_point 	= 	0;					//リンクのトータルポイント
		heat_max 				= 	0;					//ヒートゲージマックス回数
		// Length equals the SCORE_TYPE member count, seven, so each enum value cast to int is a
		// valid slot.
		mScore					= 	new uint[EnumUtils.GetLength<SCORE_TYPE>()];
	}
	/// <summary>
	/// Each member's int value is its slot in the arrays from GetScore and GetScoreNum, so order
	/// matters.
	/// </summary>
	public enum SCORE_TYPE{
		WIN_BOUNUS,
		DAMAGE_BOUNUS,
		ATTACK_BOUNUS,
		CHAIN_BOUNUS,
		COMBO_BOUNUS,
		LACRYMA_BOUNUS,
		HEAT_MAX_BOUNUS,
	}

	public  static BattleScore ParseJsonData(string data){
		return	CJSONDataManager.parseJSONData<BattleScore>(data);
	}
	public  string GetJsonData(){
			// JSON形式の文字列を取得
		return	 CJSONDataManager.toJSONData<BattleScore>(this);
	}

	// 各スコアを取得する
	public uint[] GetScore()
	{
		// Tiers are checked from fewest turns up; for example clear_turn 12 fails the 10 test and
		// passes the 15 test, giving 10000, and 0 turns also gets 20000.
		if( clear_turn <= 5 )
		{
			mScore[(int)SCORE_TYPE.WIN_BOUNUS] = 20000;
		}
		else if( clear_turn <= 10 )
		{
			mScore[(int)SCORE_TYPE.WIN_BOUNUS] = 15000;
		}
		else if( clear_turn <= 15 )
		{
			mScore[(int)SCORE_TYPE.WIN_BOUNUS] = 10000;
		}
		else if( clear_turn <= 25 )
		{
			mScore[(int)SCORE_TYPE.WIN_BOUNUS] = 7500;
		}
		else
		{
			mScore[(int)SCORE_TYPE.WIN_BOUNUS] = 5000;
		}

		// Damage taken is subtracted from damage dealt and floored at zero; for example 5000 dealt
		// and 1200 taken gives 3800, and the bonus is 380.
		int total = FTBSUtility.Clamp( (int)total_atk_damage - (int)total_damage, 0, Int32.MaxValue );
		if( total <= 0 )
		{
			mScore[(int)SCORE_TYPE.DAMAGE_BOUNUS] = 0u;
		}
		else
		{
			mScore[(int)SCORE_TYPE.DAMAGE_BOUNUS] = (uint)total / 10;
		}

		// Remaining bonuses are straight multiples; for example chain_max 12 gives 12000 and
		// combo_max 8 gives 4000.
		mScore[(int)SCORE_TYPE.ATTACK_BOUNUS]   = total_turn_atk_damage_max * 10;
		mScore[(int)SCORE_TYPE.CHAIN_BOUNUS] 	= chain_max * 1000;
		mScore[(int)SCORE_TYPE.COMBO_BOUNUS] 	= combo_max * 500;
		mScore[(int)SCORE_TYPE.LACRYMA_BOUNUS]  = total_lacryma_point * 10;
		mScore[(int)SCORE_TYPE.HEAT_MAX_BOUNUS] = heat_max * 500;

		return mScore;

	}
	// 各スコアの数字を取得する
	public uint[] GetScoreNum()
	{
		uint[] res =  new uint[EnumUtils.GetLength<SCORE_TYPE>()];
		{
			// This slot holds the turn count itself, not points.
			res[(int)SCORE_TYPE.WIN_BOUNUS]   	 	 = clear_turn;
			// Same floored difference as GetScore, left undivided.
			int total = FTBSUtility.Clamp( (int)total_atk_damage - (int)total_damage, 0, Int32.MaxValue );
			if( total <= 0 )
			{
				res[(int)SCORE_TYPE.DAMAGE_BOUNUS] = 0u;
			}
			else
			{
				res[(int)SCORE_TYPE.DAMAGE_BOUNUS] = (uint)total;
			}
			res[(int)SCORE_TYPE.ATTACK_BOUNUS]       = total_turn_atk_damage_max;
			res[(int)SCORE_TYPE.CHAIN_BOUNUS] 		 = chain_max;
			res[(int)SCORE_TYPE.COMBO_BOUNUS] 		 = combo_max;
			res[(int)SCORE_TYPE.LACRYMA_BOUNUS]  	 = total_lacryma_point;
			res[(int)SCORE_TYPE.HEAT_MAX_BOUNUS] 	 = heat_max;
		}
			
		return res;
	}
	// 総合スコアを取得
	public uint GetTotalScore()
	{
		uint total = 0;
		uint[] scores = GetScore();
		// Adds every slot of the freshly computed score array.
		scores.ForEach( n => total += n);
		return total;
	}

}
