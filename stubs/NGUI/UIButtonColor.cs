// Stands in for NGUI: UIButtonColor, which keeps the normal colour of a button's widget.
using UnityEngine;

public class UIButtonColor : UIWidgetContainer
{
	bool mInit;
	Color mDefaultColor = Color.white;

	/// <summary>The colour of the button when idle; at first the colour of the widget on the object.</summary>
	public Color defaultColor
	{
		get
		{
			if (!mInit)
			{
				mInit = true;
				UIWidget w = UIRect.Own<UIWidget>(gameObject);
				if (w != null) mDefaultColor = w.color;
			}
			return mDefaultColor;
		}
		set { mInit = true; mDefaultColor = value; }
	}
}
