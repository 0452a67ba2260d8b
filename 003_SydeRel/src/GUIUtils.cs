/*
 * Wraps immediate-mode GUI calls: the button overloads run the callback on the frame the button
 * reports a click, and LabelCenter centers text on a point.
 */
using System;
using UnityEngine;

namespace SydeRel
{
	/// <summary>
	/// GUI utils.
	/// </summary>
	public static class GUIUtils
	{
		public static void Button(Rect position, string text, Action onReleased)
		{
			if (GUI.Button(position, text))
			{
				onReleased();
			}
		}

		public static void Button(Rect position, string text, GUIStyle style, Action onReleased)
		{
			if (GUI.Button(position, text, style))
			{
				onReleased();
			}
		}

		public static void LabelCenter(Rect position, string text, GUIStyle style)
		{
			// Half the size the style measures for the text is moved back on each axis, so
			// position's corner becomes the label's center.
			Vector2 size = style.CalcSize(text);
			position = position.Shift(-size.x * 0.5f, -size.y * 0.5f);
			GUI.Label(position, text, style);
		}
	}
}
