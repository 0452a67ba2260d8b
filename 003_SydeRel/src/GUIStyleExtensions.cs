/*
 * Measures the pixel size a plain text string needs in this style.
 */
using UnityEngine;

namespace SydeRel
{
	public static class GUIStyleExtensions
	{
		public static Vector2 CalcSize(this GUIStyle self, string text)
		{
			return self.CalcSize(new GUIContent(text));
		}
	}
}
