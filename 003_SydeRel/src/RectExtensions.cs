using UnityEngine;

namespace SydeRel
{
	public static class RectExtensions
	{
		/// <summary>
		/// The same rect moved by dx, dy.
		/// </summary>
		public static Rect Shift(this Rect self, float dx, float dy)
		{
			return new Rect(self.x + dx, self.y + dy, self.width, self.height);
		}
	}
}
