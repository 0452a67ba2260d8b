// Stands in for NGUI: SpringPanel, which eases a panel to a local position over a few frames.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	/// <summary>The local position the panel moves to.</summary>
	public Vector3 target = Vector3.zero;

	/// <summary>How quickly the panel closes in: each second leaves e^-strength of the distance.</summary>
	public float strength = 10f;

	/// <summary>Called once the panel has arrived.</summary>
	public OnFinished onFinished;

	void Update()
	{
		Transform t = transform;
		Vector3 before = t.localPosition;
		float keep = (float)System.Math.Exp(-strength * Time.deltaTime);
		Vector3 after = target + (before - target) * keep;
		bool done = (after - target).sqrMagnitude < 0.01f;
		if (done) after = target;

		UIPanel panel = UIRect.Own<UIPanel>(gameObject);
		if (panel != null)
		{
			Vector3 moved = after - before;
			panel.clipOffset = new Vector2(panel.clipOffset.x - moved.x, panel.clipOffset.y - moved.y);
		}
		t.localPosition = after;

		if (done)
		{
			enabled = false;
			if (onFinished != null) onFinished();
		}
	}

	/// <summary>Starts moving the panel on go to pos (the spring is added when go has none).</summary>
	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = UIRect.Own<SpringPanel>(go);
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}
}
