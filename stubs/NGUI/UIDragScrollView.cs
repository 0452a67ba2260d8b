// Stands in for NGUI: UIDragScrollView, which marks an object as a handle for dragging a scroll view.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
	/// <summary>The scroll view dragged; the nearest one above the object when none is set.</summary>
	public UIScrollView scrollView;

	void Start()
	{
		if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
	}

	void Update() { UICamera.ProcessTouch(); }

	void OnPress(bool pressed)
	{
		if (scrollView != null) scrollView.Press(pressed);
	}

	void OnDrag(Vector2 delta)
	{
		if (scrollView != null) scrollView.Drag(delta);
	}
}
