using UnityEngine;
using SydeRel;

/// <summary>
/// Animation不可かつLegacyなカメラ制御用のクラスです。
/// </summary>
public class CameraManagerFromLegacy : CSingletonMonoBehaviour<CameraManagerFromLegacy>
{

	//通知用関数デリゲート
	public delegate void CallbackAfterMoveCamera();
	public CallbackAfterMoveCamera mFunction = null;

	/// <summary>
	/// 移動方法を表します。
	/// </summary>
	public enum MOVE_TYPE {
		NONE			= -1,
		POS_TO_POS		= 0,	/// 位置指定
		POS_TO_POS_LOOK_AT	,	/// 位置指定（ターゲットを向く）
		FBX				,		/// FBXによるアニメーション
		PREFAB			,		/// Prefabによるアニメーション
	};
	
	// FBX以外用の構造体
	private MOVE_TYPE		mMoveType;
	
	// FBXと同じ座標関係のギミック用の構造体
	private GameObject		mCamera;			// カメラ
	private Transform		mTargetObj;			// カメラ位置移動の基準となる位置。基本はギミックの中心。敵か味方にフォーカスすると具合がいいかと。
	
	// モーション用
	private Vector3 		mCameraStartPos;	// カメラの初期位置
	private Vector3 		mCameraEndPos;		// カメラの最終位置
	private bool 			mIsMoveCamera;		// カメラを移動させるか？

	private Vector3			mLookStartPos;		// カメラが向き続ける目標の初期位置
	private Vector3			mLookEndPos;		// カメラが向き続ける目標の最終位置
	private bool			mIsMoveLookAt;		// カメラが向き続ける目標を移動させるか？

	private float 			mTimeCounter;		// 今の時間
	private float			mMoveTime;			// 移動時間
	
	// カメラモーション用
	private GameObject		mFBXClone;			// コピーしたFBX
	private AnimationClip	mPlayClip;			// 再生中クリップ
	
	// Prefab
	private GameObject		mPrefabClone;		// コピーしたPrefab

	// Prefab, FBXの内部で使う
	private GameObject		mPositionObject;	// 指定位置
	private GameObject		mLookAtObject;		// 目標位置

	// 名前
	static string CAMERA_POSITION_NAME	= "CameraPosition";
	static string LOOK_AT_POSITION_NAME	= "LookAtPosition";

	// public
	/// <summary>
	/// 移動中かどうか？
	/// </summary>
	/// <value><c>true</c> if this instance is move; otherwise, <c>false</c>.</value>
	public bool				isMove { get { return mIsMove; } }

	/// <summary>
	/// ループするか？
	/// </summary>
	/// <value><c>true</c> loop; otherwise, <c>false</c>.</value>
	public bool				isLoop { set { mIsLoop = value; } get { return mIsLoop; } }

	private bool			mIsMove;			// 移動許可
	private bool			mIsLoop;			// ループするか

	//-------------------------------------------------------------
	/// <summary>
	/// 初期化を行います。
	/// </summary>
	private void Awake()
	{
		// A duplicate instance removes itself here; OnDestroy then destroys its whole GameObject
		// as well.
		if ( this != Instance ) {
			Destroy( this );
			return;
		}
		
		// 初期化
		mCamera			= null;
		mTargetObj		= null;
		mCameraStartPos	= Vector3.zero;
		mCameraEndPos	= Vector3.zero;
		mIsMoveCamera	= false;
		
		mLookStartPos	= Vector3.zero;
		mLookEndPos		= Vector3.zero;
		mIsMoveLookAt	= false;
		
		mTimeCounter	= 0.0f;
		mMoveTime		= 0.0f;
		
		// カメラモーション，コピー用
		mFBXClone		= null;
		mPlayClip		= null;
		
		// Prefab，コピー用
		mPrefabClone	= null;

		mPositionObject	= null;
		mLookAtObject	= null;
	}

