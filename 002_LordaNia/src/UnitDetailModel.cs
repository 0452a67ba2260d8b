/*
 * Shows the unit model in the detail view. Awake places the model and a rarity-based stand under
 * UnitPoint, moves them to the "3D" layer, starts the wait motion and adds aura effects by rarity.
 * Each frame, Update applies drag rotation with inertia and, in viewer mode, a pinch zoom that
 * eases the camera's field of view toward mZoomTgt. UnitDetailCamera owns the view mode and resets
 * the zoom target through SetZoom. ChangeMotion cycles a fixed motion list, which opens fully only
 * after X rotation is unlocked, and UnInit removes the effects, the stand and the model.
 */
using UnityEngine;
using SydeRel;

public class UnitDetailModel : MonoBehaviour
{
	private const string LAYER_NAME = "3D";
	private const string STAND_DIR = "AssetBundleData/Common/OnMemory/3D/other/stand";
	
	private const float ZOOM_LIMIT_MIN = 30.0f;  //ズーム下限
	private const float ZOOM_LIMIT_MAX = 100.0f; //ズーム上限
	private const float ZOOM_BRAKE_MIN_MARGIN = 5.0f;  //理想位置とズームアイテムのマージン下限
	private const float ZOOM_BRAKE_MAX_MARGIN = 10.0f; //理想位置とズームアイテムのマージン上限
	private const float ZOOM_BRAKE_MIN = ZOOM_LIMIT_MIN + ZOOM_BRAKE_MIN_MARGIN; //理想位置下限
	private const float ZOOM_BRAKE_MAX = ZOOM_LIMIT_MAX - ZOOM_BRAKE_MAX_MARGIN; //理想位置上限
	
	private const int ZOOM_TOUCH_NUM = 	2; //ズーム指定本数
	
	/// <summary>
	/// Filled with this frame's two touches by ZoomTouch.
	/// </summary>
	private Touch[] mZoomTchInf = new Touch[ZOOM_TOUCH_NUM]; //ズームで使う指の情報
	private GameObject mStandObj;		// ステージオブジェクト
	private Animator mMotion;
	private Camera mCamera;				// カメラ
	private float mCameraInitFov;
	
	//回転
	private Vector2 mRotateSpd;		//回転スピード
	private bool mIsRotateX;		//true:X軸での回転が可能
	/// <summary>
	/// Together with mUnlockRotateXTime, this counts calls within the editor-only unlock window.
	/// </summary>
	private int mUnlockRotateXCount = 0;   // X回転開放用カウンタ
	private float mUnlockRotateXTime = 0.0f; // X回転開放時間
	
	//ズーム
	private float mZoomTgt;   //ズーム目標位置
	/// <summary>
	/// The finger distance from the previous frame. Zero means there is no earlier sample, so the
	/// first moving frame only records a distance.
	/// </summary>
	private float mZoomLenOld; //ズーム用2点間距離
	
	//モーション
	private DetailChara mDetailChara;	// DetailChara
	private int mMotIdx;
	
	//
	// Main functions
	//
	
	//開発中だけの機能。X回転開放
	[System.Diagnostics.Conditional("UNITY_EDITOR")]
	public void UnlockRotateX(int mot_idx)
	{
		// A call after the 3-second window has lapsed resets the count and starts a new window;
		// each later call inside it adds one. Calls at 0 s, 1 s and 2 s therefore unlock on the
		// third. The Conditional attribute keeps calls only in editor builds.
		float unlock_rotate_x_delta = TimeManager.realTime - mUnlockRotateXTime;
		//3秒以内にX回転開放カウンタが2になったらX回転開放
		if(unlock_rotate_x_delta <= 3.0f)
		{ 
			++mUnlockRotateXCount;
			if(mUnlockRotateXCount >= 2)
			{
				mIsRotateX = true;
				UnitDetail.Instance.mUnitDetailCamera.ResetModelRotate();
				ChangeMotion(mot_idx);
			}
		}
		else 
		{
			mUnlockRotateXCount = 0;
			mUnlockRotateXTime = TimeManager.realTime;
		}
	}
	
