// Stands in for NGUI: UIInput, a text field with its label, default text, limit and submit event.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public enum Validation { Integer, Float }

	string mValue = "";
	UILabel mLabel;

	/// <summary>The label that shows the text; by default the first label below the field.</summary>
	public UILabel label
	{
		get { if (mLabel == null) mLabel = GetComponentInChildren<UILabel>(); return mLabel; }
		set { mLabel = value; }
	}

	/// <summary>Shown by the label while the field is empty.</summary>
	public string defaultText = "";

	/// <summary>The most characters that can be typed; 0 for no limit.</summary>
	public int characterLimit;

	/// <summary>The kind of text typing accepts.</summary>
	public Validation validation;

	/// <summary>Key under which the field's text is saved.</summary>
	public string savedAs;

	/// <summary>Fired by Submit.</summary>
	public List<EventDelegate> onSubmit = new List<EventDelegate>();

	/// <summary>The text of the field (never null); setting it updates the label.</summary>
	public string value
	{
		get { return mValue; }
		set
		{
			mValue = value ?? "";
			UILabel lbl = label;
			if (lbl != null) lbl.text = mValue.Length > 0 ? mValue : defaultText;
		}
	}

	/// <summary>Submits the text, as pressing return in the field does: fires onSubmit.</summary>
	public void Submit()
	{
		EventDelegate.Execute(onSubmit);
	}
}