	//-------------------------------------------------------------
	/// <summary>
	/// 更新を行います。
	/// </summary>
	private void Update()
	{
		if(mIsMove == false)
			return;
		
		if(mMoveType == MOVE_TYPE.POS_TO_POS || mMoveType == MOVE_TYPE.POS_TO_POS_LOOK_AT)
		{
			// With zero duration the rate stays 1, so the camera goes straight to the end point,
			// and LateUpdate ends the move in the same frame because the counter is already at
			// least 0.
			mTimeCounter += TimeManager.deltaTime;
			float rate = 1.0f;
			// ゼロ除算対策
			if(mMoveTime != 0) {
				// 現在の割合を算出
				rate = mTimeCounter / mMoveTime;
			}
			
			// With a target, the start, end and look points are offsets from its position, re-read
			// every frame so the camera follows a moving target; with no target they are world
			// positions.
			Vector3 pos = Vector3.zero;
			if(mTargetObj != null) {
				pos = mTargetObj.position;
			}
			
			// The rate is taken after the counter advances, so the frame in which LateUpdate ends
			// the move reaches rate 1; e.g. 2 s at 0.5 s steps gives rates 0.25, 0.5, 0.75, 1.
			Vector3 ep	= Vector3.Lerp(mCameraStartPos, mCameraEndPos, rate);	// リニア補完
			mCamera.transform.position = ep + pos;
			if (mMoveType == MOVE_TYPE.POS_TO_POS_LOOK_AT)
			{
				Vector3 ec = Vector3.zero;
				// The single-look-point overloads store their point in mLookEndPos with this flag
				// off, so the look point stays fixed.
				if (mIsMoveLookAt) {
					Vector3 cs = Vector3.Lerp(mLookStartPos, mLookEndPos, rate);
					ec = cs + pos;
				} else {
					ec = mLookEndPos + pos;
				}

				// targetの座標をカメラで映す
				mCamera.transform.LookAt(ec);
			}
		}
		else if(mMoveType == MOVE_TYPE.FBX)
		{
			Vector3 pos = Vector3.zero;;
			if(mTargetObj != null) {
				pos = mTargetObj.transform.position;
			}
			// FBX markers are used at their world positions; no target offset is added in this
			// branch.
			mCamera.transform.position = mPositionObject.transform.position;
			mCamera.transform.LookAt(mLookAtObject.transform.position);
		}
		else if(mMoveType == MOVE_TYPE.PREFAB)
		{
			Vector3 pos = Vector3.zero;
			if(mTargetObj != null) {
				pos = mTargetObj.transform.position;
			}
			// Prefab markers are offset by the target position, so the animated path is applied
			// around the target.
			mCamera.transform.position = mPositionObject.transform.position + pos;
			mCamera.transform.LookAt(mLookAtObject.transform.position + pos);
		}
	}

	//-------------------------------------------------------------
	/// <summary>
	/// 更新を終了します。
	/// </summary>
	private void LateUpdate()
	{
		if(mIsMove == false)
			return;
		
		if(mMoveType == MOVE_TYPE.POS_TO_POS || mMoveType == MOVE_TYPE.POS_TO_POS_LOOK_AT)
		{
			// The end is checked after Update has already placed the camera in this frame.
			if(mTimeCounter >= mMoveTime)
			{
				Destroy_PosToPos();
			}
		}
		else if(mMoveType == MOVE_TYPE.FBX)
		{
			// A looping FBX replays its default clip from the start; otherwise the clone is
			// destroyed and the callback runs.
			if(mFBXClone.animation.isPlaying == false)
			{
				// ループフラグがON ?
				if(isLoop == true) {
					// ループ
					mFBXClone.animation.Play();	// アニメーション再生
				}
				else {
					// 破棄
					Destroy_Fbx();
				}
			}
		}
		else if(mMoveType == MOVE_TYPE.PREFAB)
		{
			// A looping prefab replays its clip; otherwise the move ends as soon as its clip stops playing.
			if(mPrefabClone.animation.isPlaying == false)
			{
				if(isLoop == true) {
					mPrefabClone.animation.Play(mPlayClip.name);
				}
				else {
					// 破棄
					Destroy_Prefab();
				}
			}
		}
	}

