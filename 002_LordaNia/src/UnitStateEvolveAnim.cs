/*
 * Plays the unit evolution cutscene as one state of UnitScene, driving its own nested state
 * machine through a fixed sequence: fade and model setup, camera rise, material icons dropping in
 * and spiralling to the centre, effect playback, camera return, kiai and win animations, then a
 * tap-gated exit to the evolve selection screen. begin builds the sub-states once, registers the
 * effects, and lazily creates the camera reference, UI root, icon pool and LWF widget, reusing
 * them on later runs while resetting their visibility and the camera position. update only
 * forwards to the sub-machine, and each sub-state advances by calling SetState on the outer
 * object, either from a MoveObject completion callback or from a time accumulator in its own
 * update. The outer object's properties (camera, icon root, icons, unit model, LWF object) are the
 * state shared by all sub-states, which reach them through the that parameter.
 */
using System;

using UnityEngine;

using SydeRel;

public class UnitStateEvolveAnim : IState<UnitScene>
{
	/// <summary>
	/// Indices into the sub-state table; SIZEOF sizes that table, so a new state must sit before
	/// SIZEOF and also be registered in begin.
	/// </summary>
	public enum STATE
	{
		START,
		CAM_UP,
		ICON_DOWN,
		ICON_ROTATE,
		EFF_BALL,
		CAM_DOWN,
		EFF_POLE,
		KIAI,
		RESULT,
		END,

		SIZEOF,
	};

	/// <summary>
	/// Absolute local y the camera rises to in StateCamUp; only y is replaced, x and z keep their
	/// current values.
	/// </summary>
	const	float		CAMERA_UP_Y				= 10 ;
	/// <summary>
	/// Local y of the LWF widget under the UI root, applied only when the widget is first created.
	/// </summary>
	const	float		LWF_Y					= 290 ;
	/// <summary>
	/// Radius of the icon ring laid out by StateIconDown and the starting radius that
	/// StateIconRotate shrinks to zero.
	/// </summary>
	const	float		ST_RADIUS				= 200.0f ;

	/// <summary>
	/// Created on the first begin and kept, so the sub-state instances and their fields persist
	/// across runs.
	/// </summary>
	private	CStateManager<UnitStateEvolveAnim> mFSM = null ;		// ステート管理.

	UnitScene	mScene = null ;

