/*
 * Battle tuning values held in a singleton. Each public field starts with a built-in default, and
 * SetData overwrites them from a LoadBattleSettingData table, looking each one up by the name of
 * the matching DEFINE_KEY member. Reset destroys any previously loaded table first, so SetData can
 * be called again to reload. The heal share and the two type-advantage multipliers are divided by
 * 100 after loading, so the table stores them as percentages.
 */
using SydeRel;
using UnityEngine;

public class BattleSetting : SingletonTemplate<BattleSetting> {

	//定数定義
	public float ACTION_TIME 		= 20.0f;			//アクション時間
	public int SUN_LACRYMA_RATE		= 40;				//太陽のドロップ率
	public int MOON_LACRYMA_RATE	= 40;				//月のドロップ率
	public int EARTH_LACRYMA_RATE	= 40;				//大地のドロップ率
	public int STAR_LACRYMA_RATE	= 40;				//星のドロップ率
	public int HEAL_LACRYMA_RATE	= 20;				//回復のドロップ率
	
	/// <summary>
	/// The three size rates default to 50, 30 and 20, which add up to 100.
	/// </summary>
	public int SMALL_LACRYMA_RATE	= 50;				//小リンクのドロップ率
	public int MIDDLE_LACRYMA_RATE	= 30;				//中リンクのドロップ率
	public int LARGE_LACRYMA_RATE	= 20;				//大リンクのドロップ率
	public int LINK_BREAK_MIN		= 3;				//リンクが壊れた時の最小値
	/// <summary>
	/// No initialiser, so this stays 0 until SetData loads it.
	/// </summary>
	public float TOUCH_COLL_MARGIN;						//リンクの位置検知マージン
	public float NEAR_MARGIN 		= 50.0f;			//接触したリンクを検知する為のマージン範囲

	public float ADD_HEAT_MAX_ACT_TIME	= 10.0f;		//消えるまでの時間
	public float HEAT_GAGE_MAX		 	= 3000.0f;		//ヒートゲージのMAX
	public float HEAT_GAGE_DEC_SEC		= 15.0f;		//ゲージ現象時間
	public float HEAT_GAUGE_ADD		 	= 15.0f;		//チェイン毎のゲージ増加量
	/// <summary>
	/// The default 0.02 is already a fraction, while a loaded value is divided by 100, so the table
	/// holds 2 for this same 0.02.
	/// </summary>
	public float HEAL_NUM			  	= 0.02f;		//総攻撃量に対する回復となる割合　ダメージは75%
	public float HEAL_MAG			  	= 1.05f;		//回復アイテムの効果倍率
	public int LACRYMA_NUM_MAX		 	= 40;			//リンクの最大数
	public float ATK_CHAIN_MAG		 	= 0.05f;		//攻撃のチェインの攻撃力上昇量
	public float HEAT_ATK_CHAIN_MAG	 	= 0.017f;		//HEATゲージ時のチェイン攻撃上昇量

	/// <summary>
	/// Defaults are fractions; loaded values are divided by 100, so a table entry of 75 yields 0.75
	/// and 125 yields 1.25.
	/// </summary>
	public float DISADVANTAGE_VALUE	 	= 0.75f;		//不利な場合のダメージ倍率
	public float ADVANTAGE_VALUE	 	= 1.25f;		//有利な場合のダメージ倍率

	public int LACRYMA_HEAT_COMBO1	 	= 30;			//コンボでリンクが変化する数1
	public int LACRYMA_HEAT_COMBO2	 	= 10;			//コンボでリンクが変化する数2
	public int LACRYMA_HEAT_COMBO3	 	= 1;			//コンボでリンクが変化する数3

	public int LACRYMA_HEAT_PEACE1	 	= 3;			//ピースの時リンクが変化する数1
	public int LACRYMA_HEAT_PEACE2	 	= 2;			//ピースの時リンクが変化する数2
	public int LACRYMA_HEAT_PEACE3	 	= 1;			//ピースの時リンクが変化する数3

	public float COMBO_TIME1 		 	= 2.5f;			//コンボ表示時間1
	public float COMBO_TIME2 		 	= 3.5f;			//コンボ表示時間2
	public float COMBO_TIME3	 	 	= 4.0f;			//コンボ表示時間3

	public float SP_HP_REF_RATE_LIMIT 	= 10000f;		//SPの最大ヒットHP制限 10000以上はN%
	public float SP_GAUGE_MAG 			= 0.8f;			//SP溜まるの量

