/*
 * Animates one pooled particle that bursts out from a point and then either falls off screen or
 * homes in on a target. On arrival it credits the heat gauge or a unit's special gauge, or
 * refreshes the heal display. Init arms a piece and picks its target, Update moves it once per
 * frame by its TYPE, and UnInit hands it back to LacrymaManager and parks it off screen. Each
 * frame the burst speed decays by EXP_SPD_K; falling pieces then gain gravity, while homing pieces
 * switch to closing 30% of the remaining gap. Battle pause events freeze movement.
 */
using UnityEngine;
using SydeRel;

public class LacrymaPiece : MonoBehaviour {
	public enum TYPE{
		// 落下系
		FALL,
		// ゲージ増加
		HEAT_GAUGE,
		// ユニットへのアイコン生成
		UNIT_ICON,
		// 体力ゲージ増加
		HP_GAUGE,
		
		/// <summary>
		/// SIZEOF comes last, so its value, 4, equals the number of behaviours before it.
		/// </summary>
		SIZEOF
	};
	// ピースの最大数
	public const int PIECE_NUM_MAX = 150;

	// 落下系
	public const float EXP_SPD_INIT = 60.0f;
	/// <summary>
	/// Burst speed after n updates is 60 × 0.885^n: it reaches 9.6 at n = 15, passing
	/// EXP_SPD_DOWN_GRAVITY, and 7.5 at n = 17, passing EXP_SPD_DOWN_TGT.
	/// </summary>
	public const float EXP_SPD_K = 0.885f;
	public const float GRAVITY_SPD = 3.5f;
	public const float EXP_SPD_DOWN_GRAVITY = 10.0f;
	public const float EXP_SPD_DOWN_TGT = 8.0f;
	/// <summary>
	/// Homing closes 30% of the remaining gap each frame, so the steps shrink geometrically.
	/// </summary>
	public const float TGT_SPD_RATE = 0.30f;
	public const float DESTROY_LEN = 5.0f;
	/// <summary>
	/// Compared against the squared step to avoid a square root: a piece ends once a step is 5
	/// units or less, which at 30% means it is within about 16.7 units of the target.
	/// </summary>
	public const float DESTROY_LEN_SQR = DESTROY_LEN * DESTROY_LEN;
	public const float DESTROY_Y = -500.0f;
	
	// ゲージへのタイプ系

	// ゲージ座標(置いた位置に切り替え)
	public const float HEAT_GAUGE_X = -107f;
	public const float HEAT_GAUGE_Y = -456f;
	
	// ピース毎のインデックス
	public int Idx{ get; set;}

	// タイプ
	private TYPE mType;
	
	// 現在の位置
	private Vector3 mPosNow;
	
	// 噴き出し速度
	private Vector3 mExpVec;
	private float mExpSpd;
	
	// 重力
	private Vector3 mGravityVec;
	private float mGravitySpd;
	
	// 到達先位置
	private Vector3 mPosTgt;

	// ヒートゲージに加算するか
	private bool mIsHeatAdd;

	// スプライト
	private UISprite mPieceSp;
	public UISprite PieceSp{get{return mPieceSp;}}

	private LACRYMA_TYPE mLacType;

	private float mAddValu;
	
	private CharaUI mUnitUI;
	
	// 最後のピースか
	private bool mIsLastPiece;

	// 終了したか
	private bool mIsEnd;
	public bool IsEnd{get{return mIsEnd;}}
	
	private bool mIsPause;
	
	
	/// <summary>
	/// Off-screen parking spot used by UnInit.
	/// </summary>
	private Vector3 mInitPos = new Vector3(2000.0f, 2000.0f, 0.0f);


	// 初期化
	void Awake () {
		
		// Awake hides the piece and marks it ended, so it stays idle until Init arms it.
		mPieceSp = GetComponent<UISprite>();

		gameObject.SetActive(false);
	
		mIsEnd = true;
	}

