/*
 * Static hub for a scrollable, zoomable orthographic map view. init binds a camera and a map
 * object and creates the zoom, map and scroll helpers, which read each other's state back through
 * the static getters here. process must run once per frame in the order zoom, then map, then
 * scroll. This lets the map offset itself for the new zoom and lets the scroll clamp against
 * limits rebuilt from the map's position. Rects here store two corner coordinates in x/y and in
 * width/height, not a size.
 */
using UnityEngine;

public class TestCamera
{

	private static Camera mMapCam;
	private static Rect mMapCamWorldRect;

	//マップ.
	private static TestMap mMap;
	private static GameObject mMapObj;
	private static Vector3 mMapPos;

	//スクロール.
	private static TestScroll mScroll;

	//ズーム.
	private static TestZoom mZoom;

	private static Vector3 mPosNow;
	private static float mZoomNow;

	private static bool mIsTouchDisable;

	//カメラ取得.
	public static Camera getMapCamera()
	{
		return mMapCam;
	}

	//カメラの端の座標取得.
	public static Rect getCamWorldRect()
	{
		return mMapCamWorldRect;
	}

	//マップの処理.
	public static TestMap getMap()
	{
		return mMap;
	}
	
	//スクロールの処理.
	public static TestScroll getScroll()
	{
		return mScroll;
	}
	
	//ズーム処理.
	public static TestZoom getZoom()
	{
		return mZoom;
	}

	//移動中に引き戻す範囲の取得.
	public static Rect getMoveBrakeRect()
	{
		return mMap.getMoveBrakeRect();
	}
	
	//移動限界枠の取得.
	public static Rect getMoveLimitRect()
	{
		return mMap.getMoveLimitRect();
	}

	/// <summary>
	/// The setter forwards to the scroll and zoom helpers, so it may only be set between init and
	/// destroy.
	/// </summary>
	public static bool IsTouchDisable
	{
		get
		{
			return mIsTouchDisable;
		}

		set
		{
			mIsTouchDisable = value;

			// こちらも.
			mScroll.IsTouchDisable = value;
			mZoom.IsTouchDisable = value;
		}
	}

	//初期化.
	public static void init(Camera map_cam , GameObject map)
	{
		// Calling init a second time tears down the previous helpers first.
		if( mMapCam != null )
		{
			destroy();
		}
		
		mMapCam = map_cam;
		mMapObj = map;
		mMapPos = map.transform.position;

		//スクロールの生成.
		mScroll = new TestScroll();
		mScroll.create( map_cam );
		
		//ズームの生成.
		mZoom = new TestZoom();
		mZoom.create( map_cam );
		
		//マップの生成.
		mMap = new TestMap();
		mMap.create( map_cam , map );

		// The limits depend on where the map is, so they are built here and rebuilt in process
		// whenever the map moves.
		mMap.updateMoveLimit();
	}
	
	//破棄.
	public static void destroy()
	{
		if( mMapCam == null )
		{
			return;
		}
		
		//スクロールの破棄.
		if( mScroll != null )
		{
			mScroll.destroy();
			mScroll = null;
		}
		
		//ズームの破棄.
		if( mZoom != null )
		{
			mZoom.destroy();
			mZoom = null;
		}
		
		//マップの破棄.
		if( mMap != null )
		{
			mMap.destroy();
			mMap = null;
		}

		mMapCam = null;
	}

	//処理.
	public static void process( bool is_tch_disable = false )
	{
		bool lIsChkAnyDif = false;

		//ズームの処理.
		mZoom.process( is_tch_disable );

		//ズームの検証.
		if( mZoomNow != mMapCam.orthographicSize )
		{
			// A zoom change alters the visible area even if the camera did not move, so it also
			// forces calcWorldRect below.
			mZoomNow = mMapCam.orthographicSize;
			lIsChkAnyDif = true;
		}

		//マップの処理.
		mMap.process( is_tch_disable );
		
		//マップの位置の検証.
		if( mMapPos != mMapObj.transform.position )
		{
			mMapPos = mMapObj.transform.position;
			mMap.updateMoveLimit();
		}

		//スクロールの処理.
		mScroll.process( is_tch_disable );

		//座標の検証.
		if( lIsChkAnyDif || mPosNow != mMapCam.transform.position )
		{
			//カメラの壁を計算.
			calcWorldRect();
		}
	}
	
	//カメラの端を算出.
	public static void calcWorldRect( )
	{
		//現在の座標を保持.
		mPosNow = mMapCam.transform.position;

		//どうにかゼロ座標の値を取る.
		Vector2 lPos = AppManager.GetScrPos_VtoT( Vector2.zero );
		Vector2 lPos2 = lPos;
		
		//スクリーン端.
		lPos2 = AppManager.GetScrPos_VtoT( new Vector2( AppManager.ScreenWidth-1, AppManager.ScreenHeight-1 ) );
		
		//Worldに直す.
		lPos = mMapCam.ScreenToWorldPoint( lPos );
		lPos2 = mMapCam.ScreenToWorldPoint( lPos2 );
		
		//保持.
		mMapCamWorldRect.x = lPos.x;
		mMapCamWorldRect.y = lPos.y;
		mMapCamWorldRect.width = lPos2.x;
		mMapCamWorldRect.height = lPos2.y;
	}
}
