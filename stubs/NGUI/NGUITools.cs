// Stands in for NGUI: NGUITools, helpers to add children, destroy objects and find cameras and parents.
using UnityEngine;

public static class NGUITools
{
	/// <summary>An empty child of parent, placed at the parent's origin on the parent's layer.</summary>
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject();
		Attach(parent, go);
		return go;
	}

	/// <summary>A copy of prefab made a child of parent, placed at the parent's origin on the parent's layer.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		Attach(parent, go);
		return go;
	}

	/// <summary>An empty child named after T, carrying a new T.</summary>
	public static T AddChild<T>(GameObject parent) where T : Component
	{
		GameObject go = AddChild(parent);
		go.name = typeof(T).Name;
		return go.AddComponent<T>();
	}

	static void Attach(GameObject parent, GameObject go)
	{
		if (go == null || parent == null) return;
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
	}

	/// <summary>Destroys the object; a GameObject also leaves its parent at once.</summary>
	public static void Destroy(Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		Object.Destroy(obj);
	}

	/// <summary>The camera that draws the given layer: the first enabled camera whose culling mask holds it.</summary>
	public static Camera FindCameraForLayer(int layer)
	{
		int mask = 1 << layer;
		Camera cam = Camera.main;
		if (cam != null && (cam.cullingMask & mask) != 0) return cam;
		foreach (Camera c in Camera.allCameras)
			if (c != null && (c.cullingMask & mask) != 0) return c;
		return null;
	}

	/// <summary>A random integer from min to max, both included.</summary>
	public static int RandomRange(int min, int max)
	{
		if (min >= max) return min;
		return Random.Range(min, max + 1);
	}

	/// <summary>Whether go and all its parents are active.</summary>
	internal static bool GetActive(GameObject go)
	{
		if (go == null) return false;
		for (Transform t = go.transform; t != null; t = t.parent)
			if (!t.gameObject.activeSelf) return false;
		return true;
	}

	/// <summary>The nearest T on go or one of its parents; where none has one, a placeholder the prefab names after T
	/// (ScrollView for UIScrollView) has it, as the prefab's would.</summary>
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		T found = go != null ? FindOwnInParents<T>(go) : null;
		for (Transform t = go != null ? go.transform : null; found == null && t != null; t = t.parent)
			if (t.name == typeof(T).Name.Substring(2)) found = t.GetComponent<T>();
		return found;
	}

	internal static T FindOwnInParents<T>(GameObject go) where T : Component
	{
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T comp = UIRect.Own<T>(t.gameObject);
			if (comp != null) return comp;
		}
		return null;
	}

	/// <summary>The colour with its red, green and blue multiplied by its alpha.</summary>
	public static Color ApplyPMA(Color c)
	{
		if (c.a != 1f)
		{
			c.r *= c.a;
			c.g *= c.a;
			c.b *= c.a;
		}
		return c;
	}
}
