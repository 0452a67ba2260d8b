// Stands in for NGUI: UIProgressBar, a value from 0 to 1 shown by a foreground widget, with change events.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
	public delegate void OnDragFinished();

	float mValue = 1f;
	UIWidget mFG;

	/// <summary>Fired when the value changes.</summary>
	public List<EventDelegate> onChange = new List<EventDelegate>();

	/// <summary>Called when the user lets go of the bar after dragging it.</summary>
	public OnDragFinished onDragFinished;

	/// <summary>The widget that shows the filled part; by default the widget on the bar's own object.</summary>
	public UIWidget foregroundWidget
	{
		get { if (mFG == null) mFG = GetComponent<UIWidget>(); return mFG; }
		set { mFG = value; }
	}

	/// <summary>The value, kept between 0 and 1; a change fires onChange.</summary>
	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (mValue == v) return;
			mValue = v;
			EventDelegate.Execute(onChange);
		}
	}
}
