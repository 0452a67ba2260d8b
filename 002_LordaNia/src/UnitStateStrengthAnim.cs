/*
 * Plays the strengthening animation as one UnitScene state through a four-state machine: START,
 * FABRIC, RESULT, END. begin registers the effect assets on every entry. START fades out, loads
 * the current unit's model under UnitPoint and fades back in. FABRIC launches one flying effect
 * per fabric, RESULT plays an effect chosen by the success type, and END fades to white, destroys
 * the model and effects, and switches UnitScene to STRENGTH_RESULT. A touch while all buttons are
 * active jumps straight to END.
 */
using UnityEngine;
using System;
using SydeRel;

public class UnitStateStrengthAnim : IState<UnitScene> {
	
	/* 状態 */
	public enum STATE {
		START,
		FABRIC,
		RESULT,
		END,
		
		SIZEOF
	};
	
	private CStateManager<UnitStateStrengthAnim> mFSM;
	private UnitScene mScene;
	/// <summary>
	/// Set in the model-load callback. It stays null when loading returned nothing, and END
	/// destroys and clears it.
	/// </summary>
	public GameObject mUnitModel { get; set;}
	/// <summary>
	/// When true, FABRIC launches an effect every frame instead of waiting DELAY_ITVL.
	/// </summary>
	public bool mIsSkip { get; private set;}
	
	public UnitStateStrengthAnim() {
	}
	
	// インターフェースのためpublic
	public void begin(UnitScene that) {
		mScene = that;
		
		if( mFSM == null) {
			mFSM = new CStateManager<UnitStateStrengthAnim>( this, (int)STATE.SIZEOF);
			mFSM.add( (int)STATE.START, new StateStart());
			mFSM.add( (int)STATE.FABRIC, new StateFabric());
			mFSM.add( (int)STATE.RESULT, new StateResult());
			mFSM.add( (int)STATE.END, new StateEnd());
		}
		
		EffectManager.Create();
		CSingletonMonoBehaviour<EffectManager>.Instance.Init();
		CSingletonMonoBehaviour<EffectManager>.Instance.AddData("chagrow01_00", EffectData.TYPE.FBX);
		CSingletonMonoBehaviour<EffectManager>.Instance.AddData("chagrow01_01", EffectData.TYPE.FBX);
		CSingletonMonoBehaviour<EffectManager>.Instance.AddData("chagrow01_02", EffectData.TYPE.FBX);
		CSingletonMonoBehaviour<EffectManager>.Instance.AddData("chagrow01_03", EffectData.TYPE.FBX);
		CSingletonMonoBehaviour<EffectManager>.Instance.AddData("chagrow_bg_00", EffectData.TYPE.FBX, true);
		CSingletonMonoBehaviour<EffectManager>.Instance.AddData("chagrow_shadow_00", EffectData.TYPE.FBX, true);
		
		// Cleared on each entry before the machine starts at START.
		mIsSkip = false;
		SetState( STATE.START);
	}

	public void update(UnitScene that) {

		/* スキップ */
		if (UIButtonOnClick.IsAllActive && CTouch.isTouchPush()) {
			SetState( STATE.END);
		}

		mFSM.update();
	}
	public void end(UnitScene that) {
	}
	
	// private------------
	
	//-------------------------------------------------------
	
	private STATE GetState() {
		return (STATE)mFSM.getState();
	}
	private void SetState( STATE state) {
		mFSM.setState( (int)state);
	}
	
	//-------------------------------------------------------
	
	private class StateStart : IState<UnitStateStrengthAnim> {
		public void begin(UnitStateStrengthAnim that) {
			
			// The model is swapped in only after the screen has faded out.
			AppManager.FadeOut( UIDepthManager.PANEL_DEPTH.LETTER_BOX, ()=> {
				SetupDisp(that);
			});
		}
		public void update(UnitStateStrengthAnim that) {
		}
		public void end(UnitStateStrengthAnim that) {
		}
		
