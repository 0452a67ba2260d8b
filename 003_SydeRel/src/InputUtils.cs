using UnityEngine;

namespace SydeRel
{
	public static class InputUtils
	{
		/// <summary>
		/// Gets the moved delta position.
		/// </summary>
		/// <value>The moved delta position.</value>
		public static Vector2 MovedDeltaPosition
		{
			get
			{
				if (0 < Input.touchCount)
				{
					// Only the first touch counts. Any other phase, or no touch at all, yields
					// zero.
					Touch touch = Input.touches[0];
					if (touch.phase == TouchPhase.Moved)
					{
						return touch.deltaPosition;
					}
				}

				return Vector2.zero;
			}
		}
	}
}
