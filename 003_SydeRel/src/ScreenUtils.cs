/*
 * Exposes the whole screen as a pixel rect starting at zero.
 */
using UnityEngine;

namespace SydeRel
{
	/// <summary>
	/// Screen utils.
	/// </summary>
	public static class ScreenUtils
	{
		public static Rect Rect
		{
			get
			{
				return new Rect(0f, 0f, Screen.width, Screen.height);
			}
		}
	}
}
