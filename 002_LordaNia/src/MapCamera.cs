/*
 * Keeps one map camera and its scroll and zoom helpers in static state, and works out the camera's
 * world rectangle and movement limits. init must run before process or the IsTouchDisable setter,
 * because both use the helpers directly. setMoveLimit reads the map background markers and the top
 * and bottom UI markers. It stores the limit and brake rectangles and the screen margins, and it
 * resets the zoom. calcWorldRect then turns the screen area between those margins into world
 * corners, so it should follow setMoveLimit.
 */
using UnityEngine;
using SydeRel;

public static class MapCamera
{
	private static Camera mMapCam = null;				// マップカメラを参照
	/// <summary>
	/// Holds the last result of calcWorldRect, and stays an empty Rect until calcWorldRect has been
	/// called.
	/// </summary>
	private static Rect mMapCamWorldRect = new Rect();	// マップカメラのワールド矩形
	
	private static MapScroll mScrl = null;		// 移動処理を参照
	private static MapZoom mZoom = null;		// 拡大縮小処理を参照

	private static bool mIsTouchDisable = false;	// 入力停止フラグ

	//カメラの移動制限
	private static Rect mMvBrakeRect = new Rect();		// ブレーキ用矩形
	/// <summary>
	/// Both limit rectangles keep left and top in x and y, but keep the right and bottom edges in
	/// the width and height slots, not sizes.
	/// </summary>
	private static Rect mMvLimitRect = new Rect();		// 完全な移動制限用矩形
	public static Rect getMvBrakeRect(){ return mMvBrakeRect; }
	public static Rect getMvLimitRect(){ return mMvLimitRect; }

	/// <summary>
	/// Both margins are screen offsets written by setMoveLimit; while they are zero,
	/// getCalcWorldRect covers the whole screen height.
	/// </summary>
	private static float mMvTopMargin = 0;		// 上部有効範囲
	private static float mMvBottomMargin = 0;	// 下部有効範囲

	// カメラ
	public static Camera getCamera(){ return mMapCam; }
	public static Rect getCamWorldRect(){ return mMapCamWorldRect; }

	// スクロール/ズーム
	public static MapScroll getScrl(){ return mScrl; }
	public static MapZoom getZoom(){ return mZoom; }

	// 入力停止フラグ
	public static bool IsTouchDisable
	{
		get{ return mIsTouchDisable; }
		// Passes the flag on to the scroll and zoom helpers, so it throws if init has not run yet.
		set
		{
			mIsTouchDisable = value;
			mScrl.IsTouchDisable = value;
			mZoom.IsTouchDisable = value;
		}
	}

	// マップカメラの初期化
	public static void init( Camera map_cam )
	{
		// A second init first releases the previous helpers through destroy, so only one
		// scroll/zoom pair exists at a time.
		if( mMapCam != null )
		{
			destroy();
		}
	
		// カメラ
		mMapCam = map_cam;
		
		// スクロール
		mScrl = new MapScroll();
		mScrl.create( mMapCam );
		
		// ズーム
		mZoom = new MapZoom();
		mZoom.create( mMapCam );
	}
	// マップカメラの破棄
	public static void destroy()
	{
		// Without a camera nothing is released, so helpers can only be destroyed while a camera is
		// set.
		if( mMapCam == null ){ return; }
			
		if( mScrl != null ){ mScrl.destroy(); mScrl = null; }
		if( mZoom != null ){ mZoom.destroy(); mZoom = null; }
		
		// カメラ
		mMapCam = null;
	}
	
	// マップカメラの制御
	public static void process( bool is_tch_disable=false )
	{
		// 拡大縮小
		mZoom.process( is_tch_disable );
		
		// 平行移動
		mScrl.process( is_tch_disable );
	}
	
