using UnityEngine;

namespace SydeRel
{
	/// <summary>
	/// Rect utils.
	/// </summary>
	public static class RectUtils
	{
		/// <summary>
		/// Create the specified left, top, right and bottom.
		/// </summary>
		/// <returns>The create.</returns>
		/// <param name="left">Left.</param>
		/// <param name="top">Top.</param>
		/// <param name="right">Right.</param>
		/// <param name="bottom">Bottom.</param>
		public static Rect Create(float left, float top, float right, float bottom)
		{
			// Edges may be given in either order, and Min/Max keeps width and height non-negative.
			// Create(10, 0, 2, 5) gives x 2 to 10, width 8.
			return new Rect()
			{
				xMin = Mathf.Min(left, right),
				yMin = Mathf.Min(top, bottom),
				xMax = Mathf.Max(left, right),
				yMax = Mathf.Max(top, bottom),
			};
		}

		/// <summary>
		/// Create a square at the specified left, top with the specified size.
		/// </summary>
		/// <returns>The create.</returns>
		/// <param name="left">Left.</param>
		/// <param name="top">Top.</param>
		/// <param name="size">Size.</param>
		public static Rect CreateSquare(float left, float top, float size)
		{
			return new Rect(left, top, size, size);
		}
	}
}