	public	GameObject		mUISelfRoot				{ get ; private set ; }
	/// <summary>
	/// Set by StateStart's model callback and possibly null; StateKiai and StateResult check it,
	/// and StateEnd destroys and clears it.
	/// </summary>
	public	GameObject		mUnitModel				{ get ; set ; }
	public	GameObject		mCamera					{ get ; private set ; }
	/// <summary>
	/// Captured only when the camera is first found, so every run resets the camera to it and
	/// StateCamDown returns the camera to it.
	/// </summary>
	public	Vector3			mCameraInitPos			{ get ; private set ; }
	public	GameObject		mIconRoot				{ get ; private set ; }
	/// <summary>
	/// A fixed pool of five icons; the material count used by the icon states must not exceed this
	/// length.
	/// </summary>
	public	GameObject[]	mIconObj				{ get ; private set ; }
	public	GameObject		mLwfObj					{ get ; private set ; }




#pragma warning disable 0109
	public new void begin( UnitScene that )
	{
		mScene = that ;

		// 各ステートの作成.
		if( mFSM == null )
		{
			// This object is passed as the owner, and every sub-state receives it as its that
			// argument.
			mFSM = new CStateManager<UnitStateEvolveAnim>( this , (int)STATE.SIZEOF ) ;

			mFSM.add( (int)STATE.START			, new StateStart() ) ;
			mFSM.add( (int)STATE.CAM_UP			, new StateCamUp() ) ;
			mFSM.add( (int)STATE.ICON_DOWN		, new StateIconDown() ) ;
			mFSM.add( (int)STATE.ICON_ROTATE	, new StateIconRotate() ) ;
			mFSM.add( (int)STATE.EFF_BALL		, new StateEffBall() ) ;
			mFSM.add( (int)STATE.CAM_DOWN		, new StateCamDown() ) ;
			mFSM.add( (int)STATE.EFF_POLE		, new StateEffPole() ) ;
			mFSM.add( (int)STATE.KIAI			, new StateKiai() ) ;
			mFSM.add( (int)STATE.RESULT			, new StateResult() ) ;
			mFSM.add( (int)STATE.END			, new StateEnd() ) ;
		}

		// エフェクトコンテナ作成.
		EffectManager.Create() ;
		// Effects are registered on every begin because StateEnd removes all effect data with
		// AllDestroy.
		EffectManager.Instance.Init() ;

		// エフェクトファイルを登録.
		EffectManager.Instance.AddData( "chagrow02_00" , EffectData.TYPE.FBX , false ) ;
		EffectManager.Instance.AddData( "chagrow02_01" , EffectData.TYPE.FBX , false ) ;
		EffectManager.Instance.AddData( "chagrow02_02" , EffectData.TYPE.FBX , false ) ;
		EffectManager.Instance.AddData( "chagrow02_03" , EffectData.TYPE.FBX , false ) ;

		// The two background effects, played by StateStart; they are registered with the flag
		// true, unlike the four sequence effects.
		EffectManager.Instance.AddData( "chagrow_bg_00" 	, EffectData.TYPE.FBX , true ) ;
		EffectManager.Instance.AddData( "chagrow_shadow_00"	, EffectData.TYPE.FBX , true ) ;


		// 演出に使用するカメラ取得.
		if( mCamera == null )
		{
			// The camera is looked up by name under ModelRoot and used directly, so it must exist
			// there.
			mCamera = FTBSUtility.FindObject( UnitScene.Instance.ModelRoot , "Camera" ) ;
			mCameraInitPos = mCamera.GetLocalPosition() ;
		}
		// Resets the camera every run so a previous run's movement leaves no offset.
		mCamera.SetLocalPosition( mCameraInitPos ) ;

		// UIのルートの作成.
		// 各演出で使用するUIのアイテムを作成
		if( mUISelfRoot == null )
		{
			mUISelfRoot = new GameObject() ;
			mUISelfRoot.name = "UnitStateEvolveAnimUI" ;
			mUISelfRoot.transform.parent		= UnitScene.Instance.UIFrontRootObject.transform ;
			mUISelfRoot.transform.localPosition	= Vector3.zero ;
			mUISelfRoot.transform.localScale	= Vector3.one ;
		}

		// 演出有効化.
		mUISelfRoot.SetActive( true ) ;

		// アイコンを作成.
		if( mIconRoot == null )
		{
			mIconRoot = new GameObject() ;
			mIconRoot.name = "IconRoot" ;
			mIconRoot.transform.parent			= mUISelfRoot.transform ;
			mIconRoot.transform.localPosition	= Vector3.zero ;
			mIconRoot.transform.localScale		= Vector3.one ;
		}

		if( mIconObj == null )
		{
			// Five icons are created whatever the material count; the icon states index this array
			// by EvolveFabricNum.
			mIconObj = new GameObject[5] ;

			for( int i = 0 ; i < mIconObj.Length ; i++ )
			{
				mIconObj[i] = FTBSUtility.createUIGameObject( mIconRoot , "AssetBundleData/Scene/Home/Prefab/UI/ItemIcon.prefab" ) ;
			}
		}

		// アイコンの非表示.
		for( int i = 0 ; i < mIconObj.Length ; i++ )
		{
			// All icons start hidden; StateIconDown shows only as many as there are materials.
			mIconObj[i].SetActive( false ) ;
		}

		// LWFの作成.
		if( mLwfObj == null )
		{
			mLwfObj = FTBSUtility.createUIGameObject( mUISelfRoot , "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab" ) ;
			UILWFObject lwf_object = mLwfObj.GetComponent<UILWFObject>() ;
			lwf_object.SetLwfResouce( "AssetBundleData/Scene/Home/LWF/Unit/unit_evolve.lwfdata/unit_evolve" , false , null ) ;

			mLwfObj.SetLocalPositionY( LWF_Y ) ;
		}

		// Hidden until StateResult shows and plays it.
		mLwfObj.SetActive( false ) ;

		// 最初のステートへ.
		SetState( STATE.START ) ;
	}
#pragma warning restore 0109



#pragma warning disable 0109
	/// <summary>
	/// Timed states advance from their update here; tweened states advance from MoveObject
	/// callbacks.
	/// </summary>
	public new void update( UnitScene that )
	{
		mFSM.update() ;
	}
#pragma warning restore 0109



#pragma warning disable 0109
	/// <summary>
	/// Teardown is done by StateEnd before the scene state changes, not here.
	/// </summary>
	public new void end( UnitScene that )
	{
	}
#pragma warning restore 0109



