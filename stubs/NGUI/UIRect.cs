// Stands in for NGUI: UIRect, the base of widgets and panels (alpha, corners, rect, start/update hooks).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	GameObject mGo;
	Transform mTrans;

	public GameObject cachedGameObject { get { if (mGo == null) mGo = gameObject; return mGo; } }
	public Transform cachedTransform { get { if (mTrans == null) mTrans = transform; return mTrans; } }

	/// <summary>Own alpha of this rectangle.</summary>
	public abstract float alpha { get; set; }

	/// <summary>Alpha multiplied by the alpha of the panels above it.</summary>
	public abstract float finalAlpha { get; }

	/// <summary>Corners in world space: bottom-left, top-left, top-right, bottom-right.</summary>
	public abstract Vector3[] worldCorners { get; }

	/// <summary>Sets the size and places the rectangle so its bottom-left corner is at (x, y) of the parent.</summary>
	public abstract void SetRect(float x, float y, float width, float height);

	/// <summary>Called when the rectangle may have moved to another parent.</summary>
	public virtual void ParentHasChanged() { }

	protected virtual void Awake() { }
	protected virtual void OnStart() { }
	protected virtual void OnUpdate() { }

	protected void Start() { OnStart(); }
	protected void Update() { OnUpdate(); }

	internal static T Own<T>(GameObject go) where T : Component
	{
		// A plain look-up that never adds the component, so a missing one stays missing.
		T[] found = go.GetComponents<T>();
		return (found != null && found.Length > 0) ? found[0] : null;
	}

	internal Vector3[] ToWorld(float x0, float y0, float x1, float y1)
	{
		Transform t = cachedTransform;
		return new Vector3[] {
			t.TransformPoint(new Vector3(x0, y0, 0f)),
			t.TransformPoint(new Vector3(x0, y1, 0f)),
			t.TransformPoint(new Vector3(x1, y1, 0f)),
			t.TransformPoint(new Vector3(x1, y0, 0f)),
		};
	}
}
