using UnityEngine;

namespace SydeRel
{
	/// <summary>
	/// The first finger (or the left mouse button), read from Input once per frame by process.
	/// Positions come in screen pixels (getPosNow) or as screen positions: the UI camera's world
	/// point when setParam gave a camera, else units of half the screen height from its centre.
	/// The flick and drag lengths are in screen-position units.
	/// </summary>
	public static class CTouch
	{
		public delegate void TouchEventHandler();

		/// <summary>
		/// Raised by process on the frame the finger leaves the screen.
		/// </summary>
		public static event TouchEventHandler OnTouchReleaseEvent;

		private static float	mFlickLen;
		private static float	mDragLen;
		private static Camera	mCamera;
		private static int		mFrame = -1;
		private static bool		mPush;
		private static bool		mKeep;
		private static bool		mRelease;
		private static bool		mDragMode;
		private static Vector3	mPosNow;
		private static Vector3	mPosOld;
		private static Vector3	mPosPush;

		/// <summary>
		/// Clears the touch state; the lengths, the camera and the handlers stay.
		/// </summary>
		public static void init()
		{
			mFrame = -1;
			mPush = false;
			mKeep = false;
			mRelease = false;
			mDragMode = false;
			mPosOld = mPosNow;
			mPosPush = mPosNow;
		}

		/// <param name="flick">Movement in one frame beyond which the held finger drags.</param>
		/// <param name="drag">Distance from the push point beyond which drag mode starts.</param>
		public static void setParam(float flick, float drag, Camera camera)
		{
			mFlickLen = flick;
			mDragLen = drag;
			mCamera = camera;
		}

		/// <summary>
		/// Reads the input. Only the first call in a frame does anything, so several callers may
		/// call it each frame.
		/// </summary>
		public static void process()
		{
			if (mFrame == Time.frameCount)
			{
				return;
			}
			mFrame = Time.frameCount;

			Vector3 pos;
			if (Input.touchCount > 0)
			{
				Touch touch = Input.GetTouch(0);
				mPush = (touch.phase == TouchPhase.Began);
				mRelease = (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled);
				mKeep = !mRelease;
				pos = touch.position;
			}
			else
			{
				mPush = Input.GetMouseButtonDown(0);
				mRelease = Input.GetMouseButtonUp(0);
				mKeep = Input.GetMouseButton(0);
				pos = Input.mousePosition;
			}

			if (mPush)
			{
				mPosNow = pos;
				mPosPush = pos;
				mDragMode = false;
			}
			mPosOld = mPosNow;
			if (mKeep || mRelease)
			{
				mPosNow = pos;
			}
			// Drag mode lasts until the next push, so the release that ends a drag still sees it.
			if (mKeep && (getScreenPosition(mPosNow) - getScreenPosition(mPosPush)).magnitude > mDragLen)
			{
				mDragMode = true;
			}
			if (mRelease && OnTouchReleaseEvent != null)
			{
				OnTouchReleaseEvent();
			}
		}

		public static bool isTouchPush()		{ return mPush; }
		public static bool isTouchKeep()		{ return mKeep; }
		public static bool isTouchRelease()	{ return mRelease; }
		public static bool isDragMode()		{ return mDragMode; }

		/// <summary>
		/// True while the held finger moves more than the flick length in this frame.
		/// </summary>
		public static bool isDrag()
		{
			return mKeep && getScrPosDelta().magnitude > mFlickLen;
		}

		public static Vector3 getPosNow()
		{
			return mPosNow;
		}

		public static Vector3 getScreenPosition()
		{
			return getScreenPosition(mPosNow);
		}

		public static Vector3 getScreenPosition(Vector2 pos)
		{
			if (mCamera != null)
			{
				return mCamera.ScreenToWorldPoint(new Vector3(pos.x, pos.y, 0f));
			}
			float half = Screen.height * 0.5f;
			return new Vector3((pos.x - Screen.width * 0.5f) / half, (pos.y - half) / half, 0f);
		}

		/// <summary>
		/// Movement in screen-position units since the previous frame.
		/// </summary>
		public static Vector3 getScrPosDelta()
		{
			return getScreenPosition(mPosNow) - getScreenPosition(mPosOld);
		}
	}
}
