using System;
using UnityEngine;
using SydeRel;

/// <summary>
/// The home map's drag scroll (TestScroll's behaviour on MapCamera's rects): the camera follows
/// the finger with inertia, is pulled back inside the brake rect and clamped to the limit rect.
/// setScrlPos/setScrlTgtPos place it from code and startAutoMove flies it to a point.
/// </summary>
public class MapScroll
{
	//移動先.
	private Vector2 mTarget;

	//タッチスピード.
	private Vector2 mTouchDif;

	//スクロール移動スピード.
	private Vector2 mSpeed;

	//慣性スピード.
	private Vector2 mInertiaSpeed;

	//座標を保存しておく(ドラッグ用).
	private Vector2 mPosNow;
	private Vector2 mPosOld;

	//自分でタッチしているか.
	private bool mIsTouchNow;

	//カメラ.
	private Camera mMapCam;

	//自動移動.
	private bool mIsAutoMove;
	private Vector2 mAutoFrom;
	private Vector2 mAutoTo;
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
		mTarget = getScrollPos();
	}

	//破棄.
	public void destroy()
	{
		mMapCam = null;
		mIsAutoMove = false;
		mAutoEnd = null;
	}

	//処理.
	public void process( bool is_tch_disable )
	{
		//自動移動中は入力を受け付けない.
		if( mIsAutoMove )
		{
			processAutoMove();
			return;
		}

		//座標取得.
		Vector2 lPos = getScrollPos();

		//カメラの位置と場所を合わせておく（ドラッグに使用）.
		setScrollPos( Vector2.zero );
		Ray lTouchPos = mMapCam.ScreenPointToRay( CTouch.getPosNow() );
		setScrollPos( lPos );

		mPosOld = mPosNow;
		// Negated so that dragging moves the camera the opposite way to the finger.
		mPosNow = -lTouchPos.origin;

		bool lIsChkDrug = false;

		//タッチしているかどうか.
		if( mIsTouchNow == false )
		{
			//移動の移動.
			mTarget += mInertiaSpeed;
			mInertiaSpeed *= (0.88f);
			if( System.Math.Abs(mInertiaSpeed.x) < 0.01f && System.Math.Abs(mInertiaSpeed.y) < 0.01f )
			{
				stop();
			}

			//移動終了の引き戻し処理.
			brakeMove( 0.45f );

			//通常状態.
			if( CTouch.isTouchPush() == true && IsTouchDisable == false && is_tch_disable == false )
			{
				mTouchDif = Vector2.zero;
				mIsTouchNow = true;
			}
		}
		else
		{
			//非タッチ.
			if( CTouch.isTouchKeep() == false || IsTouchDisable || is_tch_disable )
			{
				mIsTouchNow = false;

				// On release the last frame's drag delta becomes the flick's inertia.
				mInertiaSpeed += mTouchDif;
			}
			//タッチ中.
			else
			{
				stop();
			}

			//ドラッグ.
			if( CTouch.isDrag() == true && IsTouchDisable == false && is_tch_disable == false )
			{
				mTouchDif = mPosNow - mPosOld;
				// A drag past the brake rect moves at half speed.
				if( brakeMove() )
				{
					mTouchDif = mTouchDif / 2.0f;
				}
				mTarget += mTouchDif;
				lIsChkDrug = true;
			}
		}

		//時間をかけて到達する.
		mSpeed = mTarget - lPos;

		//ドラッグしていない状態なら止まりやすく.
		if( lIsChkDrug == false )
		{
			mSpeed *= (0.75f);
		}

		//座標を移動.
		lPos += mSpeed;
		setScrollPos( lPos );

		//停止していない状態で、数値が０.
		if( isStop() == false && System.Math.Abs(mSpeed.x) < 0.01f && System.Math.Abs(mSpeed.y) < 0.01f )
		{
			stop( true );
		}

		//スクロールのワールド座標を算出.
		MapCamera.calcWorldRect();

		//移動限界設定処理.
		limitMove();
	}

	//移動停止.
	public void stop( bool is_force = false )
	{
		if( is_force )
		{
			setScrollPos( mTarget );
			mSpeed = Vector2.zero;
		}
		mInertiaSpeed = Vector2.zero;
	}

	//停止しているか.
	public bool isStop()
	{
		return mSpeed == Vector2.zero;
	}

	//スクロール位置の取得(カメラのワールド座標).
	public Vector3 getScrlPosVec3()
	{
		return mMapCam.transform.position;
	}

	//スクロール位置の設定(即座に移動).
	public void setScrlPos( Vector2 pos )
	{
		setScrollPos( pos );
		MapCamera.calcWorldRect();
	}

	//スクロールの移動先の設定(慣性は止める).
	public void setScrlTgtPos( Vector2 pos )
	{
		mTarget = pos;
		mInertiaSpeed = Vector2.zero;
	}

	//指定位置へsec秒で移動し、着いたらend_actを呼ぶ.
	public void startAutoMove( Vector3 pos, float sec, Action end_act )
	{
		mIsAutoMove = true;
		mIsTouchNow = false;
		mAutoFrom = getScrollPos();
		mAutoTo = pos;
		mAutoTime = 0f;
		mAutoSec = sec;
		mAutoEnd = end_act;
	}

	//自動移動の処理.
	private void processAutoMove()
	{
		mAutoTime += Time.deltaTime;
		float perc = ( mAutoSec <= 0f ) ? 1f : Mathf.Clamp01( mAutoTime / mAutoSec );
		Vector2 lPos = Easing.Func( (Vector3)mAutoFrom, (Vector3)mAutoTo, perc, Easing.TYPE.SINUSOIDAL_IN_OUT );
		setScrollPos( lPos );
		MapCamera.calcWorldRect();

		if( perc >= 1f )
		{
			// The move ends where it was sent; the next touch scroll starts from there.
			mIsAutoMove = false;
			mTarget = lPos;
			mSpeed = Vector2.zero;
			mInertiaSpeed = Vector2.zero;
			Action end = mAutoEnd;
			mAutoEnd = null;
			end.Call();
		}
	}

	//移動終了の引き戻し処理.
	private bool brakeMove( float speed_rate = 0 )
	{
		Vector2 lTarget = mTarget;

		//引き戻し行き過ぎの限界矩形取得.
		Rect lMoveBrakeRect = MapCamera.getMvBrakeRect();
		//マップからはみ出ている実際の矩形を保存.
		Rect lCamWorldRect = MapCamera.getCamWorldRect();

		//左.
		if( lCamWorldRect.x < lMoveBrakeRect.x )
		{
			if( speed_rate <= 0 ) { return true; }
			lTarget.x += ( lMoveBrakeRect.x - lCamWorldRect.x ) * speed_rate;
		}
		//右.
		else if( lCamWorldRect.width > lMoveBrakeRect.width )
		{
			if( speed_rate <= 0 ) { return true; }
			lTarget.x += ( lMoveBrakeRect.width - lCamWorldRect.width ) * speed_rate;
		}

		//下.
		if( lCamWorldRect.y > lMoveBrakeRect.y )
		{
			if( speed_rate <= 0 ) { return true; }
			lTarget.y += ( lMoveBrakeRect.y - lCamWorldRect.y ) * speed_rate;
		}
		//上.
		else if( lCamWorldRect.height < lMoveBrakeRect.height )
		{
			if( speed_rate <= 0 ) { return true; }
			lTarget.y += ( lMoveBrakeRect.height - lCamWorldRect.height ) * speed_rate;
		}

		mTarget = lTarget;

		return false;
	}

	//移動制限処理.
	private void limitMove()
	{
		Vector2 lPos = getScrollPos();

		//カメラの矩形取得.
		Rect lCamRect = MapCamera.getCamWorldRect();

		//移動限界枠取得.
		Rect lLimitRect = MapCamera.getMvLimitRect();

		//左.
		if( lCamRect.x < lLimitRect.x )
		{
			lPos.x += (lLimitRect.x - lCamRect.x);
			mTarget.x = lPos.x;
			mInertiaSpeed.x *= -0.25f;
		}
		//右.
		else if( lCamRect.width > lLimitRect.width )
		{
			lPos.x += (lLimitRect.width - lCamRect.width);
			mTarget.x = lPos.x;
			mInertiaSpeed.x *= -0.25f;
		}

		//下.
		if( lCamRect.y > lLimitRect.y )
		{
			lPos.y += (lLimitRect.y - lCamRect.y);
			mTarget.y = lPos.y;
			mInertiaSpeed.y *= -0.25f;
		}
		//上.
		else if( lCamRect.height < lLimitRect.height )
		{
			lPos.y += (lLimitRect.height - lCamRect.height);
			mTarget.y = lPos.y;
			mInertiaSpeed.y *= -0.25f;
		}

		setScrollPos( lPos );
	}

	//スクロール位置の取得.
	private Vector2 getScrollPos()
	{
		return mMapCam.transform.position;
	}

	//スクロール位置の設定.
	private void setScrollPos( Vector2 pos )
	{
		// Only x and y change; the camera's z depth is kept.
		Vector3 lPos = mMapCam.transform.position;
		lPos.x = pos.x;
		lPos.y = pos.y;
		mMapCam.transform.position = lPos;
	}
}