	// カメラの矩形を取得する算出処理
	// ※ NGUI用のカメラの矩形を得る
	private static Rect getCalcWorldRect()
	{
		Vector2 pos_tl;
		Vector2 pos_br;
		{
			// カメラの有効判定範囲(矩形)
			//	※UIが占める領域を考慮したカメラが受け付ける範囲
			pos_tl = AppManager.GetScrPos_VtoT( new Vector2( 0, mMvTopMargin ) );	// Top座標系に変換
			// Uses the bottom-right pixel, raised by the bottom margin, so the area covered by the
			// bottom UI is left out.
			pos_br = AppManager.GetScrPos_VtoT( new Vector2( (AppManager.ScreenWidth-1), AppManager.ScreenHeight-1-mMvBottomMargin) );
		
			// カメラの有効判定範囲(矩形)を使用し、カメラの矩形を求める
			//	※ これにより、カメラの画面占有率などが変わってもカメラが受け付ける画面座標は変わらない
			pos_tl = mMapCam.ScreenToWorldPoint( pos_tl );
			pos_br = mMapCam.ScreenToWorldPoint( pos_br );
		}
		
		// Returns the two corners as x, y, width, height, the same corner layout the limit
		// rectangles use.
		return new Rect( pos_tl.x, pos_tl.y, pos_br.x, pos_br.y );
	}
	// カメラの矩形を算出処理
	// ※ NGUI用のカメラの矩形を算出する
	public static void calcWorldRect()
	{
		// 計算結果を代入
		mMapCamWorldRect = getCalcWorldRect();
	}
	
	// カメラの移動制限を行う矩形を算出
	public static void setMoveLimit()
	{
		GameObject move_root = QuestScene.Instance.MoveRootObject;
		GameObject map_root = QuestScene.Instance.MapRootObject;
		// MapBg must have TopLeft and BottomRight children; if a lookup returns null, the
		// .gameObject access throws.
		GameObject map_bg = map_root.transform.FindChild( "MapBg" ).gameObject;
		GameObject top_left = map_bg.transform.FindChild( "TopLeft" ).gameObject;
		GameObject bottom_right = map_bg.transform.FindChild( "BottomRight" ).gameObject;

		// マップ背景のスケールと中心補正
		float scale_x = move_root.transform.localScale.x * map_bg.transform.localScale.x;
		float scale_y = move_root.transform.localScale.y * map_bg.transform.localScale.y;
		// Half of the background's local position is added to each marker before scaling by the
		// parent scale times the background scale.
		float ofs_x = map_bg.GetLocalPositionX() / 2f;
		float ofs_y = map_bg.GetLocalPositionY() / 2f;

		// 完全な移動制限を行う範囲を設定
		float limit_l = ( top_left.GetLocalPositionX() + ofs_x ) * scale_x;
		float limit_t = ( top_left.GetLocalPositionY() + ofs_y ) * scale_y;
		float limit_r = ( bottom_right.GetLocalPositionX() + ofs_x ) * scale_x;
		float limit_b = ( bottom_right.GetLocalPositionY() + ofs_y ) * scale_y;
		mMvLimitRect = new Rect( limit_l, limit_t, limit_r, limit_b );

		// 上部有効範囲
		Transform top = AppManager.PlayerTopUI.transform.FindChild( "Top" );
		Vector3 top_pos = top.transform.FindChild( "MapCameraLimit" ).transform.position;
		top_pos = AppManager.SystemUICamera.WorldToScreenPoint( top_pos );
		top_pos = AppManager.GetScrPos_TtoV( top_pos );
		// Top margin is the marker's y after conversion by GetScrPos_TtoV, taken as distance from
		// the top.
		mMvTopMargin = top_pos.y;

		// 下部有効範囲
		Transform bottom = AppManager.PlayerTopUI.transform.FindChild( "Bottom" );
		Vector3 bottom_pos = bottom.transform.FindChild( "MapCameraLimit" ).transform.position;
		bottom_pos = AppManager.SystemUICamera.WorldToScreenPoint( bottom_pos );
		bottom_pos = AppManager.GetScrPos_TtoV( bottom_pos );
		// Bottom margin is measured up from the screen's bottom edge: with a height of 1136 and a
		// marker at 1036 it is 100.
		mMvBottomMargin = AppManager.ScreenHeight - bottom_pos.y;

		// 最大ズーム
		mZoom.ZOOM_MAX = 1.8f * ( mMvLimitRect.y / 2.133333f );
		mZoom.setVal( mZoom.ZOOM_MAX, true );

		// 画面上で移動制限の影響を受ける範囲を設定
		float brake_l = mMvLimitRect.x + 0.25f;
		// Insets each edge by 0.25, assuming top is above bottom: limits (-5, 3, 5, -3) give a
		// brake rectangle of (-4.75, 2.75, 4.75, -2.75).
		float brake_t = mMvLimitRect.y - 0.25f;
		float brake_r = mMvLimitRect.width - 0.25f;
		float brake_b = mMvLimitRect.height + 0.25f;
		mMvBrakeRect = new Rect( brake_l, brake_t, brake_r, brake_b );
	}
}
