// Stands in for NGUI: UICamera, which delivers touches to UI objects as messages (OnPress, OnClick, ...).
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
}
