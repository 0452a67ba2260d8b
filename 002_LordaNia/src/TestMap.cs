/*
 * Keeps the map object and its movement limits. When the camera's orthographic size changes,
 * process slides the map so the zoom stays anchored on TestZoom's touch point. updateMoveLimit
 * rebuilds the limit and pull-back rects around the map's position.
 */
using UnityEngine;

public class TestMap
{
	private Camera mMapCam;
	private GameObject mMapObj;

	//移動範囲枠(中心から).
	private Rect mMoveBrakeRect;
	private Rect mMoveLimitRect;

	//ズーム処理.
	private float mZoomNow;
	private float mZoomOld;

	//マップカメラ取得.
	public Camera getMapCamera()
	{
		return mMapCam;
	}

	//引き戻しの限界取得.
	public Rect getMoveBrakeRect()
	{
		return mMoveBrakeRect;
	}
	
	//移動限界の取得.
	public Rect getMoveLimitRect()
	{
		return mMoveLimitRect;
	}
	
	//初期化.
	public void create( Camera map_cam , GameObject map )
	{
		if( mMapCam != null || mMapObj != null )
		{
			destroy();
		}

		mMapCam = map_cam;
		mMapObj = map;
	}
	
	//破棄.
	public void destroy()
	{
		if( mMapCam == null && mMapObj == null )
		{
			return;
		}

		mMapCam = null;
		mMapObj = null;
	}
	
	//処理.
	public void process( bool is_tch_disable )
	{
		//ズーム取得.
		Vector3 lPos = TestCamera.getZoom().getTouchPos();
		Vector3 lPosMap = TestCamera.getMapCamera().transform.position;

		//ズーム処理.
		mZoomOld = mZoomNow;
		mZoomNow = mMapCam.orthographicSize;
		
		//比較.
		if( mZoomOld != 0 && mZoomOld != mZoomNow )
		{
			// The offset is skipped on the first frame, while mZoomOld is still 0. For example,
			// zooming from 1.5 to 1.0 with the camera 0.5 right of the touch point gives 0.5 * 0.5
			// / 1.0 = 0.25 along x.
			Vector3 lDif = lPosMap-lPos;
			lDif /= (float)mZoomNow;

			Vector3 lSld =  (mZoomOld - mZoomNow) * lDif;
			lSld.z = 0;
			mMapObj.transform.Translate( lSld );
		}
	}
	
	//移動限界設定.
	public void updateMoveLimit()
	{
		// x/width hold the left/right edges and y/height the top/bottom edges, so a map at x = 1
		// gives left -1.125 and right 3.125.
		mMoveLimitRect = new Rect(-2.125f,2.13f,2.125f,-2.13f);
		
		Vector3 lPosOffset = mMapObj.transform.position;
		mMoveLimitRect.x += lPosOffset.x;
		mMoveLimitRect.y += lPosOffset.y;
		mMoveLimitRect.width += lPosOffset.x;
		mMoveLimitRect.height += lPosOffset.y;
		
		//引き戻す限界.
		float lPX = mMoveLimitRect.x + (0.25f);
		float lPY = mMoveLimitRect.y + (-0.25f);
		float lPW = mMoveLimitRect.width + (-0.25f);
		float lPH = mMoveLimitRect.height + (0.25f);
        mMoveBrakeRect = new Rect(lPX, lPY, lPW, lPH);
    }
}