	public void SetZoom(float zoom)
	{
		mZoomTgt = zoom;
	}
	
	///<summary>Use this for initialization</summary>
	void Awake()
	{
		GameObject camera_obj = UnitDetail.Instance.mModelRoot.FindObject("Camera");
		mCamera = camera_obj.GetComponent<Camera>();
		// Reads mCameraInitFov, which UnitDetailCamera sets in its own Awake.
		SetZoom(UnitDetail.Instance.mUnitDetailCamera.mCameraInitFov);
		GameObject unitPoint = UnitDetail.Instance.mModelRoot.FindObject("UnitPoint");
		unitPoint.transform.localRotation = Quaternion.identity;
		
		// Unityで表示したレイヤに変更
		ChangeLayer(transform, LAYER_NAME);
		transform.parent = unitPoint.transform;
		transform.localPosition = Vector3.zero;
		transform.localRotation = Quaternion.identity;
		gameObject.SetLocalEulerAngleX(270.0f);
		
		// モーション
		mMotion = GetComponent<Animator>();
		mDetailChara = GetComponent<DetailChara>();
		mDetailChara.playMotion("wait");
		
		string col_name = string.Empty;
		string[] stand = {
			"stand01_col1",
			"stand01_col2",
			"stand02_col2",
			"stand02_col3",
			"stand03_col3",
			"stand03_col4"
		};
		// Rarity is 1-based: Rare 1 selects "stand01_col1" and Rare 6 selects "stand03_col4". A
		// value outside 1 to 6 indexes past the array and throws.
		col_name = stand[UnitDetail.Instance.mUnitHaveInfo.dat.Rare - 1];
		var stand_debug_path = string.Format("{0}/{1}/{2}.fbx", STAND_DIR, col_name, col_name);
		mStandObj = FTBSUtility.createGameObjectCopy(stand_debug_path);
		// 空の場合は表示しない
		if( mStandObj != null )
		{
			ChangeLayer(mStandObj.transform, LAYER_NAME);
			mStandObj.transform.parent = unitPoint.transform;
			mStandObj.transform.localPosition = Vector3.zero;
			mStandObj.transform.localRotation = Quaternion.identity;
			mStandObj.SetLocalEulerAngleX(270.0f);
		}
		
		// レアによって背景にオーラを表示する
		UnitDataManager.RARE_TYPE rare_type = UnitDataManager.GetRareType(UnitDetail.Instance.mUnitHaveInfo.dat.Rare);
		// Rare type 1 or higher adds ef_aura_00 under ModelPoint at UnitPoint's local position.
		// Type 3 or higher also adds ef_aura_01 under UnitPoint. EffectManager is created and
		// initialized only in this first branch.
		if (1 <= (int)rare_type)
		{
			EffectManager.Create();
			CSingletonMonoBehaviour<EffectManager>.Instance.Init();
			string sFileName1 = "ef_aura_00";
			CSingletonMonoBehaviour<EffectManager>.Instance.AddData(sFileName1, EffectData.TYPE.FBX, true);
			CSingletonMonoBehaviour<EffectManager>.Instance.Play(sFileName1, (eff_obj) =>
			{
				GameObject model_point = UnitDetail.Instance.mModelRoot.FindObject("ModelPoint");
				eff_obj.transform.parent = model_point.transform;
				eff_obj.SetLocalPosition(unitPoint.GetLocalPosition());
				eff_obj.transform.localRotation = Quaternion.identity;
			});
		}
		
		if (3 <= (int)rare_type)
		{
			string sFileName = "ef_aura_01";
			CSingletonMonoBehaviour<EffectManager>.Instance.AddData(sFileName, EffectData.TYPE.FBX, true);
			CSingletonMonoBehaviour<EffectManager>.Instance.Play(sFileName, (eff_obj) =>
			{
				var parent = unitPoint;
				eff_obj.transform.parent = parent.transform;
				eff_obj.transform.localPosition = Vector3.zero;
				eff_obj.transform.localRotation = Quaternion.identity;
			});
		}
	}
	
