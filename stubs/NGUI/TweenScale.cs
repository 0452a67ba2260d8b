// Stands in for NGUI: TweenScale, a tween of the local scale.
using UnityEngine;

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	/// <summary>The local scale of the object.</summary>
	public Vector3 scale { get { return transform.localScale; } set { transform.localScale = value; } }

	protected override void SetToCurrentValue() { from = to = scale; }

	protected override void OnUpdate(float factor, bool isFinished) { scale = from * (1f - factor) + to * factor; }

	/// <summary>Scales go from its present scale to 'scale' over duration (at once when duration is not positive).</summary>
	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = Begin<TweenScale>(go, duration);
		comp.from = comp.scale;
		comp.to = scale;
		if (duration <= 0f) comp.Finish();
		return comp;
	}
}