	//-------------------------------------------------------------
	/// <summary>
	/// Destroy_Commonの共通部分を処理します。
	/// </summary>
	private void Destroy_Common()
	{
		// State is reset before the callback runs, so the callback can start a new move without
		// being rejected.
		mIsMove			= false;
		isLoop			= false;

		// Only the reference is dropped; the camera stays where it was last placed.
		mCamera			= null;

		mMoveType = MOVE_TYPE.NONE;
		
		if (mFunction != null)
		{
			// The callback is copied and cleared before it runs, so a callback that starts a new
			// move keeps that move's callback instead of having it wiped.
			CallbackAfterMoveCamera temp = mFunction;
			mFunction = null;
			temp();
		}
	}

	//-------------------------------------------------------------
	/// <summary>
	/// Destroy_PosToPosを処理します。
	/// </summary>
	private void Destroy_PosToPos()
	{
		mTargetObj		= null;

		Destroy_Common();
	}
	
	//-------------------------------------------------------------
	/// <summary>
	/// mFBXClone用の終了処理を行います。
	/// </summary>
	private void Destroy_Fbx()
	{
		// The markers are children of the clone and go with it, so their references are cleared as
		// well.
		mPositionObject	= null;
		mLookAtObject	= null;

		mTargetObj		= null;

		mPlayClip		= null;
						
		// コピーしたFBXを破棄
		Destroy(mFBXClone);
		mFBXClone	= null;

		Destroy_Common();
	}
	
	//-------------------------------------------------------------
	/// <summary>
	/// mPrefabClone用の終了処理を行います。
	/// </summary>
	private void Destroy_Prefab()
	{
		mPositionObject		= null;
		mLookAtObject		= null;

		mTargetObj			= null;

		mPlayClip			= null;
		
		// コピーしたPrefabを破棄
		Destroy(mPrefabClone);
		mPrefabClone		= null;
		
		Destroy_Common();
	}
	
	//-------------------------------------------------------------
	/// <summary>
	/// オブジェクトを破棄します。
	/// </summary>
	private void OnDestroy()
	{
		// Removing this component for any reason also destroys its GameObject.
		Destroy(gameObject);
	}
	
	//-------------------------------------------------------------
	/// <summary>
	/// 外部から生成処理をするための空メソッドです。
	/// 生成処理はAwakeで行います。
	/// </summary>
	public static void Create()
	{
		// The body is empty; only the read of Instance happens here.
		if ( Instance == null ) {
			// インスタンスの生成はAwake()で行う
		}
	}
	
	//-------------------------------------------------------------
	/// <summary>
	/// プログラム側でカメラを移動させます。ゲーム中の自由攻撃で有効。
	/// </summary>
	/// <returns><c>true</c>, if camera was moved, <c>false</c> otherwise.</returns>
	/// <param name="camera">カメラ</param>
	/// <param name="startPoint">開始位置</param>
	/// <param name="endPoint">終了位置</param>
	/// <param name="time">移動時間</param>
	/// <param name="func">後処理のコールバック</param>
	public bool MoveCamera( GameObject camera, Vector3 startPoint, Vector3 endPoint, float time, CallbackAfterMoveCamera func = null )
	{
		// 移動中ならリジェクト
		if(mIsMove == true)
			return false;
		
		// ゲーム用カメラを指定
		mCamera = camera;
		mTargetObj = null;
		// The camera is placed at once, so it does not show its old position before the first
		// Update.
		camera.transform.position = startPoint;
		
		mCameraStartPos	= startPoint;
		mCameraEndPos	= endPoint;
		// カメラを移動させるかのフラグ
		mIsMoveCamera	= true;

		// ロックオン座標を移動させないので無視
		mIsMoveLookAt	= false;

		// 移動時間
		mMoveTime		= time;
		// 経過時間
		mTimeCounter	= 0.0f;
		
		// 移動許可
		mIsMove			= true;
		
		// コールバック指定用
		mFunction = func;
		
		// 移動中
		mMoveType = MOVE_TYPE.POS_TO_POS;
		
		return true;
	}

