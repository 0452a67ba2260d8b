// Stands in for NGUI: UIBasicSprite, the common part of sprites and textures (fill type and amount).
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
	public enum Type { Simple, Filled }

	float mFillAmount = 1f;

	public Type type;

	/// <summary>How much of a filled sprite shows, from 0 to 1.</summary>
	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}
}
