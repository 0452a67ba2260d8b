// Stands in for NGUI: UIScrollView, which scrolls the contents of its panel (moving the panel, shifting its clip back) as a finger drags them.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical }

	public delegate void OnDragNotification();

	/// <summary>Asked before the view springs back to its start; true means the handler did it itself (a local patch).</summary>
	public delegate bool SpringToStartPosNotification();

	public Movement movement = Movement.Horizontal;

	/// <summary>With this set, contents that fit in the panel cannot be dragged.</summary>
	public bool disableDragIfFits;

	/// <summary>How far a released drag carries on.</summary>
	public float momentumAmount = 35f;

	/// <summary>The speed the contents move at after a drag.</summary>
	public Vector3 currentMomentum = Vector3.zero;

	public UIProgressBar horizontalScrollBar;
	public UIProgressBar verticalScrollBar;

	/// <summary>Called when a drag of the contents ends.</summary>
	public OnDragNotification onDragFinished;

	public SpringToStartPosNotification onSpringToStartPos;

	UIPanel mPanel;
	bool mPressed;

	/// <summary>The panel on the scroll view's object. A scroll view's panel clips; one without a clip region (a placeholder's)
	/// shows one blank widget's size, a cell of a blank list.</summary>
	public UIPanel panel
	{
		get
		{
			if (mPanel == null)
			{
				mPanel = GetComponent<UIPanel>();
				if (mPanel != null && !mPanel.hasClipping) mPanel.baseClipRegion = new Vector4(0f, 0f, 100f, 100f);
			}
			return mPanel;
		}
	}

	public bool canMoveHorizontally { get { return movement == Movement.Horizontal; } }
	public bool canMoveVertically { get { return movement == Movement.Vertical; } }

	/// <summary>The box around every widget below the scroll view, in its own space.</summary>
	public Bounds bounds
	{
		get
		{
			Transform root = transform;
			bool any = false;
			Vector3 min = Vector3.zero, max = Vector3.zero;
			foreach (UIWidget w in GetComponentsInChildren<UIWidget>())
			{
				if (!w.enabled) continue;
				foreach (Vector3 corner in w.worldCorners)
				{
					Vector3 p = root.InverseTransformPoint(corner);
					if (!any) { min = max = p; any = true; continue; }
					min = new Vector3(System.Math.Min(min.x, p.x), System.Math.Min(min.y, p.y), System.Math.Min(min.z, p.z));
					max = new Vector3(System.Math.Max(max.x, p.x), System.Math.Max(max.y, p.y), System.Math.Max(max.z, p.z));
				}
			}
			return new Bounds((min + max) * 0.5f, max - min);
		}
	}

	/// <summary>
	/// Scrolls to a fraction of the scrollable range on each axis the view moves along: x = 0 shows the
	/// left end and 1 the right end; y = 0 shows the bottom and 1 the top.
	/// </summary>
	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		UIPanel p = panel;
		if (p == null) return;
		Bounds b = bounds;
		Vector4 clip = p.finalClipRegion;
		Vector2 delta = Vector2.zero;

		if (canMoveHorizontally)
		{
			float range = System.Math.Max(0f, b.size.x - clip.z);
			float left = b.min.x + range * x;
			delta.x = left + clip.z * 0.5f - clip.x;
		}
		if (canMoveVertically)
		{
			float range = System.Math.Max(0f, b.size.y - clip.w);
			float top = b.max.y - range * (1f - y);
			delta.y = top - clip.w * 0.5f - clip.y;
		}
		MoveRelative(delta);
	}

	/// <summary>Shows the start of the contents (left end, or top) and stops any motion.</summary>
	public void ResetPosition()
	{
		currentMomentum = Vector3.zero;
		SetDragAmount(0f, 1f, false);
	}

	/// <summary>A finger goes down on the contents (stopping their motion and any spring) or lifts, which ends the drag.</summary>
	public void Press(bool pressed)
	{
		if (pressed && enabled && gameObject.activeInHierarchy)
		{
			mPressed = true;
			currentMomentum = Vector3.zero;
			SpringPanel spring = UIRect.Own<SpringPanel>(gameObject);
			if (spring != null) spring.enabled = false;
		}
		else if (!pressed && mPressed)
		{
			mPressed = false;
			if (onDragFinished != null) onDragFinished();
		}
	}

	/// <summary>The pressed finger moved by delta screen pixels: the contents follow it along the view's axis, and
	/// gather momentum (momentumAmount percent of each move, in world units).</summary>
	public void Drag(Vector2 delta)
	{
		Camera cam = NGUITools.FindCameraForLayer(gameObject.layer);
		if (!mPressed || cam == null) return;
		Vector3 offset = cam.ScreenToWorldPoint(Input.mousePosition) - cam.ScreenToWorldPoint(Input.mousePosition - (Vector3)delta);
		if (!canMoveHorizontally) offset.x = 0f;
		if (!canMoveVertically) offset.y = 0f;
		offset.z = 0f;
		MoveAbsolute(offset);
		currentMomentum = offset * (momentumAmount * 0.01f);
	}

	/// <summary>Released contents carry on at their momentum, which halves each tenth of a second until it is spent.</summary>
	void Update()
	{
		if (mPressed || currentMomentum == Vector3.zero) return;
		MoveAbsolute(currentMomentum);
		currentMomentum *= Mathf.Pow(0.5f, Time.deltaTime * 10f);
		if (currentMomentum.sqrMagnitude < 1e-8f) currentMomentum = Vector3.zero;
	}

	/// <summary>Moves the contents by a world offset.</summary>
	void MoveAbsolute(Vector3 offset)
	{
		Transform p = transform.parent;
		MoveRelative(p == null ? -offset : p.InverseTransformPoint(Vector3.zero) - p.InverseTransformPoint(offset));
	}

	/// <summary>Moves the shown region by delta in the panel's space: the panel goes the other way and its clip follows.</summary>
	internal void MoveRelative(Vector2 delta)
	{
		UIPanel p = panel;
		if (p == null || (delta.x == 0f && delta.y == 0f)) return;
		p.clipOffset = new Vector2(p.clipOffset.x + delta.x, p.clipOffset.y + delta.y);
		Transform t = transform;
		t.localPosition = t.localPosition - new Vector3(delta.x, delta.y, 0f);
	}
}
