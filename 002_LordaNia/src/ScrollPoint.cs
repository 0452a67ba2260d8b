/*
 * Holds on and off template sprites. CopySprite makes a given sprite look like one of them by
 * copying its atlas, sprite name, depth, type and size.
 */
using UnityEngine;

public class ScrollPoint : MonoBehaviour
{
	public UISprite	spriteOff;		// OFFスプライト
	public UISprite	spriteOn;		// ONスプライト
	public int		size;			// ON時のサイズ
	
	/**
	 * スプライトをコピー
	 */
	public void CopySprite( UISprite sp, bool is_on = false )
	{
		UISprite	copy = ( is_on ) ? spriteOn : spriteOff;
		sp.atlas		= copy.atlas;
		sp.spriteName	= copy.spriteName;
		sp.depth		= copy.depth;
		sp.type			= copy.type;
		sp.width		= copy.width;
		sp.height		= copy.height;
	}
}