	private STATE GetState()
	{
		return (STATE)mFSM.getState() ;
	}

	private void SetState( STATE state )
	{
		mFSM.setState( (int)state ) ;
	}



	// 開始.
	private class StateStart : IState<UnitStateEvolveAnim>
	{
		public	StateStart()
		{
		}



#pragma warning disable 0109
		/// <summary>
		/// The screen fades out first and the model is set up in the fade callback, so the model
		/// swap happens while covered.
		/// </summary>
		public new void begin( UnitStateEvolveAnim that )
		{
			AppManager.FadeOut( UIDepthManager.PANEL_DEPTH.LETTER_BOX , () =>
			{
				SetupDisp( that ) ;
			} ) ;
		}



		// 基準モデルのセットアップ.
		private void SetupDisp( UnitStateEvolveAnim that )
		{
			// The unit being evolved supplies the model and motion ids.
			UnitData unit_data = UnitScene.Instance.mEvolveUnitData ;

			// 基準モデルの表示

			FTBSUtility.SettingModel
			(
				unit_data.ModelId
			,	unit_data.MotionId
			,	FTBSUtility.TYPE_NONE
			,	( retObj ) =>
				{
					GameObject model = retObj ;

					// 基準モデルをユニットポイントにつける.
					if( model != null )
					{
						GameObject pp = FTBSUtility.FindObject( UnitScene.Instance.ModelRoot , "UnitPoint" ) ;

						// The model is parented to UnitPoint and its world position copied, so it
						// stands exactly at that point.
						model.transform.parent	= pp.transform ;
						model.transform.position	= pp.transform.position ;

						DetailChara cdr = model.GetComponent<DetailChara>() ;
						// Assumes the loaded model carries a DetailChara component.
						cdr.IsVoiceDisable = true ;
					}

					// Assigned even when null, so later states skip their animator calls instead
					// of failing.
					that.mUnitModel = model ;

					AppManager.SetActive_PlayerTopUI( false ) ;

					// モデル表示.
					UnitScene.Instance.ModelRoot.SetActive( true ) ;
					UnitScene.Instance.SetBg( UnitScene.BG_TYPE.ANIM ) ;

					// フェードイン後にステート遷移.
					AppManager.FadeIn( () =>
					{
						that.SetState( STATE.CAM_UP ) ;
					} ) ;




					// SE.
					CSoundManager.PlaySe( "se108" ) ;
				} ) ;

			// 背景のエフェクトを再生.
			EffectManager.Instance.Play( "chagrow_bg_00" ) ;
			// Called after SettingModel returns, without waiting for its callback.
			EffectManager.Instance.Play( "chagrow_shadow_00" ) ;
		}
#pragma warning restore 0109



#pragma warning disable 0109
		/// <summary>
		/// Empty because this state is left only from the fade-in callback.
		/// </summary>
		public new void update( UnitStateEvolveAnim that )
		{
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void end( UnitStateEvolveAnim that )
		{
		}
#pragma warning restore 0109
	}



	// カメラを上に移動.
	private class StateCamUp : IState<UnitStateEvolveAnim>
	{
		/// <summary>
		/// SELF_TIME is the tween duration; DELAY is passed as StartChange's delay argument.
		/// </summary>
		private const float	SELF_TIME	= 1.5f ;
		private const float	DELAY		= 1.0f ;