	//-----------------------------------
	/// <summary>
	/// プログラム側でカメラを移動させ続けます。
	/// </summary>
	/// <param name="camera">カメラ</param>
	/// <param name="targetObject">ターゲットのGameobject（nullだと、カメラの位置になる）</param><param name="cameraStartPos">カメラの始点</param>
	/// <param name="cameraEndPos">カメラの終点</param>
	/// <param name="lookAtPos">常に見続ける場所</param>
	/// <param name="time">移動にかける時間[秒]</param>
	/// <param name="func">後処理のコールバック</param>
	public bool MoveCameraLookAt( GameObject camera, Transform targetObject, Vector3 cameraStartPos, Vector3 cameraEndPos, Vector3 lookAtPos, float time, CallbackAfterMoveCamera func = null ) {
		// A fixed look point goes in lookEndPos with isMoveLookAt false, which is the value Update
		// reads; lookStartPos is unused.
		return _MoveCameraLookAt( camera, targetObject, cameraStartPos, cameraEndPos, true, Vector3.zero, lookAtPos, false, time, func );
	}

	//-----------------------------------
	/// <summary>
	/// プログラム側でカメラを移動させ続けます。
	/// </summary>
	/// <param name="camera">カメラ</param>
	/// <param name="cameraStartPos">カメラの始点</param>
	/// <param name="cameraEndPos">カメラの終点</param>
	/// <param name="lookAtPos">常に見続ける場所</param>
	/// <param name="time">移動にかける時間[秒]</param>
	/// <param name="func">後処理のコールバック</param>
	public bool MoveCameraLookAt( GameObject camera, Vector3 cameraStartPos, Vector3 cameraEndPos, Vector3 lookAtPos, float time, CallbackAfterMoveCamera func = null ) {
		// A null target makes every point a world position.
		return _MoveCameraLookAt( camera, null, cameraStartPos, cameraEndPos, true, Vector3.zero, lookAtPos, false, time, func );
	}

	//-----------------------------------
	/// <summary>
	/// プログラム側でカメラを移動させ続けます。
	/// </summary>
	/// <param name="camera">カメラ</param>
	/// <param name="target">ターゲット</param>
	/// <param name="cameraStartPos">カメラの始点</param>
	/// <param name="cameraEndPos">カメラの終点</param>
	/// <param name="lookStartPos">カメラの見る点始点</param>
	/// <param name="lookEndPos">カメラの見る点終点</param>
	/// <param name="time">移動にかける時間[秒]</param>
	/// <param name="func">後処理のコールバック</param>
	public bool MoveCameraLookAt( GameObject camera, Transform target, Vector3 cameraStartPos, Vector3 cameraEndPos, Vector3 lookStartPos, Vector3 lookEndPos, float time, CallbackAfterMoveCamera func = null ) {
		// Both look points are interpolated at the same rate as the camera.
		return _MoveCameraLookAt( camera, target, cameraStartPos, cameraEndPos, true, lookStartPos, lookEndPos, true, time, func );
	}

	//-----------------------------------
	/// <summary>
	/// プログラム側でカメラを移動させ続けます。
	/// </summary>
	/// <returns><c>true</c>, if camera was moved, <c>false</c> otherwise.</returns>
	/// <param name="camera">Camera.</param>
	/// <param name="targetObject">指定対象</param>
	/// <param name="cameraStartPos">カメラの始点位置</param>
	/// <param name="cameraEndPos">カメラの終点位置</param>
	/// <param name="isMoveCamera">カメラを動かすか？</param>
	/// <param name="lookStartPos">ターゲットの始点位置</param>
	/// <param name="lookEndPos">ターゲットの終点位置</param>
	/// <param name="isMoveLookAt">カメラが見るターゲット位置を動かすか？</param>
	/// <param name="time">始点から終点までの時間</param>
	/// <param name="func">Func.</param>
	private bool _MoveCameraLookAt(
		GameObject camera
		, Transform targetObject
		, Vector3 cameraStartPos
		, Vector3 cameraEndPos
		, bool isMoveCamera
		, Vector3 lookStartPos
		, Vector3 lookEndPos
		, bool isMoveLookAt
		, float time, CallbackAfterMoveCamera func = null )
	{
		// 移動中ならリジェクト
		if(mIsMove == true)
			return false;
		
		// ゲーム用カメラを指定
		mCamera			= camera;
		mTargetObj		= targetObject;

		mCameraStartPos	= cameraStartPos;
		mCameraEndPos	= cameraEndPos;
		mIsMoveCamera	= isMoveCamera;
		
		mLookStartPos	= lookStartPos;
		mLookEndPos		= lookEndPos;
		mIsMoveLookAt	= isMoveLookAt;
		
		mMoveTime		= time;

		camera.transform.position = cameraStartPos;

		// 経過時間
		mTimeCounter	= 0.0f;
		
		// 移動許可
		mIsMove			= true;
		
		// コールバック指定用
		mFunction = func;
		
		mMoveType = MOVE_TYPE.POS_TO_POS_LOOK_AT;
		
		return true;
	}

