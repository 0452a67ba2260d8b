// Stands in for NGUI: UISprite, a widget showing one named sprite of an atlas.
using UnityEngine;

public class UISprite : UIBasicSprite
{
	UIAtlas mAtlas;
	string mSpriteName;

	public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }

	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }

	/// <summary>The atlas entry of the current sprite; null without an atlas or a name.</summary>
	public UISpriteData GetAtlasSprite()
	{
		if (mAtlas == null || string.IsNullOrEmpty(mSpriteName)) return null;
		return mAtlas.GetSprite(mSpriteName);
	}

	/// <summary>Takes the size of the sprite in its atlas, where the atlas knows one.</summary>
	public override void MakePixelPerfect()
	{
		UISpriteData sp = GetAtlasSprite();
		if (sp == null || sp.width <= 0 || sp.height <= 0) return;
		width = sp.width;
		height = sp.height;
	}
}
