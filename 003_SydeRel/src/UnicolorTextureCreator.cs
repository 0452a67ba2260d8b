/*
 * Returns a new 1×1 texture of the given color, applied for drawing.
 */
using UnityEngine;

namespace SydeRel
{
	public static class UnicolorTextureCreator
	{
		public static Texture2D Create( Color color )
		{
			var tex = new Texture2D( 1, 1 );
			tex.SetPixel( 0, 0, color );
			tex.Apply();

			return tex;
		}
	}
}
