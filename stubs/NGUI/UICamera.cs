// Stands in for NGUI: UICamera, which delivers touches to UI objects as messages (OnPress, OnClick, OnDrag, ...).
using UnityEngine;

public class UICamera : MonoBehaviour
{
	/// <summary>One touch (or the mouse) and the objects it is over and pressed on.</summary>
	public class MouseOrTouch
	{
		public Vector2 pos;
		public GameObject current;
		public GameObject pressed;
	}

	/// <summary>The touch being handled; null outside of a message delivery.</summary>
	public static MouseOrTouch currentTouch;

	/// <summary>The object the last touch was over.</summary>
	public static GameObject hoveredObject;

	/// <summary>The object selected by the last press.</summary>
	public static GameObject selectedObject;

	static MouseOrTouch mTouch = new MouseOrTouch();

	/// <summary>Pixels a finger moves from where it went down before it drags.</summary>
	const float DragThreshold = 40f;

	static int mFrame = -1;
	static GameObject mDragged;
	static Vector2 mDownPos;
	static bool mDragging;

	/// <summary>
	/// Sends the message to every component of go, as a touch on it would: while it runs, currentTouch is
	/// the touch over go, and go is the hovered object; a press also makes it the pressed and selected one.
	/// </summary>
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (!NGUITools.GetActive(go)) return;
		mTouch.pos = Input.mousePosition;
		mTouch.current = go;
		hoveredObject = go;
		if (funcName == "OnPress" && obj is bool && (bool)obj)
		{
			mTouch.pressed = go;
			selectedObject = go;
		}
		MouseOrTouch previous = currentTouch;
		currentTouch = mTouch;
		try
		{
			go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
		}
		finally
		{
			currentTouch = previous;
			if (funcName == "OnPress" && obj is bool && !(bool)obj) mTouch.pressed = null;
		}
	}

	/// <summary>
	/// Reads the first finger once a frame (the drag handles call it) and delivers a drag: the finger goes down on a drag
	/// handle (UIDragScrollView) under it; once it has moved past the drag threshold the handle is pressed, it gets
	/// OnDrag with each move, and OnPress(false) when the finger lifts. A tap is not delivered here: the host clicks.
	/// </summary>
	public static void ProcessTouch()
	{
		if (mFrame == Time.frameCount || Input.touchCount == 0) return;
		mFrame = Time.frameCount;
		Touch touch = Input.GetTouch(0);
		if (touch.phase == TouchPhase.Began)
		{
			mDragged = HandleUnder(touch.position);
			mDownPos = touch.position;
			mDragging = false;
			return;
		}
		if (mDragged == null) return;
		if (!mDragging && (touch.position - mDownPos).magnitude > DragThreshold)
		{
			mDragging = true;
			Notify(mDragged, "OnPress", true);
		}
		if (mDragging && touch.deltaPosition != Vector2.zero) Notify(mDragged, "OnDrag", touch.deltaPosition);
		if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
		{
			if (mDragging) Notify(mDragged, "OnPress", false);
			mDragged = null;
		}
	}

	/// <summary>The drag handle nearest the camera under the screen point, seen through the camera that draws its layer.</summary>
	static GameObject HandleUnder(Vector2 pos)
	{
		GameObject found = null;
		float nearest = float.MaxValue;
		foreach (Camera cam in Camera.allCameras)
		{
			foreach (RaycastHit hit in Physics.RaycastAll(cam.ScreenPointToRay(pos), float.MaxValue, cam.cullingMask))
			{
				GameObject go = hit.collider.gameObject;
				if (hit.distance < nearest && UIRect.Own<UIDragScrollView>(go) != null && NGUITools.FindCameraForLayer(go.layer) == cam)
				{
					nearest = hit.distance;
					found = go;
				}
			}
		}
		return found;
	}
}
