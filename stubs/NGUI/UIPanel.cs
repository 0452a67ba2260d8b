// Stands in for NGUI: UIPanel, the container that orders, fades and clips the widgets below it.
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect
{
	/// <summary>Every enabled panel.</summary>
	internal static List<UIPanel> list = new List<UIPanel>();

	/// <summary>The project's own depth band of this panel (kept beside depth by UIDepthManager).</summary>
	public UIDepthManager.PANEL_DEPTH mPanelDepth;

	[SerializeField] float mAlpha = 1f;
	[SerializeField] int mDepth;
	[SerializeField] Vector4 mClipRange;
	[SerializeField] Vector2 mClipOffset;
	UIDrawCall mDrawCall;

	public int depth { get { return mDepth; } set { mDepth = value; } }

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

	public override float finalAlpha
	{
		get
		{
			Transform parent = cachedTransform.parent;
			UIPanel above = parent != null ? NGUITools.FindOwnInParents<UIPanel>(parent.gameObject) : null;
			return mAlpha * (above != null ? above.finalAlpha : 1f);
		}
	}

	/// <summary>A panel clips once its clip region has a size.</summary>
	internal bool hasClipping { get { return mClipRange.z > 0f && mClipRange.w > 0f; } }

	/// <summary>Clip region (centre x, centre y, width, height) in the panel's own space.</summary>
	public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }

	/// <summary>How far the clip region has been shifted (a scroll view moves the panel and shifts it back).</summary>
	internal Vector2 clipOffset { get { return mClipOffset; } set { mClipOffset = value; } }

	/// <summary>The region actually shown: the clip region plus its offset, or the whole view when not clipping.</summary>
	public Vector4 finalClipRegion
	{
		get
		{
			Vector2 size = GetViewSize();
			if (hasClipping) return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, size.x, size.y);
			return new Vector4(mClipOffset.x, mClipOffset.y, size.x, size.y);
		}
	}

	/// <summary>Size of the clip region, or of the screen when the panel does not clip.</summary>
	public Vector2 GetViewSize()
	{
		if (hasClipping) return new Vector2(mClipRange.z, mClipRange.w);
		return new Vector2(Screen.width, Screen.height);
	}

	public override Vector3[] worldCorners
	{
		get
		{
			Vector4 cr = finalClipRegion;
			float hx = cr.z * 0.5f, hy = cr.w * 0.5f;
			return ToWorld(cr.x - hx, cr.y - hy, cr.x + hx, cr.y + hy);
		}
	}

	public override void SetRect(float x, float y, float width, float height)
	{
		mClipRange = new Vector4(x + width * 0.5f, y + height * 0.5f, width, height);
	}

	/// <summary>Every enabled widget this panel draws (those whose nearest panel it is).</summary>
	public List<UIWidget> widgets
	{
		get
		{
			List<UIWidget> result = new List<UIWidget>();
			foreach (UIWidget w in GetComponentsInChildren<UIWidget>())
				if (w.enabled && w.panel == this) result.Add(w);
			return result;
		}
	}

	/// <summary>Whether the widget shows: it is not fully transparent and, when this panel clips, it overlaps the clip region.</summary>
	public bool IsVisible(UIWidget w)
	{
		if (w == null || !w.isActiveAndEnabled || w.finalAlpha < 0.001f) return false;
		if (!hasClipping) return true;
		Vector4 cr = finalClipRegion;
		float left = cr.x - cr.z * 0.5f, right = cr.x + cr.z * 0.5f;
		float bottom = cr.y - cr.w * 0.5f, top = cr.y + cr.w * 0.5f;
		Vector3[] corners = w.worldCorners;
		Transform t = cachedTransform;
		Vector3 a = t.InverseTransformPoint(corners[0]);
		Vector3 b = t.InverseTransformPoint(corners[2]);
		float minX = System.Math.Min(a.x, b.x), maxX = System.Math.Max(a.x, b.x);
		float minY = System.Math.Min(a.y, b.y), maxY = System.Math.Max(a.y, b.y);
		return maxX >= left && minX <= right && maxY >= bottom && minY <= top;
	}

	/// <summary>The draw call of this panel, made on first use.</summary>
	internal UIDrawCall drawCall
	{
		get
		{
			if (mDrawCall == null) mDrawCall = UIDrawCall.Create(this);
			return mDrawCall;
		}
	}

	internal void ForgetDrawCall() { mDrawCall = null; }

	void OnEnable() { if (!list.Contains(this)) list.Add(this); }

	void OnDisable() { list.Remove(this); }
}
