using UnityEngine;

/// <summary>
/// The game's label: a UILabel with a second effect colour. UIButtonOnClick.SetEnabled switches
/// both effect colours between their original values and half brightness as a button greys out
/// and back.
/// </summary>
public class UILabelCustom : UILabel
{
	public Color effect2Color = Color.black;

	private bool mIsKeepOrg = false;
	private Color mEffectColorOrg;
	private Color mEffect2ColorOrg;

	public Color GetEffectColorOrg() { KeepOrg(); return mEffectColorOrg; }
	public Color GetEffectColorHalf() { KeepOrg(); return Half(mEffectColorOrg); }
	public Color GetEffect2ColorOrg() { KeepOrg(); return mEffect2ColorOrg; }
	public Color GetEffect2ColorHalf() { KeepOrg(); return Half(mEffect2ColorOrg); }

	// The colours as first asked for are the originals; later ones are the greyed copies.
	private void KeepOrg()
	{
		if (mIsKeepOrg) { return; }
		mIsKeepOrg = true;
		mEffectColorOrg = effectColor;
		mEffect2ColorOrg = effect2Color;
	}

	private static Color Half(Color col)
	{
		return new Color(col.r * 0.5f, col.g * 0.5f, col.b * 0.5f, col.a);
	}
}
