/*
 * Drives the map camera's orthographicSize on each process call: either an eased auto zoom, or a
 * held two-finger pinch that changes mTarget, after which the size closes three quarters of its
 * gap to mTarget. Outside a pinch, limit pulls mTarget back toward ZOOM_MIN..ZOOM_MAX; setZoomSize
 * clamps the camera itself to that range widened by ZOOM_MARGIN. create must come first, since
 * every other call reads the camera.
 */
using System;
using UnityEngine;
using SydeRel;

/// <summary>
/// The home map's two-finger pinch zoom on the map camera's orthographicSize (TestZoom's
/// behaviour), pulled back inside ZOOM_MIN..ZOOM_MAX when not touched. MapCamera.setMoveLimit sets
/// ZOOM_MAX from the map's size; setVal and startAutoZoom set the zoom from code.
/// </summary>
public class MapZoom
{
	//サイズ.
	public const float ZOOM_MIN = 1.0f;
	public float ZOOM_MAX = 1.5f;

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

	//タッチ情報.
	private Touch[] mTouchInf = new Touch[TOUCH_NUM];

	//自動ズーム.
	private bool mIsAutoZoom;
	private float mAutoFrom;
	private float mAutoTo;
	private float mAutoTime;
	private float mAutoSec;
	private Action mAutoEnd;

	//タッチできない状態か？.
	public bool IsTouchDisable { get; set; }

	//初期化.
	public void create( Camera map_cam )
	{
		if( mMapCam != null )
		{
			destroy();
		}

		mMapCam = map_cam;
		mTarget = getZoomSize();
	}

	//破棄.
	public void destroy()
	{
		mMapCam = null;
		mIsAutoZoom = false;
		mAutoEnd = null;
	}

	//更新.
	public void process( bool is_tch_disable )
	{
		//自動ズーム中は入力を受け付けない.
		if( mIsAutoZoom )
		{
			processAutoZoom();
			return;
		}

		//タッチしている状態かの確認.
		if( mIsTouchNow == false )
		{
			//無操作中だったら範囲内に戻す.
			limit( 0.45f );

			//タッチ開始.
			if( Input.touchCount == TOUCH_NUM && IsTouchDisable == false && is_tch_disable == false )
			{
				// Zero marks no distance yet, so the first moved frame only records the finger gap
				// and changes nothing.
				mLenOld = 0;
				mIsTouchNow = true;
			}
		}
		else
		{
			//タッチ終了.
			if( Input.touchCount != TOUCH_NUM || IsTouchDisable || is_tch_disable )
			{
				mIsTouchNow = false;
			}

			//最終サイズの計算.
			mTarget += calcSpeed();
		}

		//目標地点までもっていく.
		mSpeed = ( mTarget - getZoomSize() ) * 0.75f;
		// E.g. target 1.5 and size 1.0 give a speed of 0.375, so the size becomes 1.375.
		setZoomSize( getZoomSize() + mSpeed );

		//スピードが止まっているかどうか.
		if( isStop() == false && System.Math.Abs(mSpeed) < 0.01f )
		{
			// Snaps to mTarget once a step falls under 0.01, so the size settles exactly instead
			// of creeping.
			stop( true );
		}
	}

	//強制的に前の地点に止まる.
	public void stop( bool is_force = false )
	{
		mSpeed = 0.0f;

		if( is_force )
		{
			setZoomSize( mTarget );
		}
	}

	//停止しているか.
	public bool isStop()
	{
		return mSpeed == 0;
	}

	//ズーム値の設定(is_forceなら即座に、そうでなければprocessで近づく).
	public void setVal( float val, bool is_force )
	{
		mTarget = val;
		if( is_force )
		{
			stop( true );
		}
	}

	//指定ズームへsec秒で変化し、着いたらend_actを呼ぶ.
	public void startAutoZoom( float val, float sec, Action end_act )
	{
		mIsAutoZoom = true;
		mIsTouchNow = false;
		mAutoFrom = getZoomSize();
		mAutoTo = val;
		mAutoTime = 0f;
		mAutoSec = sec;
		mAutoEnd = end_act;
	}

	//ズーム情報の取得.
	public float getZoomSize()
	{
		return mMapCam.orthographicSize;
	}

	//自動ズームの処理.
	private void processAutoZoom()
	{
		mAutoTime += Time.deltaTime;
		float perc = ( mAutoSec <= 0f ) ? 1f : Mathf.Clamp01( mAutoTime / mAutoSec );
		setZoomSize( Easing.Func( mAutoFrom, mAutoTo, perc, Easing.TYPE.SINUSOIDAL_IN_OUT ) );

		if( perc >= 1f )
		{
			mIsAutoZoom = false;
			// The next touch-driven process starts from the reached size instead of pulling back
			// to an old target.
			mTarget = mAutoTo;
			mSpeed = 0f;
			Action end = mAutoEnd;
			mAutoEnd = null;
			end.Call();
		}
	}

	//制限処理.
	private void limit( float speed_rate )
	{
		float lLimit = 0;

		if( mTarget < ZOOM_MIN )
		{
			lLimit = ZOOM_MIN - mTarget;
		}
		else if( mTarget > ZOOM_MAX )
		{
			lLimit = ZOOM_MAX - mTarget;
		}

		// With ZOOM_MAX 1.5, a target of 2.0 gives lLimit -0.5 and moves to 1.775; repeated calls
		// close the gap by 45% each.
		mTarget += (lLimit*speed_rate);
	}

	//ズーム.
	private void setZoomSize( float size )
	{
		// With the defaults the camera size stays within 0.75..1.75, even if mTarget lies further
		// out.
		mMapCam.orthographicSize = Mathf.Clamp( size, ZOOM_MIN-ZOOM_MARGIN, ZOOM_MAX+ZOOM_MARGIN );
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
		bool lIsBegin = false;
		for( int i = 0 ; i < TOUCH_NUM ; i++ )
		{
			mTouchInf[i] = Input.GetTouch( i );
			if( mTouchInf[i].phase == TouchPhase.Moved )
			{
				lIsBegin = true;
			}
		}
		if( lIsBegin == false )
		{
			return 0;
		}

		float lNow = 0;

		//スクリーン座標.
		Vector2 posA = CTouch.getScreenPosition();
		Vector2 posB = CTouch.getScreenPosition( mTouchInf[1].position );
		float lDis = (posB - posA).magnitude;

		//ピンチイン.
		if( mLenOld != 0 )
		{
			// Fingers spreading from 100 to 120 give -20, shrinking the orthographic size, which
			// zooms in; pinching together grows it.
			lNow = mLenOld - lDis;
		}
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

		//超えた率で減速する.
		lNow *= 1.0f - Mathf.Clamp( System.Math.Abs(lRateSub) * 0.01f, 0, 1 );

		return lNow;
	}
}