		private void SetupDisp(UnitStateStrengthAnim that) {
			
			UnitDataManager.HaveInfo crrHaveInfo = SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();
	
			FTBSUtility.SettingModel( 
				crrHaveInfo.dat.ModelId, 
				crrHaveInfo.dat.MotionId, 
				FTBSUtility.TYPE_NONE, 
				(GameObject retObj) => {
					
					GameObject obj = retObj;
					// A null model is tolerated. The flow goes on, and RESULT simply skips the
					// model's reaction.
					if (obj != null) {
						GameObject unitPoint = FTBSUtility.FindObject(SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.ModelRoot, "UnitPoint");
						obj.transform.parent = unitPoint.transform;
						obj.transform.position = unitPoint.transform.position;
						DetailChara dty = obj.GetComponent<DetailChara>();
						dty.IsVoiceDisable = true;
					}
					
					that.mUnitModel = obj;
					
					AppManager.SetActive_PlayerTopUI(false);
					SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.ModelRoot.SetActive(true);
					SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.SetBg(UnitScene.BG_TYPE.ANIM);
					// FABRIC begins only after the fade-in ends.
					AppManager.FadeIn( ()=> {
						that.SetState(STATE.FABRIC);
					});
				});
			
			// These background effects start at once, without waiting for the model to load.
			CSingletonMonoBehaviour<EffectManager>.Instance.Play( "chagrow_bg_00");
			CSingletonMonoBehaviour<EffectManager>.Instance.Play( "chagrow_shadow_00");
		}
	}
	
	private class StateFabric : IState<UnitStateStrengthAnim> {
		private const float ST_X = 0.25f;					// 左から右の初期位置
		private const float ST_Z = 1.6f;					// カメラから離れた位置
		private const float DELAY_ITVL = 0.4f;				// エフェクト次配置までのディレイ
		private const float MV_TIME = 1.0f;					// 移動時間
		
		private float mStartTime;
		private int mEffIdx;
		private bool mIsEnd;
		/// <summary>
		/// One start point per launched effect, in order. Points alternate between +ST_X and -ST_X,
		/// and y drops by 0.1 from 1.0.
		/// </summary>
		private Vector3[] st_pos = new Vector3[] {
			new Vector3( ST_X, 1f, ST_Z), new Vector3( -ST_X, 0.9f, ST_Z), new Vector3( ST_X, 0.8f, ST_Z), new Vector3( -ST_X, 0.7f, ST_Z), 			 // 一行目
			new Vector3( ST_X, 0.6f, ST_Z), new Vector3( -ST_X, 0.5f, ST_Z), new Vector3( ST_X, 0.4f, ST_Z), new Vector3( -ST_X, 0.3f, ST_Z),			 // 二行目
			new Vector3( ST_X, 0.2f, ST_Z), new Vector3( -ST_X, 0.1f, ST_Z)
		};
		private int mCount;

		GameObject mCamera;
		GameObject mUnit;

		public void begin(UnitStateStrengthAnim that) {
			
			mStartTime = TimeManager.AppTime;
			mEffIdx = 0;
			mCount = 0;
			mIsEnd = false;

			mCamera = FTBSUtility.FindObject(SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.ModelRoot, "Camera");
			mUnit = FTBSUtility.FindObject(SydeRel.CSingletonMonoBehaviour<UnitScene>.Instance.ModelRoot, "UnitPoint");
		}
		
