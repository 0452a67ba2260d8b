// Stands in for NGUI: TweenAlpha, a tween of the alpha of the widget or panel on the object.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	float value
	{
		get { UIRect rect = UIRect.Own<UIRect>(gameObject); return rect != null ? rect.alpha : 1f; }
		set { UIRect rect = UIRect.Own<UIRect>(gameObject); if (rect != null) rect.alpha = value; }
	}

	protected override void SetToCurrentValue() { from = to = value; }

	protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }
}