	// 初期化
	// pos : 現在位置
	// vec : 噴き出す方向
	// unitui : キャラUIか
	// type : タイプ
	// lac_type : 挙動
	// depth : 深さ
	// is_heat_add : ヒートゲージに加算か
	public void Init(Vector3 pos, Vector3 vec, CharaUI unitui, 
	                 TYPE type, LACRYMA_TYPE lac_type,
	                 int depth, bool is_heat_add, bool is_last_piece, float addValue = 0.0f){
		gameObject.SetActive(true);
		
		mLacType = lac_type;

		mIsHeatAdd = is_heat_add;

		if(mPieceSp.depth != depth)
		{
			mPieceSp.depth = depth;
		}
	
		// 現在位置
		mPosNow = pos;
		transform.localPosition = mPosNow;
		
		// 噴き出し
		mExpVec = vec;
		mExpSpd = EXP_SPD_INIT;
		
		// 重力
		mGravityVec = new Vector3(0.0f, -1.0f, 0.0f);
		// Gravity starts at zero and only builds up in the fall behaviour once the burst speed has
		// dropped.
		mGravitySpd = 0.0f;

		mAddValu = addValue;
		
		// 目標位置はゲージ固定
		mPosTgt = new Vector3(HEAT_GAUGE_X, HEAT_GAUGE_Y, 0.0f);
		
		// Target precedence: the heat gauge by default, replaced by the unit UI's position shifted
		// by the character-status parent's offset, then, for HP_GAUGE with HEAL, by the HP gauge
		// position, since the switch runs last.
		if ( null != unitui ) {
			Vector3 tgtPos = unitui.gameObject.transform.localPosition;

			tgtPos += BattleSceneManager.Instance.CahraStatesParent.transform.localPosition;

			mPosTgt = tgtPos;

			mUnitUI = unitui;
		}
		
		switch(type){
		case TYPE.HP_GAUGE:

			if( LACRYMA_TYPE.HEAL == lac_type )
		   	{
				mPosTgt = BattleSceneManager.Instance.BtlPlayerData.GetHpGauge().gameObject.transform.localPosition;
			}

			break;

		}
		
		// 挙動
		mType = type;
		
		// 最後のピースか
		mIsLastPiece = is_last_piece;
		
		// 一時停止停止中かどうか
		mIsPause = false;
		
		// 動作開始
		mIsEnd = false;

		// Cleared on each arm; while true, every behaviour ends the piece on its next update
		// whatever its position.
		isNotDisp = false;
	}


	// 終了
	public void UnInit(){
		// mIsEnd is set first so Update stops driving the piece.
		mIsEnd = true;
		LacrymaManager lacManager = LacrymaManager.Instance;
		lacManager.SetEmptyLacrymaPiece( this );
		// mPosNow is reset too, because Update writes mPosNow to the transform after the behaviour
		// returns, which would otherwise undo the parking on the frame the piece ends.
		mPosNow = mInitPos;
		gameObject.SetLocalPosition(mInitPos);
		
		gameObject.SetActive(false);
	}

	bool isNotDisp = true;

	// 更新
	void Update(){
		
		// Paused or ended pieces keep their last position.
		if(mIsPause || mIsEnd){ 
			return;
		}
		
		// 挙動別
		switch(mType){
		case TYPE.FALL: 
			Update_FallPiece();		
			break;
		case TYPE.HEAT_GAUGE: 
			Update_HeatGauge(); 
			break;
			
		case TYPE.UNIT_ICON: 
			Update_UnitIcon(); 
			break;
			
		case TYPE.HP_GAUGE:
			Update_HpGauge(); 
			break;

		}
		
		// 座標反映
		transform.localPosition = mPosNow;
	}
	
	// 更新_落下
	private void Update_FallPiece(){
		
		// 噴水
		Vector3 vec = mExpVec * mExpSpd;
		mExpSpd *= EXP_SPD_K;
		
		// 重力
		Vector3 gravity = mGravityVec * mGravitySpd;
		// Gravity starts only once burst speed has decayed to 10 or less, from the 15th update on;
		// each frame uses the gravity speed before that frame's 3.5 increase.
		if( mExpSpd <= EXP_SPD_DOWN_GRAVITY){ 
			mGravitySpd += GRAVITY_SPD;
		}
		
		// 現在位置へ
		Vector3 exp = vec + gravity;
		mPosNow += exp;
		
		// 画面外に外れたとき				   
		if(mPosNow.y < DESTROY_Y || isNotDisp)
		{
			// 最終ピースなら
			if( mIsLastPiece )
			{
				// チュートリアルでこの場合
				if( TutorialManager.Instance.IsTutorial )
				{
					// Only the last piece of a burst sets the tutorial flag when it leaves the
					// screen.
					TutorialManager.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_LACRYMA_DEL_PIECE_WAIT;
				}
			}
			
			UnInit();
		}
	}
	