	public void UnInit()
	{
		// AllDestroy also removes the aura effects created in Awake.
		CSingletonMonoBehaviour<EffectManager>.Instance.AllDestroy();
		Destroy(mStandObj);
		mStandObj = null;
		Destroy(this.gameObject);
	}
	
	///<summary>Update is called once per frame</summary>
	void Update()
	{
		//回転
		UpdateRotate();
		UpdateZoom();
	}
	
	
	//
	// Command functions
	//
	
	public void ChangeMotion(int mot_idx = -1)
	{
		// Without the X unlock only indices 0 to 2 play, so repeated calls cycle kiai, win, wait.
		string[] MOT_NAME = {
			"kiai",
			"win",
			"wait",
			"attack01",
			"wait",
			"attack02",
			"wait",
			"attack03",
			"wait",
			"magic01",
			"wait",
			"sp_attack01",
			"wait",
			"damage",
			"wait",
			"down",
			"wait"};
		
		// The default of -1 plays the stored next index, while a non-negative argument jumps to
		// that entry.
		if(mot_idx >= 0) { mMotIdx = mot_idx; }
		string mot_name = MOT_NAME[mMotIdx];
		
		// isWin is true only for "win" and isDead only for "down"; every other motion clears both.
		mMotion.SetBool("isWin", mot_name == "win");
		mMotion.SetBool("isDead", mot_name == "down");
		mDetailChara.CrossFadeMotion(mot_name);
		
		//ローテーションできない場合は、最初の3つだけ再生して後は無視
		++mMotIdx;
		// A passed index of 3 or more while locked still plays once, then wraps to 0.
		int mot_max = mIsRotateX ? MOT_NAME.Length : 3;
		if(mMotIdx >= mot_max) { mMotIdx = 0; }
	}

	///<summary>Update ModelRotate</summary>
	private void UpdateRotate()
	{
		//CTouch can controll
		if(!CTouch.isTouchKeep())
		{
			// Once released, the speed decays by 0.88 each frame and snaps to zero when both axes
			// are below 0.01; a speed of 1.0 reaches that after 37 frames.
			mRotateSpd *= 0.88f;
			const float CUT_POINT = 0.01f;
			if(Mathf.Abs(mRotateSpd.x) < CUT_POINT && Mathf.Abs(mRotateSpd.y) < CUT_POINT)
			{
				mRotateSpd = Vector2.zero;
			}
		}
		else
		{
			//ドラッグ中
			mRotateSpd = Vector2.zero;
			if(CTouch.isDrag())
			{	//ドラッグしている
				mRotateSpd = CTouch.getScrPosDelta();
			}
		}
		//回転実行
		const float DIV_FOR_ROT = -150.0f;
		// The delta is scaled by -150 degrees, so an x delta of 0.02 turns the model -3°. The
		// parent always spins around the up axis, and around the X axis only when unlocked.
		Vector2 rotateSpd = mRotateSpd * DIV_FOR_ROT;
		Vector3 localpos = transform.parent.GetPosition();
		transform.parent.RotateAround(localpos, Vector3.up, rotateSpd.x);
		if(mIsRotateX)
		{
			transform.parent.RotateAround(localpos, Vector3.left, rotateSpd.y);
		}
	}
	