	//-------------------------------------------------------------
	/// <summary>
	/// Fbxファイルを使用してカメラを生成、移動します。ギミック演出専用。
	/// </summary>
	/// <param name="camera">カメラ</param>
	/// <param name="targetObject">ターゲット</param>
	/// <param name="fbxFilePath">Fbxファイルパス</param>
	/// <param name="func">終了時のコールバック</param>
	/// <param name="loop">ループフラグ</param>
	public bool MoveCameraFromFBX( GameObject camera, Transform targetObject, string fbxFilePath,  CallbackAfterMoveCamera func = null, bool loop = false )
	{
		// 移動中ならリジェクト
		if(mIsMove == true)
			return false;
		
		// 移動位置元
		mTargetObj		= targetObject;

		return MoveCameraFromFBX(camera, fbxFilePath, func, loop);
	}

	//-------------------------------------------------------------
	/// <summary>
	/// Fbxファイルを使用してカメラを生成、移動します。
	/// </summary>
	/// <param name="camera">カメラ</param>
	/// <param name="fbxFilePath">Fbxファイルパス</param>
	/// <param name="func">終了時のコールバック</param>
	/// <param name="loop">ループフラグ</param>
	public bool MoveCameraFromFBX( GameObject camera, string fbxFilePath, CallbackAfterMoveCamera func = null, bool loop = false )
	{
		// 移動中ならリジェクト
		if(mIsMove == true)
			return false;

		// Fbxを複製
		mFBXClone = FTBSUtility.createObjectCopy<GameObject>( fbxFilePath );

		// 子要素から位置と注視点を取得
		mPositionObject = mFBXClone.transform.Find(CAMERA_POSITION_NAME).gameObject;
		// Transform.Find returns null for a missing child, so the asset needs children with these
		// names directly under its root; otherwise this throws after the clone exists and before
		// mIsMove is set.
		mLookAtObject	= mFBXClone.transform.Find(LOOK_AT_POSITION_NAME).gameObject;

		// カメラを指定
		mCamera			= camera;

		// 移動許可
		mIsMove			= true;

		// ループフラグ
		mIsLoop			= loop;

		// コールバック指定用
		mFunction 		= func;

		// FBX移動
		mMoveType = MOVE_TYPE.FBX;

		// アニメーション開始
		mFBXClone.animation.Play();

		// 再生中のクリップを保持
		mPlayClip		= mFBXClone.animation.clip;

		return true;
	}

