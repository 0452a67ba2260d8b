/*
 * Holds the left/up and right/down arrow sprites for a scroll view.
 */
using UnityEngine;

public class ScrollArrow : MonoBehaviour
{
	public UISprite	spriteLU;	// 左/上
	public UISprite	spriteRD;	// 右/下
}