		public	StateCamUp()
		{
		}



#pragma warning disable 0109
		public new void begin( UnitStateEvolveAnim that )
		{
			// The MoveObject on the camera interpolates, and the step callback copies mo.Now()
			// into the camera each step.
			MoveObject mo = that.mCamera.SafeGetComponent<MoveObject>() ;

			Vector3 start_vec	= that.mCamera.GetLocalPosition() ;

			Vector3 end_vec		= start_vec ;
			end_vec.y			= CAMERA_UP_Y ;

			mo.StartChange( start_vec ,			// 開始位置
							end_vec ,			// 到着位置
							SELF_TIME ,			// 処理させる時間
							() =>
							{
								// 処理させる位置の更新.
								that.mCamera.SetLocalPosition( mo.Now() ) ;
							} ,
							() =>
							{
								// 終了処理.
								that.SetState( STATE.ICON_DOWN ) ;
							} ,
							DELAY ,
							Easing.TYPE.EXPONENTIAL_IN
						  ) ;
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void update( UnitStateEvolveAnim that )
		{
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void end( UnitStateEvolveAnim that )
		{
		}
#pragma warning restore 0109
	}



	// アイコンを上から降ろす.
	private class StateIconDown : IState<UnitStateEvolveAnim>
	{
		private const float SELF_TIME = 1.0f ;
		/// <summary>
		/// Holds the icon root's resting y so it can be written back exactly when the drop ends.
		/// </summary>
		private float mIconParentInitY ;



		public	StateIconDown()
		{
		}



#pragma warning disable 0109
		public new void begin( UnitStateEvolveAnim that )
		{
			// アイコンをセットアップ.
			UnitData unit_data = UnitScene.Instance.mEvolveUnitData ;
			// The material list for the evolving unit; it needs at least EvolveFabricNum entries
			// because item[i] is read for each icon.
			EvolveMaterial[] item = SingletonTemplate<UnitDataManager>.Instance.UnitEvolveMaterialData.GetData( unit_data.Id ).mItem ;
			int count = UnitScene.Instance.EvolveFabricNum ;

			// Icons are spread evenly round the ring; with count 4 the step is 90, giving angles
			// 0, 90, 180, 270, and because x uses sin and y uses cos the first icon sits at (0,
			// 200) on top and the rest go clockwise.
			float ang = 360.0f / count ;
			float init_ang = 0.0f ;

			for( int i = 0 ; i < count ; i++ )
			{
				GameObject obj = that.mIconObj[i] ;
				obj.SetActive( true ) ;

				EvolveMaterial material = item[i] ;

				// アイテムのアイコンを取得.
				ItemIcon ic = ItemDataManager.SetupIcon( material.mId , obj ) ;

				// アイテムの必要数を表示する.
				ic.SetHaveNum( material.mCount ) ;

				// アイテムのタッチを切る.
				ic.SetColliderEnable( false ) ;

				float x = Mathf.Sin( init_ang * Mathf.Deg2Rad ) * ST_RADIUS ;
				float y = Mathf.Cos( init_ang * Mathf.Deg2Rad ) * ST_RADIUS ;

				obj.SetLocalPositionX( x ) ;
				obj.SetLocalPositionY( y ) ;

				init_ang += ang ;
			}

			// アイコンを画面上部へ移動.
			mIconParentInitY = that.mIconRoot.GetLocalPositionY() ;
			// Lifting the root by ScreenHeight starts the ring above the visible area; the tween
			// brings it back down to the resting y.
			that.mIconRoot.SetLocalPositionY( AppManager.ScreenHeight ) ;

			// The root's tween runs on the first icon's MoveObject, which StateIconRotate reuses
			// once this tween has completed.
			MoveObject mo = that.mIconObj[0].SafeGetComponent<MoveObject>() ;

			Vector3 start_vec	= that.mIconRoot.GetLocalPosition() ;

			Vector3 end_vec		= start_vec ;
			end_vec.y			= mIconParentInitY ;

			mo.StartChange( start_vec ,			// 開始位置
							end_vec ,			// 到着位置
							SELF_TIME ,			// 処理させる時間
							() =>
							{
								// 処理させる位置の更新.
								that.mIconRoot.SetLocalPosition( mo.Now() ) ;
							} ,
							() =>
							{
								// 終了処理.
								that.mIconRoot.SetLocalPositionY( mIconParentInitY ) ;

								that.SetState( STATE.ICON_ROTATE ) ;
							} ,
							0 ,
							Easing.TYPE.EXPONENTIAL_OUT
						  ) ;
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void update( UnitStateEvolveAnim that )
		{
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void end( UnitStateEvolveAnim that )
		{
		}
#pragma warning restore 0109
	}


	// アイコンを回転させながら中心へ集める.
	private class StateIconRotate : IState<UnitStateEvolveAnim>
	{
		private const float SELF_TIME = 3.0f ;
		private const float ANG_SPD_MAX = 100.0f ;

		private int		mIconNum ;
		private float	mAngNow ;
		private float	mAngItvl ;
		private float	mRadius ;

		/// <summary>
		/// Eased progress from 0 to 1 read from the tween's x; it drives both the shrinking radius
		/// and the spin speed.
		/// </summary>
		private float	mIntpVal ;



		public	StateIconRotate()
		{
		}



#pragma warning disable 0109
		public new void begin( UnitStateEvolveAnim that )
		{
			// Uses the same count as StateIconDown, so the same icons that were laid out are
			// moved.
			mIconNum		= UnitScene.Instance.EvolveFabricNum ;
			mAngItvl		= 360.0f / mIconNum ;
			mAngNow			= 0.0f ;
			mRadius			= ST_RADIUS ;

			MoveObject mo = that.mIconObj[0].SafeGetComponent<MoveObject>() ;

			// A zero-to-one vector tween used only as an eased progress value; no object position
			// is set from it.
			mo.StartChange( Vector3.zero ,		// 開始位置
							Vector3.one ,		// 到着位置
							SELF_TIME ,			// 処理させる時間
							() =>
							{
								mIntpVal = mo.Now().x ;
							} ,
							() =>
							{
								// 終了処理.
								for( int i = 0 ; i < that.mIconObj.Length ; i++ )
								{
									// Hides all five pooled icons, not just the shown ones, before
									// the ball effect.
									that.mIconObj[i].SetActive( false ) ;
								}

								that.SetState( STATE.EFF_BALL ) ;
							} ,
							0 ,
							Easing.TYPE.EXPONENTIAL_IN
						  ) ;
		}
#pragma warning restore 0109



#pragma warning disable 0109
		/// <summary>
		/// Radius is ST_RADIUS times (1 minus progress): at progress 0.5 the icons orbit at 100,
		/// and at 1 they meet at the centre.
		/// </summary>
		public new void update( UnitStateEvolveAnim that )
		{
			// 配置.
			float ang = mAngNow ;
			for( int i = 0 ; i < mIconNum ; i++ )
			{
				GameObject obj = that.mIconObj[i] ;

				// 距離は徐々に縮める.
				float len = mRadius - ( ST_RADIUS * mIntpVal ) ;
				float x = Mathf.Sin( ang * Mathf.Deg2Rad ) * len ;
				float y = Mathf.Cos( ang * Mathf.Deg2Rad ) * len ;

				obj.SetLocalPositionX( x ) ;
				obj.SetLocalPositionY( y ) ;

				ang += mAngItvl ;
			}

			// 次フレーム分回転させる.
			// ただし速度は少しずつ加速する.
			mAngNow += ANG_SPD_MAX * mIntpVal ;
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void end( UnitStateEvolveAnim that )
		{
		}
#pragma warning restore 0109
	}



	// 光球エフェクトの再生.
	private class StateEffBall : IState<UnitStateEvolveAnim>
	{
		private const float SELF_TIME = 1.3f ;

		private float deltaTime ;



		public	StateEffBall()
		{
		}



#pragma warning disable 0109
		public new void begin( UnitStateEvolveAnim that )
		{
			// Reset on every entry because the state instance is reused across runs.
			deltaTime = 0.0f ;

			// エフェクト.
			EffectManager.Instance.Play( "chagrow02_00" , ( eff_obj ) =>
			{
				// The spawned effect object is raised to local y 9.5 once it is created.
				eff_obj.SetLocalPositionY( 9.5f ) ;
			}) ;
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void update( UnitStateEvolveAnim that )
		{
			deltaTime += TimeManager.deltaTime ;

			// Leaves on the first update where the accumulated time reaches 1.3 seconds.
			if( deltaTime >= SELF_TIME )
			{
				that.SetState( STATE.CAM_DOWN ) ;
			}
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void end( UnitStateEvolveAnim that )
		{
		}
#pragma warning restore 0109
	}



	// カメラを下に移動.
	private class StateCamDown : IState<UnitStateEvolveAnim>
	{
		private const float SELF_TIME = 2.0f ;



		public	StateCamDown()
		{
		}



#pragma warning disable 0109
		public new void begin( UnitStateEvolveAnim that )
		{
			MoveObject mo = that.mCamera.SafeGetComponent<MoveObject>() ;

			Vector3 start_vec	= that.mCamera.GetLocalPosition() ;
			// Targets the saved initial position, returning the camera exactly to where begin
			// placed it.
			Vector3 end_vec		= that.mCameraInitPos ;

			mo.StartChange( start_vec ,			// 開始位置
							end_vec ,			// 到着位置
							SELF_TIME ,			// 処理させる時間
							() =>
							{
								// 処理させる位置の更新.
								that.mCamera.SetLocalPosition( mo.Now() ) ;
							} ,
							() =>
							{
								// 終了処理.
								that.SetState( STATE.EFF_POLE ) ;
							} ,
							0 ,
							Easing.TYPE.EXPONENTIAL_IN_OUT
						  ) ;
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void update( UnitStateEvolveAnim that )
		{
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void end( UnitStateEvolveAnim that )
		{
		}
#pragma warning restore 0109
	}



	// 光柱の再生.
	private class StateEffPole : IState<UnitStateEvolveAnim>
	{
		private const float SELF_TIME = 1.6f ;

		private float deltaTime ;



		public	StateEffPole()
		{
		}

#pragma warning disable 0109
		public new void begin( UnitStateEvolveAnim that )
		{
			// Reset on entry; the state leaves after 1.6 seconds of accumulated time.
			deltaTime = 0.0f ;

			// エフェクト.
			EffectManager.Instance.Play( "chagrow02_01" ) ;
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void update( UnitStateEvolveAnim that )
		{
			deltaTime += TimeManager.deltaTime ;

			if( deltaTime >= SELF_TIME )
			{
				that.SetState( STATE.KIAI ) ;
			}
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void end( UnitStateEvolveAnim that )
		{
		}
#pragma warning restore 0109
	}

	

	// 気合い再生.
	private class StateKiai : IState<UnitStateEvolveAnim>
	{
		private const float SELF_TIME = 1.3f ;

		private float deltaTime ;



		public	StateKiai()
		{
		}



#pragma warning disable 0109
		public new void begin( UnitStateEvolveAnim that )
		{
			deltaTime = 0.0f ;

			// エフェクトとアニメーション.
			EffectManager.Instance.Play( "chagrow02_02" ) ;

			// The model may be null if loading returned nothing.
			if( that.mUnitModel != null )
			{
				Animator animator = that.mUnitModel.GetComponent<Animator>() ;
				// isWin is cleared here and set by StateResult before its win animation.
				animator.SetBool( "isWin" , false ) ;
				animator.speed = 1.0f ;
				animator.CrossFade( "kiai" , 0.1f ) ;
			}
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void update( UnitStateEvolveAnim that )
		{
			deltaTime += TimeManager.deltaTime ;

			if( deltaTime >= SELF_TIME )
			{
				that.SetState( STATE.RESULT ) ;
			}
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void end( UnitStateEvolveAnim that )
		{
		}
#pragma warning restore 0109
	}

	
	
	// 結果所.
	private class StateResult : IState<UnitStateEvolveAnim>
	{
		/// <summary>
		/// Minimum time before a tap can end the result screen.
		/// </summary>
		private const float SELF_TIME = 3.0f ;

		private float deltaTime ;



		public	StateResult()
		{
		}



#pragma warning disable 0109
		public new void begin( UnitStateEvolveAnim that )
		{
			deltaTime = 0.0f ;

			// エフェクト.
			EffectManager.Instance.Play( "chagrow02_03" ) ;

			// ガッツポーズのアニメーション.
			if( that.mUnitModel != null )
			{
				Animator animator = that.mUnitModel.GetComponent<Animator>() ;
				animator.SetBool( "isWin" , true ) ;
				animator.speed = 1.0f ;
				animator.CrossFade( "win" , 0.1f ) ;
			}

			// LWFの表示.
			that.mLwfObj.SetActive( true ) ;
			UILWFObject lwf_object = that.mLwfObj.GetComponent<UILWFObject>() ;
			lwf_object.play() ;




			// SE.
			CSoundManager.PlaySe( "jin03" ) ;
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void update( UnitStateEvolveAnim that )
		{
			deltaTime += TimeManager.deltaTime ;

			// Both conditions must hold on the same frame: taps before 3 seconds are ignored, and
			// after that the next tap ends the sequence.
			if( CTouch.isTouchPush() && deltaTime >= SELF_TIME )
			{
				that.SetState( STATE.END ) ;
			}
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void end( UnitStateEvolveAnim that )
		{
		}
#pragma warning restore 0109
	}



	// 終了.
	private class StateEnd : IState<UnitStateEvolveAnim>
	{
		public	StateEnd()
		{
		}



#pragma warning disable 0109
		public new void begin( UnitStateEvolveAnim that )
		{
			// Fades to white and does all teardown inside the callback so it happens while the
			// screen is covered.
			AppManager.FadeOut( Color.white , () =>
			{
				// モデル破棄.
				UnityEngine.Object.Destroy( that.mUnitModel ) ;
				// Cleared so the next run's StateStart stores a fresh model.
				that.mUnitModel = null ;

				// エフェクトデータの全削除.
				EffectManager.Instance.AllDestroy() ;

				// 演出のUI無効化.
				that.mUISelfRoot.SetActive( false ) ;

				// モデル非表示。
				UnitScene.Instance.ModelRoot.SetActive( false ) ;
				UnitScene.Instance.SetBg( UnitScene.BG_TYPE.MENU ) ;

				// Once the detail screen is ready, its callback shows it, switches UnitScene to
				// EVOLVE_SELECT_BASE and fades in; that scene state change, not this sub-machine,
				// is what ends this cutscene.
				UnitDetail.Instance.Start
				(
					UnitScene.Instance.GetUnitCrrHaveInfo() ,
					null ,
					() =>
					{
						// 詳細画面の準備完了後.
						UnitDetail.Instance.mSceneRoot.SetActive( true ) ;
						UnitDetail.Instance.SetActivePlayerTopUI( true ) ;

						UnitScene.Instance.SetState( UnitScene.UNIT_STATE.EVOLVE_SELECT_BASE ) ;

						// フェードイン.
						AppManager.FadeIn( Color.white , () =>
						{
						}) ;
					} ,
					null ,
					UnitDetail.START_FLAG.MODE_EVOLVE_SELECT
				) ;
			} ) ;
		}
#pragma warning restore 0109



#pragma warning disable 0109
		/// <summary>
		/// Empty because the sub-machine stays in END until UnitScene changes state.
		/// </summary>
		public new void update( UnitStateEvolveAnim that )
		{
		}
#pragma warning restore 0109



#pragma warning disable 0109
		public new void end( UnitStateEvolveAnim that )
		{
		}
#pragma warning restore 0109
	}
}
