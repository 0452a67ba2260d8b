using UnityEngine;

/// <summary>
/// Sits on the UIRoot and fits the design area (manualWidth x manualHeight, AppManager's screen
/// size) into the screen with its aspect kept: ratio is screen pixels per design unit, and style
/// says which way the screen has room to spare (Width: wider than the design, LetterBox puts bars
/// at the sides; Height: taller, bars at the top and bottom).
/// </summary>
public class UIRootScale : MonoBehaviour
{
	public enum Style
	{
		Width,
		Height,
	}

	public int manualWidth = 540;
	public int manualHeight = 960;

	public Style style
	{
		get { return ((float)Screen.width / Screen.height > (float)manualWidth / manualHeight) ? Style.Width : Style.Height; }
	}

	public float ratio
	{
		get { return Mathf.Min((float)Screen.width / manualWidth, (float)Screen.height / manualHeight); }
	}
}