	//定義データ
	enum DEFINE_KEY{
		/// <summary>
		/// Member names serve as lookup keys through ToString, so each must match its table key
		/// exactly; renaming one breaks that setting's lookup, while reordering members changes
		/// nothing.
		/// </summary>
		ACTION_TIME					,
		SUN_LACRYMA_RATE			,
		MOON_LACRYMA_RATE			,
		EARTH_LACRYMA_RATE			,
		STAR_LACRYMA_RATE			,
		HEAL_LACRYMA_RATE			,
		SMALL_LACRYMA_RATE			,
		MIDDLE_LACRYMA_RATE			,
		LARGE_LACRYMA_RATE			,
		LINK_BREAK_MIN				,
		NEAR_MARGIN					,
		ADD_HEAT_MAX_ACT_TIME		,
		HEAT_GAGE_MAX				,
		HEAT_GAGE_DEC_SEC			,
		HEAT_GAUGE_ADD				,
		HEAL_NUM					,
		HEAL_MAG					,
		LACRYMA_NUM_MAX				,
		ATK_CHAIN_MAG				,
		HEAT_ATK_CHAIN_MAG			,
		DISADVANTAGE_VALUE			,
		ADVANTAGE_VALUE				,
		LACRYMA_HEAT_COMBO1			,
		LACRYMA_HEAT_COMBO2			,
		LACRYMA_HEAT_COMBO3			,
		LACRYMA_HEAT_PEACE1			,
		LACRYMA_HEAT_PEACE2			,
		LACRYMA_HEAT_PEACE3			,
		COMBO_TIME1					,
		COMBO_TIME2					,
		COMBO_TIME3					,
		TOUCH_COLL_MARGIN			,
		SP_HP_REF_RATE_LIMIT		,
		SP_GAUGE_MAG				,
	}

	//定義を読み込んだもの
	LoadBattleSettingData mDataList;