	//ズーム制御
	private void UpdateZoom()
	{
		// Zoom runs only in viewer mode and while buttons are enabled, so pinches during camera
		// tweens are ignored.
		if(!UnitDetail.Instance.mUnitDetailCamera.IsViewMode) { return; }
		
		//UIが操作可能な場合にのみ反映
		if(!UIButtonOnClick.IsAllActive) { return; }
		
		//ズーム反映
		ZoomTouch();
		
		//目標位置と指情報を元にブレーキ制御
		float zoom_brake = 0.0f;
		// Outside the ideal range of 35 to 90, the target is pulled back 40% of its overshoot each
		// frame; a target of 100 becomes 96. The field of view then moves 75% of the remaining gap
		// and is clamped to 30–100.
		if(mZoomTgt < ZOOM_BRAKE_MIN)
		{
			zoom_brake = ZOOM_BRAKE_MIN - mZoomTgt;
		}
		else if(mZoomTgt > ZOOM_BRAKE_MAX)
		{
			zoom_brake = ZOOM_BRAKE_MAX - mZoomTgt;
		}
		mZoomTgt += zoom_brake * 0.4f;
		//理想位置までスライドして止める
		float zoom_add = (mZoomTgt - mCamera.fieldOfView) * 0.75f;
		mCamera.fieldOfView = Mathf.Clamp(
			mCamera.fieldOfView + zoom_add,
			ZOOM_LIMIT_MIN,
			ZOOM_LIMIT_MAX);
	}
	
	//ズーム母指を判別
	private void ZoomTouch()
	{
		// A pinch needs exactly two touches, with at least one moving; otherwise the stored
		// distance resets.
		if(!UIButtonOnClick.IsAllActive || Input.touchCount != ZOOM_TOUCH_NUM)
		{
			//タッチ判定
			mZoomLenOld = 0.0f;
			return;
		}
		
		for(int i = 0; i < ZOOM_TOUCH_NUM; ++i)
		{
			//タッチ情報を独自情報に取り込み
			mZoomTchInf[i] = Input.GetTouch(i);
		}
		bool is_touch = false;
		for(int i = 0; i < ZOOM_TOUCH_NUM; ++i)
		{
			if(mZoomTchInf[i].phase == TouchPhase.Moved)
			{
				is_touch = true;
				break;
			}
		}
		if(!is_touch)
		{
			mZoomLenOld = 0.0f;
			return;
		}
		//2点間距離に変換
		Vector2 zoom_touch_pos0 = CTouch.getScreenPosition();
		Vector2 zoom_touch_pos1 = CTouch.getScreenPosition(mZoomTchInf[1].position);
		Vector2 zoom_fing_pos = zoom_touch_pos1 - zoom_touch_pos0;
		float zoom_len = zoom_fing_pos.magnitude;
		//ズーム反映
		if(mZoomLenOld != 0.0f)
		{
			// Fingers moving together give a positive difference, which raises the target (a wider
			// view). The difference is scaled by ZOOM_LIMIT_MAX.
			float zoom_now = mZoomLenOld - zoom_len;
			mZoomTgt += zoom_now * ZOOM_LIMIT_MAX;
		}
		mZoomLenOld = zoom_len;
	}
	
	//マウスホイールでズーム
	[System.Diagnostics.Conditional("UNITY_EDITOR")]
	private void ZoomMouseWheel()
	{
		if(!UIButtonOnClick.IsAllActive) { return; }
		
		Vector3 mousePos = Input.mousePosition;
		if(0.0f <= mousePos.x && mousePos.x <= Screen.width
		&& 0.0f <= mousePos.y && mousePos.y <= Screen.height)
		{
			// Any scroll up subtracts 10 and any scroll down adds 10, whatever the wheel
			// magnitude.
			float wheelInput = Input.GetAxis("Mouse ScrollWheel");
			const float addAmount = ZOOM_BRAKE_MAX_MARGIN;
			if(0.0f < wheelInput)
			{
				wheelInput = -addAmount;
			}
			else if(wheelInput < 0.0f)
			{
				wheelInput = addAmount;
			}
			mZoomTgt += wheelInput;
		}
	}
	
	private void ChangeLayer(Transform trans, string name)
	{
		foreach(Transform n in trans)
		{
			// The call recurses, so every descendant at any depth gets the layer.
			n.gameObject.layer = LayerMask.NameToLayer(name);
			ChangeLayer(n, name);
		}
	}
};