		public void update(UnitStateStrengthAnim that) {

			// Launches one effect each time DELAY_ITVL has passed since the last one. With 3
			// fabrics, they launch 0.4, 0.8 and 1.2 s after begin.
			float next = mStartTime + DELAY_ITVL;

			if (that.mIsSkip || next <= TimeManager.AppTime) {

				if (mEffIdx <= CSingletonMonoBehaviour<UnitScene>.Instance.StrengthFabricNum - 1) {
					mStartTime = TimeManager.AppTime;
					Action on_end = null;
					// Only the last effect gets on_end, so RESULT starts when its MV_TIME move
					// finishes. With 3 fabrics that is about 2.2 s after begin.
					if(mEffIdx == CSingletonMonoBehaviour<UnitScene>.Instance.StrengthFabricNum - 1) {
						on_end = () => {
							mIsEnd = true;
						};
					}
					CSingletonMonoBehaviour<EffectManager>.Instance.Play("chagrow01_00", (GameObject eff_obj) => {
						// mCount advances inside the play callback, apart from mEffIdx, so start
						// points follow the order of the callbacks.
						Vector3 st = st_pos[mCount];
						// Each effect flies to the camera's local x/y at the unit's depth.
						Vector3 ed = mCamera.GetLocalPosition();
						ed.z = mUnit.GetLocalPositionZ();
						var mo = eff_obj.SafeGetComponent<MoveObject>();
						mo.StartChange(
							st, 
							ed, 
							MV_TIME, 
							()=> {
							// Applies the eased position each frame.
							eff_obj.SetLocalPosition(mo.Now());/* Updateの最初に行動 */
							}, 
							on_end,
							0f,
							Easing.TYPE.EXPONENTIAL_OUT
						);
						mCount++;
					});
					CSoundManager.PlaySe("se105");
					mEffIdx++;
				}
			}
			if( mIsEnd) {
				that.SetState( STATE.RESULT);
			}
		}
		public void end(UnitStateStrengthAnim that) {
		}
	}
	
	private class StateResult : IState<UnitStateStrengthAnim> {
		private const float SELF_TIME = 2.5f;	// 次ステートまでの時間
		private float deltaTime;
		public void begin(UnitStateStrengthAnim that) {
			deltaTime = 0.0f;

			string str = string.Empty;
			
			// Any other success type leaves str empty.
			switch (CSingletonMonoBehaviour<UnitScene>.Instance.StrengthSuccessType) {
			case COMBINE_SUCCESS_TYPE.NORMAL:
				str = "chagrow01_01";
				break;
			case COMBINE_SUCCESS_TYPE.GREAT:
				str = "chagrow01_02";
				break;
			case COMBINE_SUCCESS_TYPE.SUPER:
				str = "chagrow01_03";
				break;
			}
			CSingletonMonoBehaviour<EffectManager>.Instance.Play(str);

			CSoundManager.PlaySe("se106");
			//--- モデルの反応
			if (that.mUnitModel != null) {
				var anim = that.mUnitModel.GetComponent<Animator>();
				anim.speed = 1.0f;
				anim.CrossFade("kiai", 0.1f);

			}
		}
		public void update(UnitStateStrengthAnim that) {
			// Moves to END once 2.5 s have built up.
			deltaTime += TimeManager.deltaTime;
			/* 一定時間で次Stateへ */
			if (deltaTime >= SELF_TIME) {
				that.SetState(STATE.END);
			}
		}
		public void end(UnitStateStrengthAnim that) {
		}
	}
	
	private class StateEnd : IState<UnitStateStrengthAnim> {

		public void begin(UnitStateStrengthAnim that) {
			// Cleanup and the switch to STRENGTH_RESULT happen while the screen is white, then it
			// fades back in.
			AppManager.FadeOut( Color.white, () => {
				
				// モデル削除
				UnityEngine.Object.Destroy(that.mUnitModel);
				that.mUnitModel = null;

				CSingletonMonoBehaviour<EffectManager>.Instance.AllDestroy();
				AppManager.SetActive_PlayerTopUI(true);
				CSingletonMonoBehaviour<UnitScene>.Instance.ModelRoot.SetActive(false);
				CSingletonMonoBehaviour<UnitScene>.Instance.SetBg(UnitScene.BG_TYPE.MENU);
				CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.STRENGTH_RESULT);
				
				CSoundManager.PlaySe("se107");
				AppManager.FadeIn( Color.white, ()=> {
				});
			});
		}
		public void update(UnitStateStrengthAnim that) {
		}
		public void end(UnitStateStrengthAnim that) {
		}
	}
}
