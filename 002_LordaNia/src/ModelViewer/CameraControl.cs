/*
 * Orbit camera: Start parents this camera to a new "target" object at targetPosition, so rotating
 * that object swings the camera around it. Left-drag rotates, middle-drag moves the target, and a
 * two-finger pinch changes the distance. In the MV_Model_DS scene, input is ignored while the
 * cursor is over that scene's menus.
 */
using UnityEngine;

namespace ModelViewer{
	public class CameraControl : MonoBehaviour{
		
		//回転スピード
		private const float ROTATION_SPEED = 5.0f;
		
		private const float ZOOM_SPEED = 200.0f;

		//注視点
		public  Vector3 targetPosition = Vector3.zero;
		
		//選択中のtargetオブジェクト
		private GameObject mTargetObject;
		
		//マウス座標取得用
		private Vector3 mOldPosition;
		
		public float distance = 2.0f;
		
		private float interval;	//ピンチイン・ピンチアウト用
		
		public float transitionVolume = 1.0f;	//移動量
		
		public float rotateVolume = 0.1f;		//回転量
		
		public float zoomVolume = 1.0f;			//ズーム量


		//マウスドラッグ追加
		private Vector3 original;
		private float angle_x = 0;
		private float angle_y = 0;
		private bool isDragging = false;
		
		
		void Start ()
		{
			GameObject ob;
			ob = mTargetObject = new GameObject( "target" );
			ob.transform.position = targetPosition;
			ob.transform.LookAt( this.transform.position );
			// From here on the camera moves with the target, which is what Translate and Rotate
			// act on.
			this.transform.parent = mTargetObject.transform;
			
			this.transform.LookAt( targetPosition );
			// Zoom(0) keeps distance unchanged but places the camera exactly that far from the
			// target along its current direction.
			Zoom( 0 );
		}


		private bool isDragged = false; //角度の変更（ドラッグ時）
		private bool isPinched = false; //角度の変更（スクロール時）

		// Update is called once per frame
		void Update ()
		{
			if ( Application.loadedLevelName == "MV_Model_DS" && MV_Model_DS.IsHitCursorOnMenu() ) {
				return;
			}

			//MouseDown時の座標取得
			if( Input.GetMouseButtonDown( 0 ) ){
				mOldPosition = Input.mousePosition;
			}
			
			/* 角度（回転） */
			//Drag(回転処理）
			MouseDragEvent();


			//スマートフォン対応
			if ( Input.touchCount == 0 ) {
				isPinched = false;
			} else if ( Input.touchCount == 2 ) {
				//*-- ピンチ操作
				if ( Input.touches[ 0 ].phase == TouchPhase.Began ||
				     Input.touches[ 1 ].phase == TouchPhase.Began ) {
					// The baseline spread is taken when a finger lands. It then follows the
					// current spread each frame, so zoom stops while the fingers stay still.
					interval = Vector2.Distance ( Input.touches[ 0 ].position, Input.touches[ 1 ].position );
				}

				float distance_a = Vector2.Distance ( Input.touches[ 0 ].position, Input.touches[ 1 ].position );
				// A spread that grows by 100 pixels gives +0.5. Zoom negates it, so distance drops
				// by 0.5 times zoomVolume and the camera moves in.
				Zoom ( ( ( distance_a - interval ) / ZOOM_SPEED ) );
				interval = distance_a;

				isPinched = true;
			}

		}

		//マウスドラッグ（回転処理）
		void MouseDragEvent()
		{
			Vector3 temp_new		= Input.mousePosition;
			// mOldPosition is refreshed at the end of every call, so Delta is the movement since
			// the previous frame.
			Vector3 Delta				= Input.mousePosition - mOldPosition;
			
			if ( Input.GetMouseButton( 0 ) ) {	//左クリック押下時
				if ( Delta.magnitude > 0.0f ) {
					Vector3 rotateAngle = Delta * rotateVolume;
					// x and y are swapped, so horizontal mouse motion turns about the y axis. A 10
					// pixel move right with rotateVolume 0.1 adds 1 degree of yaw.
					Rotate( new Vector3 ( rotateAngle.y, rotateAngle.x, 0 ) );
				}
			} else if ( Input.GetMouseButton( 2 ) ) {	//中ボタン
				if ( Delta.magnitude > 0.0f ) {
					var distance = Delta * transitionVolume;
					Translate( -distance * 0.01f );
				}
			} else {
			}

			mOldPosition = temp_new;
		}
		
		//ズーム用の関数
		void Zoom ( float wheel )
		{
			wheel *= -1;
			distance += wheel * zoomVolume;
			// distance never goes below 0.5. If the camera sits within 0.01 of the target there is
			// no direction to use, and the position is left as it is.
			distance = Mathf.Max( 0.5f, distance );

			Vector3 vec = this.transform.position - targetPosition;
			if( vec.magnitude > 0.01f ) {
				vec.Normalize();
				this.transform.position = targetPosition + vec * distance;
			}
		}

		//カメラの上下左右の移動用（注視点の移動）
		void Translate( Vector3 vec )
		{
			Transform targetTfm = mTargetObject.transform;
			// Moves happen in the target's own axes, so panning follows the target's current
			// rotation.
			vec.x *= -1;
			targetTfm.Translate( Vector3.right * vec.x );
			targetTfm.Translate( Vector3.up * vec.y );
			targetPosition = targetTfm.position;
		}

		//カメラの回転用
		void Rotate( Vector3 eulerAngle )
		{
			Transform targetTfm = mTargetObject.transform;
			targetTfm.localEulerAngles = targetTfm.localEulerAngles + eulerAngle;
			this.transform.LookAt( targetPosition );
		}
	}
}