	//-------------------------------------------------------------
	/// <summary>
	/// Prefabを使用してカメラを生成、移動します。ギミック演出専用。
	/// </summary>
	/// <param name="camera">カメラ</param>
	/// <param name="targetObject">ターゲットオブジェクト</param>
	/// <param name="prefubPath">Prefubファイルパス</param>
	/// <param name="clipPath">Animationファイルパス</param>
	public bool MoveCameraFromPrefab( GameObject camera, Transform targetObject, string prefubPath, string clipPath, CallbackAfterMoveCamera func = null )
	{
		// 移動中ならリジェクト
		if(mIsMove == true)
			return false;
		
		// 移動位置元
		mTargetObj		= targetObject;
		
		// This overload never loops.
		return MoveCameraFromPrefab(camera, prefubPath, clipPath, func, false);
	}
	//-------------------------------------------------------------
	/// <summary>
	/// Prefabを使用してカメラを生成、移動します。ギミック演出専用。
	/// </summary>
	/// <param name="camera">Camera.</param>
	/// <param name="prefabPath">Prefab file path</param>
	/// <param name="clipPath">Animation file path</param>
	/// <param name="func">Func.</param>
	/// <param name="loop">If set to <c>true</c> loop.</param>
	public bool MoveCameraFromPrefab( GameObject camera, string prefabPath, string clipPath, CallbackAfterMoveCamera func = null, bool loop = false )
	{
		// 移動中ならリジェクト
		if(mIsMove == true)
			return false;

		// コピー
		mPrefabClone = FTBSUtility.createObjectCopy<GameObject>( prefabPath );

		// The clip is added under its own name and played by that name below. A path that loads no
		// AnimationClip leaves mPlayClip null, and the next line throws.
		mPlayClip = FTBSUtility.getResource( clipPath, typeof(AnimationClip) ) as AnimationClip;
		mPrefabClone.animation.AddClip(mPlayClip, mPlayClip.name);

		// 指定位置，指定先を子要素から抽出
		mPositionObject = mPrefabClone.transform.Find(CAMERA_POSITION_NAME).gameObject;
		// Same child-name requirement as in the FBX case.
		mLookAtObject	= mPrefabClone.transform.Find(LOOK_AT_POSITION_NAME).gameObject;
		
		// カメラを指定
		mCamera			= camera;
		
		// 移動許可
		mIsMove			= true;
		
		// ループフラグ
		mIsLoop			= loop;
		
		// コールバック指定用
		mFunction 		= func;
		
		// Prefab移動
		mMoveType = MOVE_TYPE.PREFAB;
		
		// アニメーション再生
		mPrefabClone.animation.Play(mPlayClip.name);
		
		return true;
	}

	//-------------------------------------------------------------
	/// <summary>
	/// 前回のプログラム側で移動させたカメラを移動停止させます。
	/// </summary>
	public void CurrentMoveCancel()
	{
		// Cancelling still runs the completion callback through Destroy_Common; with no move in
		// progress nothing happens.
		switch(mMoveType)
		{
		case MOVE_TYPE.POS_TO_POS:
		case MOVE_TYPE.POS_TO_POS_LOOK_AT:
			Destroy_PosToPos();
			break;
		case MOVE_TYPE.FBX:
			Destroy_Fbx();
			break;
		case MOVE_TYPE.PREFAB:
			Destroy_Prefab();
			break;
		default:
			break;
		}
	}

	//-------------------------------------------------------------
	/// <summary>
	/// 前回のプログラム側で移動させたカメラを現在の位置不問にてスキップし移動停止させます。
	/// </summary>
	public void CurrentMoveSkip()
	{
		switch(mMoveType)
		{
		case MOVE_TYPE.POS_TO_POS:
		case MOVE_TYPE.POS_TO_POS_LOOK_AT:
			// Position moves have no skip; they run until their time is used up.
			break;
		// Setting the time to the clip length and sampling applies the final pose now, so the next
		// Update puts the camera at the end. The move itself ends in LateUpdate once the animation
		// stops playing.
		case MOVE_TYPE.FBX:
			// アニメーション再生
			AnimationState anm = mFBXClone.animation[mPlayClip.name];
			// アニメーション再生最終位置指定
			anm.time = anm.length;
			// アニメーションの再生位置をアニメーションファイル上の指定時間位置に移動して停止させてアニメーション再生
			mFBXClone.animation.Sample();
			break;
		case MOVE_TYPE.PREFAB:
			// Uses the clip added by name in MoveCameraFromPrefab.
			AnimationState anm2 = mPrefabClone.animation[mPlayClip.name];
			anm2.time = anm2.length;
			mPrefabClone.animation.Sample();
			break;
		default:
			break;
		}
	}
}
