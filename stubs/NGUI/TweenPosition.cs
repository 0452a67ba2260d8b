// Stands in for NGUI: TweenPosition, a tween of the local position.
using UnityEngine;

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }

	protected override void SetToCurrentValue() { from = to = value; }

	protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }
}