	//コンストラクタ
	public BattleSetting()
	{
		// Construction only resets, so the fields keep their built-in defaults until SetData runs.
		Init();
	}
	//初期化
	private void Init(){
		Reset();
	}
	//リセット
	private void Reset()
	{

		// Skips when nothing has been loaded yet, as on construction.
		if( mDataList != null)
		{
			// The old table is destroyed and the reference cleared before any new load replaces
			// it.
			mDataList.Destroy();
			mDataList = null;
		}	
	}
	//定義データ設定
	public void SetData(){

		// Reloading starts from a clean state by releasing the previous table first.
		Reset();

		// Init runs before LoadData; the table is then read key by key below.
		mDataList = new LoadBattleSettingData();
		mDataList.Init();
		mDataList.LoadData();

		// Each assignment is unconditional, so the built-in default is always replaced by whatever
		// the converter returns for that key.
		ACTION_TIME 			= mDataList.GetValue( DEFINE_KEY.ACTION_TIME.ToString() ).ToFloatOrDefault();
		SUN_LACRYMA_RATE 		= mDataList.GetValue( DEFINE_KEY.SUN_LACRYMA_RATE.ToString() ).ToIntOrDefault();
		MOON_LACRYMA_RATE 		= mDataList.GetValue( DEFINE_KEY.MOON_LACRYMA_RATE.ToString() ).ToIntOrDefault();
		EARTH_LACRYMA_RATE  	= mDataList.GetValue( DEFINE_KEY.EARTH_LACRYMA_RATE.ToString() ).ToIntOrDefault();
		STAR_LACRYMA_RATE 		= mDataList.GetValue( DEFINE_KEY.STAR_LACRYMA_RATE.ToString() ).ToIntOrDefault();
		HEAL_LACRYMA_RATE 		= mDataList.GetValue( DEFINE_KEY.HEAL_LACRYMA_RATE.ToString() ).ToIntOrDefault();
		SMALL_LACRYMA_RATE 		= mDataList.GetValue( DEFINE_KEY.SMALL_LACRYMA_RATE.ToString() ).ToIntOrDefault();
		MIDDLE_LACRYMA_RATE 	= mDataList.GetValue( DEFINE_KEY.MIDDLE_LACRYMA_RATE.ToString() ).ToIntOrDefault();
		LARGE_LACRYMA_RATE 		= mDataList.GetValue( DEFINE_KEY.LARGE_LACRYMA_RATE.ToString() ).ToIntOrDefault();
		LINK_BREAK_MIN 			= mDataList.GetValue( DEFINE_KEY.LINK_BREAK_MIN.ToString() ).ToIntOrDefault();
		NEAR_MARGIN 			= mDataList.GetValue( DEFINE_KEY.NEAR_MARGIN.ToString() ).ToFloatOrDefault();
		ADD_HEAT_MAX_ACT_TIME 	= mDataList.GetValue( DEFINE_KEY.ADD_HEAT_MAX_ACT_TIME.ToString() ).ToFloatOrDefault();
		HEAT_GAGE_MAX 			= mDataList.GetValue( DEFINE_KEY.HEAT_GAGE_MAX.ToString() ).ToFloatOrDefault();
		HEAT_GAGE_DEC_SEC 		= mDataList.GetValue( DEFINE_KEY.HEAT_GAGE_DEC_SEC.ToString() ).ToFloatOrDefault();
		HEAT_GAUGE_ADD 			= mDataList.GetValue( DEFINE_KEY.HEAT_GAUGE_ADD.ToString() ).ToFloatOrDefault();
		HEAL_NUM 				= mDataList.GetValue( DEFINE_KEY.HEAL_NUM.ToString() ).ToFloatOrDefault();
		// Converts the stored percentage to a fraction; for example 2 becomes 0.02.
		HEAL_NUM /= 100;
		HEAL_MAG 				= mDataList.GetValue( DEFINE_KEY.HEAL_MAG.ToString() ).ToFloatOrDefault();
		LACRYMA_NUM_MAX 		= mDataList.GetValue( DEFINE_KEY.LACRYMA_NUM_MAX.ToString() ).ToIntOrDefault();
		ATK_CHAIN_MAG 			= mDataList.GetValue( DEFINE_KEY.ATK_CHAIN_MAG.ToString() ).ToFloatOrDefault();
		HEAT_ATK_CHAIN_MAG 		= mDataList.GetValue( DEFINE_KEY.HEAT_ATK_CHAIN_MAG.ToString() ).ToFloatOrDefault();
		DISADVANTAGE_VALUE  	= mDataList.GetValue( DEFINE_KEY.DISADVANTAGE_VALUE.ToString() ).ToFloatOrDefault();
		// Same percentage conversion as the heal share; for example 75 becomes 0.75.
		DISADVANTAGE_VALUE	   /= 100;
		ADVANTAGE_VALUE 		= mDataList.GetValue( DEFINE_KEY.ADVANTAGE_VALUE.ToString() ).ToFloatOrDefault();
		// For example 125 becomes 1.25.
		ADVANTAGE_VALUE		   /= 100;
		LACRYMA_HEAT_COMBO1 	= mDataList.GetValue( DEFINE_KEY.LACRYMA_HEAT_COMBO1.ToString() ).ToIntOrDefault();
		LACRYMA_HEAT_COMBO2 	= mDataList.GetValue( DEFINE_KEY.LACRYMA_HEAT_COMBO2.ToString() ).ToIntOrDefault();
		LACRYMA_HEAT_COMBO3 	= mDataList.GetValue( DEFINE_KEY.LACRYMA_HEAT_COMBO3.ToString() ).ToIntOrDefault();
		LACRYMA_HEAT_PEACE1 	= mDataList.GetValue( DEFINE_KEY.LACRYMA_HEAT_PEACE1.ToString() ).ToIntOrDefault();
		LACRYMA_HEAT_PEACE2 	= mDataList.GetValue( DEFINE_KEY.LACRYMA_HEAT_PEACE2.ToString() ).ToIntOrDefault();
		LACRYMA_HEAT_PEACE3 	= mDataList.GetValue( DEFINE_KEY.LACRYMA_HEAT_PEACE3.ToString() ).ToIntOrDefault();
		COMBO_TIME1 			= mDataList.GetValue( DEFINE_KEY.COMBO_TIME1.ToString() ).ToFloatOrDefault();
		COMBO_TIME2 			= mDataList.GetValue( DEFINE_KEY.COMBO_TIME2.ToString() ).ToFloatOrDefault();
		COMBO_TIME3 			= mDataList.GetValue( DEFINE_KEY.COMBO_TIME3.ToString() ).ToFloatOrDefault();
		// Read in enum order, after the combo times, even though the field is declared near the
		// top.
		TOUCH_COLL_MARGIN   	= mDataList.GetValue( DEFINE_KEY.TOUCH_COLL_MARGIN.ToString() ).ToFloatOrDefault();
		SP_HP_REF_RATE_LIMIT	= mDataList.GetValue( DEFINE_KEY.SP_HP_REF_RATE_LIMIT.ToString() ).ToFloatOrDefault();
		// SP_GAUGE_MAG is stored as read, with no division by 100.
		SP_GAUGE_MAG			= mDataList.GetValue( DEFINE_KEY.SP_GAUGE_MAG.ToString() ).ToFloatOrDefault();

	}
}
