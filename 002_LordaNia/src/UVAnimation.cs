/*
 * Computes the texture offset of one cell in a grid sprite sheet.
 */
using UnityEngine;

public class UVAnimation
{
	public static Vector2 OffsetForIndex(int index, Vector2 scale, Vector2 uv)
	{
		Vector2 offset;
		offset.x = scale.x * (index % (int)uv.x);
		offset.y = 1.0f - scale.y * (index / (int)uv.x);
		return offset;
	}
}
