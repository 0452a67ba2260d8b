// Stands in for NGUI: UISprite, a widget showing one named sprite of an atlas.
using UnityEngine;

public class UISprite : UIBasicSprite
{
	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName;

	public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }

	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }

	/// <summary>A sprite draws with its atlas's material; with no sheet art here, a blank one of its own.</summary>
	public override Material material
	{
		get { return base.material ?? (base.material = new Material(Shader.Find("Unlit/Transparent Colored"))); }
		set { base.material = value; }
	}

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
