// Stands in for NGUI: UIWidget, a drawable rectangle that keeps its colour, size, depth and pivot.
using UnityEngine;

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, Left, Center, Right }

	Color mColor = Color.white;
	int mWidth = 100;
	int mHeight = 100;
	int mDepth;
	Pivot mPivot = Pivot.Center;
	Material mMat;

	/// <summary>With this set, a BoxCollider on the object follows the widget's size.</summary>
	public bool autoResizeBoxCollider;

	public Color color { get { return mColor; } set { mColor = value; } }

	public override float alpha { get { return mColor.a; } set { Color c = mColor; c.a = value; color = c; } }

	public override float finalAlpha { get { UIPanel p = panel; return alpha * (p != null ? p.finalAlpha : 1f); } }

	public int width
	{
		get { return mWidth; }
		set { mWidth = value; if (autoResizeBoxCollider) ResizeCollider(); }
	}

	public int height
	{
		get { return mHeight; }
		set { mHeight = value; if (autoResizeBoxCollider) ResizeCollider(); }
	}

	public int depth { get { return mDepth; } set { mDepth = value; } }

	public Pivot pivot { get { return mPivot; } set { mPivot = value; } }

	/// <summary>Fraction of the size that lies left of and below the pivot point.</summary>
	internal Vector2 pivotOffset
	{
		get
		{
			switch (mPivot)
			{
				case Pivot.TopLeft: return new Vector2(0f, 1f);
				case Pivot.Top: return new Vector2(0.5f, 1f);
				case Pivot.Left: return new Vector2(0f, 0.5f);
				case Pivot.Right: return new Vector2(1f, 0.5f);
				default: return new Vector2(0.5f, 0.5f);
			}
		}
	}

	/// <summary>The nearest panel at or above this widget.</summary>
	public UIPanel panel { get { return NGUITools.FindOwnInParents<UIPanel>(gameObject); } }

	/// <summary>Looks the panel up again; returns it (null when there is none).</summary>
	public UIPanel CreatePanel() { return panel; }

	/// <summary>The draw call the widget's panel draws it with; null when it has no panel.</summary>
	public UIDrawCall drawCall
	{
		get
		{
			UIPanel p = panel;
			return (p != null && isActiveAndEnabled) ? p.drawCall : null;
		}
	}

	public virtual Material material { get { return mMat; } set { mMat = value; } }

	public virtual Texture mainTexture
	{
		get { Material mat = material; return mat != null ? mat.mainTexture : null; }
		set { }
	}

	public virtual Shader shader
	{
		get { Material mat = material; return mat != null ? mat.shader : null; }
		set { }
	}

	/// <summary>Local rectangle (left, bottom, right, top) the widget covers.</summary>
	public virtual Vector4 drawingDimensions
	{
		get
		{
			Vector2 po = pivotOffset;
			float x0 = -po.x * mWidth;
			float y0 = -po.y * mHeight;
			return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight);
		}
	}

	public override Vector3[] worldCorners
	{
		get
		{
			Vector2 po = pivotOffset;
			float x0 = -po.x * mWidth;
			float y0 = -po.y * mHeight;
			return ToWorld(x0, y0, x0 + mWidth, y0 + mHeight);
		}
	}

	public override void SetRect(float x, float y, float width, float height)
	{
		Vector2 po = pivotOffset;
		this.width = (int)System.Math.Round(width);
		this.height = (int)System.Math.Round(height);
		Transform t = cachedTransform;
		Vector3 pos = t.localPosition;
		pos.x = x + po.x * width;
		pos.y = y + po.y * height;
		t.localPosition = pos;
	}

	/// <summary>Asks for the widget to be drawn again; nothing is drawn here, so there is nothing to redo.</summary>
	public virtual void MarkAsChanged() { }

	/// <summary>Snaps to whole pixels; sprites and textures also take their art's size.</summary>
	public virtual void MakePixelPerfect() { }

	/// <summary>Sizes the BoxCollider on this object (if any) to the widget.</summary>
	public void ResizeCollider()
	{
		BoxCollider box = Own<BoxCollider>(cachedGameObject);
		if (box != null) box.size = new Vector3(mWidth, mHeight, box.size.z);
	}

	/// <summary>Fills the geometry of the widget; nothing calls it here since nothing draws.</summary>
	public virtual void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols) { }
}
