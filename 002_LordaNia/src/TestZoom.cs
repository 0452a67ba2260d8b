/*
 * Handles pinch zoom by changing the map camera's orthographic size. Each frame, process eases the
 * size toward mTarget. During a two-finger touch, calcSpeed adds the change in finger distance to
 * the target; without one, limit pulls the target back into ZOOM_MIN..ZOOM_MAX. The size itself
 * may overshoot that range by ZOOM_MARGIN. mTouchPos is read by TestMap to anchor the zoom.
 */
using UnityEngine;

public class TestZoom
{
    //ズームタイプ.
    //サイズ.
    public const float ZOOM_MIN = 1.0f;
    public const float ZOOM_MAX = 1.5f;
	public const float ZOOM_DIF = (0.5f);
	public const float ZOOM_DEFAULT = (1.0f);

	//ギリギリマップの端が見れない時に出るマージン.
	public const float ZOOM_MARGIN = (0.25f);
	
	
	//タッチ情報の数.
	private const int TOUCH_NUM = 2;
	
	//古い距離.
	private float mLenOld;
	
	//距離の移動先.
	private float mTarget;
	
	//距離のスピード.
	private float mSpeed;

	//自分でタッチしているか.
	private bool mIsTouchNow;
	
	//カメラ.
	private Camera mMapCam;

	//タッチ座標(ズーム時に座標を固定する).
	private Vector3 mTouchPos;

	//タッチ情報.
	Touch[] mTouchInf = new Touch[TOUCH_NUM];

    //タッチできない状態か？.
    private bool mIsTouchDisable;

	public Vector3 getTouchPos()
	{
		return mTouchPos;
	}

    public bool IsTouchDisable
    {
        get
        {
            return mIsTouchDisable;
        }

        set
        {
            mIsTouchDisable = value;
        }
    }

    //初期化.
    public void create( Camera map_cam )
    {
        if (mMapCam != null)
        {
            destroy();
        }

        mMapCam = map_cam;
        mTarget = getZoomSize();
    }
    
    //破棄.
    public void destroy()
	{
	}
	
	//更新.
	public void process( bool is_tch_disable )
	{
		//サイズの取得.
		float lTarget = getZoomSize();
		
		//タッチしている状態かの確認.
		if( mIsTouchNow == false )
		{
			//無操作中だったら範囲内に戻す.
			limit( 0.45f );

			//タッチ開始.
			if( Input.touchCount == TOUCH_NUM && mIsTouchDisable == false && is_tch_disable == false )
			{
				// Zeroing mLenOld makes the first calcSpeed call only record the distance, so the
				// pinch starts without a jump.
				mLenOld = 0;
				mIsTouchNow = true;

				//タッチした中心座標を保存.
				for( int i = 0 ; i < TOUCH_NUM ; i++ )
				{
					mTouchInf[i] = Input.GetTouch(i);

					//カメラからのレイを作って、タッチ座標とする.
					Vector3 lTouchPosDif0 = mMapCam.ScreenPointToRay( mTouchInf[0].position ).origin;
					Vector3 lTouchPosDif1 = mMapCam.ScreenPointToRay( mTouchInf[1].position ).origin;
					
					//それぞれのタッチの中心点を保存.
					mTouchPos = ((lTouchPosDif1 - lTouchPosDif0)/2.0f) + lTouchPosDif0;
				}
			}
		}
		else
		{

			//タッチ終了.
			if( Input.touchCount != TOUCH_NUM || mIsTouchDisable || is_tch_disable)
			{
				mIsTouchNow = false;
			}
			
			//速度の計算.
			float lSpeed = calcSpeed();
			
			//最終サイズの計算.
			mTarget +=lSpeed;
		}
		
		
		//目標地点までもっていく.
		mSpeed = (mTarget - getZoomSize() ) * 0.75f;
		
		//目標値に追加.
		lTarget = getZoomSize() + mSpeed; 
		// The size covers 75% of the gap to the target each frame, and setZoomSize clamps it to
		// 0.75..1.75.
		setZoomSize( lTarget );
		
		//スピードが止まっているかどうか.
		if( isStop() == false && System.Math.Abs(mSpeed) < 0.01f )
		{
			// stop(true) snaps to the target, still clamped, and zeroes mSpeed.
			stop( true );
		}
	}
	
	//強制的に前の地点に止まる.
	public void stop( bool is_force = false )
	{
		mSpeed = 0.0f;

		//強制的に止める.
		if( is_force )
		{
			setZoomSize( mTarget );
		}
	}
	
	//停止しているか.
	public bool isStop()
	{
		if( mSpeed == 0 )
		{
			return true;
		}
		return false;
	}
	
