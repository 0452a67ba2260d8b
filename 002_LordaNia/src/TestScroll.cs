/*
 * Drives drag-to-scroll of the map camera, with inertia and edge limits. Each frame, process reads
 * the touch independently of the camera's own position. It then moves a target by the drag delta
 * or by decaying inertia, eases the camera toward that target, and pushes it back inside
 * TestCamera's limit rect. Near the edges the pull-back rect softens motion, while the limit rect
 * is a hard stop.
 */
using UnityEngine;

public class TestScroll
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

    //タッチできない状態か？.
    private bool mIsTouchDisable;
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
        mTarget = getScrollPos();
    }
    
    //破棄.
    public void destroy()
	{
		if( mMapCam == null )
		{
			return;
		}

		mMapCam = null;
	}
	
	//処理.
	public void process( bool is_tch_disable )
	{
		//座標取得.
		Vector2 lPos = getScrollPos();

        //カメラの位置と場所を合わせておく（ドラッグに使用）.
        setScrollPos( Vector2.zero );
		// The camera is set to zero before the ray and restored afterwards, so the touch position
		// does not drift as the camera itself scrolls during a drag.
		Ray lTouchPos = mMapCam.ScreenPointToRay( SydeRel.CTouch.getPosNow() );
		setScrollPos( lPos );

		mPosOld = mPosNow;
		// The value is negated so that dragging a finger right moves the camera left, and the map
		// follows the finger.
		mPosNow = -lTouchPos.origin;

		bool lIsChkDrug = false;

		//タッチしているかどうか.
		if( mIsTouchNow == false )
		{
			//移動の移動.
			mTarget += mInertiaSpeed;
			// Inertia loses 12% each frame. A speed of 0.1 on one axis falls below the 0.01
			// threshold on the 19th frame.
			mInertiaSpeed *= (0.88f);
			if( System.Math.Abs(mInertiaSpeed.x) < 0.01f && System.Math.Abs(mInertiaSpeed.y) < 0.01f)
			{
				stop();
			}
			
			//移動終了の引き戻し処理.
			brakeMove( 0.45f );

			//通常状態.
			if( SydeRel.CTouch.isTouchPush() == true && mIsTouchDisable == false && is_tch_disable == false )
			{
				// A new press clears the old delta, so a press-and-release without dragging adds
				// no inertia.
				mTouchDif = Vector2.zero;
				mIsTouchNow = true;
			}
		}
		else
		{
			//非タッチ.
			if( SydeRel.CTouch.isTouchKeep() == false || mIsTouchDisable || is_tch_disable )
			{
				mIsTouchNow = false;

				// Releasing hands the last frame's drag delta to the inertia, which keeps a flick
				// moving.
				mInertiaSpeed += mTouchDif;
			}
			//タッチ中.
			else
			{
				//停止する.
				stop();
			}

			//ドラッグ.
			if( SydeRel.CTouch.isDrag() == true && mIsTouchDisable == false && is_tch_disable == false )
			{
				mTouchDif = mPosNow - mPosOld;
				if( brakeMove() )
				{
					//引き戻すテスト.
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
			// Without a drag only 75% of the remaining gap is covered each frame, while a drag
			// jumps straight to the target.
			mSpeed *= (0.75f);
		}
		
		//座標を移動.
		lPos += mSpeed;
		
		//スクロールの座標に設定.
		setScrollPos( lPos );
		
		//停止していない状態で、数値が０.
		if( isStop() == false && System.Math.Abs(mSpeed.x) < 0.01f && System.Math.Abs(mSpeed.y) < 0.01f )
		{
			// The camera snaps onto the target once the step is tiny, and mSpeed becomes zero so
			// isStop reports true.
			stop( true );
		}
		
		//スクロールのワールド座標を算出.
		TestCamera.calcWorldRect();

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
		if( mSpeed == Vector2.zero )
		{
			return true;
		}
		return false;
	}
	
	//移動終了の引き戻し処理.
	private bool brakeMove( float speed_rate = 0 )
	{
		// With speed_rate 0 this only reports whether the camera is past the pull-back rect on a
		// side; with a rate it moves the target by that fraction of the overshoot. For example, a
		// camera edge at -1.0 against a pull-back edge at -0.875 with rate 0.45 moves the target
		// inwards by 0.05625.
		Vector2 lTarget = mTarget;
		
		//引き戻し行き過ぎの限界矩形取得.
		Rect lMoveBrakeRect = TestCamera.getMoveBrakeRect();
		//マップからはみ出ている実際の矩形を保存.
		Rect lCamWorldRect = TestCamera.getCamWorldRect();
		
		//左真ん中より内側にはみ出ている.
		if( lCamWorldRect.x < lMoveBrakeRect.x )
		{
			//引き込み速度が未設定.
			if( speed_rate <= 0 )
			{
				return true;
			}

			//移動先にそれだけ座標加算.
			lTarget.x += ( lMoveBrakeRect.x - lCamWorldRect.x ) * speed_rate;
		}
		//右真ん中より内側にはみ出ている.
		else if( lCamWorldRect.width > lMoveBrakeRect.width )
		{
			//引き込み速度が未設定.
			if( speed_rate <= 0 )
			{
				return true;
			}

			//移動先にそれだけ座標加算.
			lTarget.x += ( lMoveBrakeRect.width - lCamWorldRect.width ) * speed_rate;
		}
		
		//下真ん中より内側にはみ出ている.
		if( lCamWorldRect.y > lMoveBrakeRect.y )
		{
			//引き込み速度が未設定.
			if( speed_rate <= 0 )
			{
				return true;
			}

			//移動先にそれだけ座標加算.
			lTarget.y += ( lMoveBrakeRect.y - lCamWorldRect.y ) * speed_rate;
		}
		//上真ん中より内側にはみ出ている.
		else if( lCamWorldRect.height < lMoveBrakeRect.height )
		{
			//引き込み速度が未設定.
			if( speed_rate <= 0 )
			{
				return true;
			}

			//移動先にそれだけ座標加算.
			lTarget.y += ( lMoveBrakeRect.height - lCamWorldRect.height ) * speed_rate;
		}

		//移動目指す外側座標設定.
		mTarget = lTarget;

		return false;
	}
	
	//リミッターを設けて、移動範囲を制限.
	private Vector2 moveLimit( Vector2 pos )
	{
		Rect lLimitRect = TestCamera.getMoveLimitRect();

		pos.x = Mathf.Clamp( pos.x , lLimitRect.x , lLimitRect.width );
		pos.y = Mathf.Clamp( pos.y , lLimitRect.y  , lLimitRect.height );

		return pos;
	}
	
	//移動制限処理.
	private void limitMove()
	{
		// This moves the camera itself by the full overshoot and pins the target there, so easing
		// cannot push it back out. It also reverses the inertia at a quarter of its speed.
		Vector2 lPos = getScrollPos();

		//カメラの矩形取得.
		Rect lCamRect = TestCamera.getCamWorldRect();

		//移動限界枠取得.
		Rect lLimitRect = TestCamera.getMoveLimitRect();
		
		
		//左.
		if( lCamRect.x < lLimitRect.x )
		{
			//スクロール位置を座標移動.
			lPos.x += (lLimitRect.x - lCamRect.x);
			
			//行き過ぎないように移動値を止める.
			mTarget.x = lPos.x;
			
			//フリック中にどうせ止まるだろうから、逆向きに加速.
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
		
		//スクロールの位置に保存.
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
		// Only x and y change, so the camera keeps its z depth.
		Vector3 lPos = mMapCam.transform.position;
		lPos.x = pos.x;
		lPos.y = pos.y;
		mMapCam.transform.position = lPos;
	}
}
