// Stands in for NGUI: UILabel, a widget showing text (kept with its size, gradient and effect colours).
using UnityEngine;

public class UILabel : UIWidget
{
	string mText = "";

	/// <summary>The text shown; never null.</summary>
	public string text { get { return mText; } set { mText = value ?? ""; } }

	public int fontSize = 16;
	public bool applyGradient;
	public Color gradientTop = Color.white;
	public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
	public Color effectColor = Color.black;
}