	//制限処理.
	private void limit( float speed_rate )
	{
		// Pulls the target part of the way back into range. A target of 0.8 at rate 0.45 becomes
		// 0.8 + 0.2 * 0.45 = 0.89, and a target already in range is unchanged.
		float lTarget = mTarget;

		//引き戻し先調整.
		float lLimit = 0;
		
		if( lTarget < ZOOM_MIN )
		{
			lLimit = ZOOM_MIN - lTarget;
		}
		else if( lTarget > ZOOM_MAX )
		{
			lLimit = ZOOM_MAX - lTarget;
		}

		//引き戻し先の適応.
		lTarget += (lLimit*speed_rate);

		mTarget = lTarget;
	}

	//ズーム.
	private void setZoomSize( float size )
	{
		mMapCam.orthographicSize = Mathf.Clamp(size , TestZoom.ZOOM_MIN-ZOOM_MARGIN, TestZoom.ZOOM_MAX+ZOOM_MARGIN );
	}

	//ズーム情報の取得.
	private float getZoomSize()
	{
		return mMapCam.orthographicSize;
	}
	
	//速度の計算.
	private float calcSpeed()
	{
		//タッチの数.
		if( Input.touchCount != TOUCH_NUM )
		{
			return 0;
		}
		
		//タッチの数だけループ.
		for( int i = 0 ; i < TOUCH_NUM ; i++ )
		{
			mTouchInf[i] = Input.GetTouch( i );
		}
		
		//タッチが移動したかどうか.
		bool lIsBegin = false;
		// Nothing changes unless exactly two touches exist and at least one of them moved this
		// frame.
		for( int i = 0 ; i < TOUCH_NUM ; i++ )
		{
			if( mTouchInf[i].phase == TouchPhase.Moved )
			{
				lIsBegin = true;
				break;
			}
		}
		if( lIsBegin == false )
		{
			return 0;
		}
		
		float lNow = 0;
		
		//スクリーン座標.
		Vector2 posA = SydeRel.CTouch.getScreenPosition();
		Vector2 posB = SydeRel.CTouch.getScreenPosition( mTouchInf[1].position );
		
		Vector2 lDif = posB - posA;		//差.
		float lDis = lDif.magnitude;	//距離.
		
		//過去データのチェック.
		//ピンチイン.
		if( mLenOld != 0 )
		{
			//ズームの速度計算.
			float lSub = mLenOld - lDis;
			// A shrinking distance gives a positive step and a larger orthographic size, so
			// pinching in zooms out.
			lNow = lSub * 1.0f;
		}
		
		//新しいズームを保存.
		mLenOld = lDis;
		
		//限界を超えていると換算して、先に減速の処理をする.
		float lToZ = mTarget + lNow;
		
		float lRateSub = 0;
		if( lToZ < ZOOM_MIN )
		{
			lRateSub = ZOOM_MIN - lToZ;
		}
		else if( lToZ > ZOOM_MAX )
		{
			lRateSub = ZOOM_MAX - lToZ;
		}
		
		//どれくらい限界を超えたか.
		float lCut = 1.0f - Mathf.Clamp( System.Math.Abs(lRateSub) * 0.01f , 0 , 1);
		
		//超えた率で減速する.
		lNow *= lCut;
		
		
		return lNow;
	}

    //マウススクロールのズーム（デバッグ表示用）.
    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    private void mouseScrollWheel()
	{
		//カメラからのスクリーンの位置取得.
		Vector3 lCameraScreenPos = Input.mousePosition;

		//画面内判定.
		if( lCameraScreenPos.x >= 0 && lCameraScreenPos.x <= Screen.width &&
		    lCameraScreenPos.y >= 0 && lCameraScreenPos.y <= Screen.height )
		{
			//マウスのスクロールホイールを取める.
			float lValue = Input.GetAxis("Mouse ScrollWheel");
			float lMag = 0.1f;
			// Wheel forward lowers the target by 0.1, and wheel back raises it, anchoring on the
			// cursor's world point. Calls to this method are compiled only when UNITY_EDITOR is
			// defined.
			if( lValue > 0.0f )
			{
				lValue = -lMag;
				
				Vector3 lTouchMouseSt = mMapCam.ScreenPointToRay( lCameraScreenPos ).origin;
				mTouchPos = lTouchMouseSt;
				
			}
			else if( lValue < 0.0f )
			{
				lValue = lMag;
				Vector3 lTouchMouseSt = mMapCam.ScreenPointToRay( lCameraScreenPos ).origin;
				mTouchPos = lTouchMouseSt;
			}
			
			mTarget += lValue;
		}
	}
}