	// 更新_ヒートゲージ
	private void Update_HeatGauge(){
		
		// 噴水
		Vector3 vec = mExpVec * mExpSpd;
		mExpSpd *= EXP_SPD_K;		
		// 現在位置へ
		Vector3 exp = vec;
		// Until burst speed falls to 8 (the 17th update) the piece keeps bursting outward;
		// afterwards each step covers 30% of the way to the target.
		if(mExpSpd <= EXP_SPD_DOWN_TGT || isNotDisp){
			exp = (mPosTgt - mPosNow) * TGT_SPD_RATE;
			if(exp.sqrMagnitude <= DESTROY_LEN_SQR || isNotDisp){
				
				// ヒートゲージ加算
				if(mIsHeatAdd){
					// Heat is credited outside the tutorial, or inside it once its state reaches
					// 6.
					if(!TutorialManager.Instance.IsTutorial || (6 <= (int)TutorialManager.Instance.GetState())){
						LacrymaManager lacManager = LacrymaManager.Instance;
						// Base amount times the skill multiplier plus the flat skill bonus,
						// truncated: a base of 10, multiplier 1.5 and bonus 2 give 17.
						float idf = BattleSetting.Instance.HEAT_GAUGE_ADD;
						idf *= BattleSceneManager.Instance.PlayerHeatGaugeLacrymaSkillEffect();
						idf += BattleSceneManager.Instance.PlayerHeatGaugeLacrymaValueSkillEffect();
						lacManager.AddHeatGage((int)idf);
					}
				}
				
				UnInit();
				// Returning skips the final move, so the parked position set by UnInit stands.
				return;
			}
		}
		mPosNow += exp;
	}
	
	// 更新_体力ゲージ
	private void Update_HpGauge(){
		
		// 噴水
		Vector3 vec = mExpVec * mExpSpd;
		mExpSpd *= EXP_SPD_K;		
		
		// 現在位置へ
		Vector3 exp = vec;
		if(mExpSpd <= EXP_SPD_DOWN_TGT || isNotDisp){
			exp = (mPosTgt - mPosNow) * TGT_SPD_RATE;
			if(exp.sqrMagnitude <= DESTROY_LEN_SQR || isNotDisp){
				
				// Only the last piece of a heal burst refreshes the heal display and sets the
				// tutorial flag.
				if( mIsLastPiece )
				{
					BattleSceneManager.Instance.SetHealValueUI();
					
					// チュートリアルでこの場合
					if( TutorialManager.Instance.IsTutorial )
					{
						TutorialManager.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_LACRYMA_DEL_PIECE_WAIT;
					}
				}
				
				UnInit();
				return;
			}
		}
		mPosNow += exp;
	}
	
	// 更新_ユニットアイコン
	private void Update_UnitIcon(){
		
		// 噴水
		Vector3 vec = mExpVec * mExpSpd;
		mExpSpd *= EXP_SPD_K;		
		
		// 現在位置へ
		Vector3 exp = vec;
		if(mExpSpd <= EXP_SPD_DOWN_TGT || isNotDisp){
			exp = (mPosTgt - mPosNow) * TGT_SPD_RATE;
			if(exp.sqrMagnitude <= DESTROY_LEN_SQR || isNotDisp){

				// Stays 0 in the tutorial before state 10, so such pieces add nothing.
				float plusGageDefault = 0;
				if(mIsLastPiece){
					ELEMENT_TYPE cType = BattleSceneManager.Instance.GetLacrymaTypeToCharaType(mLacType);
					BattleSceneManager.Instance.SetAtkValueUI(cType);
					
					// チュートリアルでこの場合
					if( TutorialManager.Instance.IsTutorial )
					{
						TutorialManager.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_LACRYMA_DEL_PIECE_WAIT;
					}
					
					if(!TutorialManager.Instance.IsTutorial || (10 <= (int)TutorialManager.Instance.GetState())){
		
						// The last piece adds mAddValu scaled by the unit's skill multiplier plus
						// its flat bonus: mAddValu 5, multiplier 2 and bonus 1 give 11. Every
						// other piece adds plain mAddValu.
						plusGageDefault = mAddValu * BattleSceneManager.Instance.PlayerSpGaugeLacrymaSkillEffect(mUnitUI.GetUIIndex());

						plusGageDefault += BattleSceneManager.Instance.PlayerSpGaugeLacrymaValueSkillEffect(mUnitUI.GetUIIndex());
					}
				}

				// ゲージ加算
				if(!TutorialManager.Instance.IsTutorial || (10 <= (int)TutorialManager.Instance.GetState())){
					
					if(!mIsLastPiece){

						plusGageDefault = mAddValu;
					}
				}
				
				// ※UIの更新も更新中この関数内で処理
				BattleSceneManager.Instance.AddSpGauge(mUnitUI.GetUIIndex(), plusGageDefault);
			
				UnInit();
				return;
			}
		}
		mPosNow += exp;
	}
	
	// 一時停止
	public void SetPause(bool isPause){
		mIsPause = isPause;
	}

	void OnEnable()
	{
		// Registered only while active, so idle pooled pieces receive no pause events.
		BattleSceneManager.AddBattlePauseEvent( new BattleSceneManager.BattlePauseEvent( OnPause ) );
	}
	void OnDisable()
	{
		// A new delegate still removes the one added in OnEnable, because delegates compare equal
		// by target and method.
		BattleSceneManager.RemoveBattlePauseEvent( new BattleSceneManager.BattlePauseEvent( OnPause ) );
	}
	
	public void OnPause(bool pause )
	{
		SetPause( pause );
	}
}
