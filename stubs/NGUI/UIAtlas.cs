// Stands in for NGUI: UIAtlas, the sprite sheet sprites are named in.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	/// <summary>The sprites of the sheet.</summary>
	List<UISpriteData> mSprites = new List<UISpriteData>();

	/// <summary>
	/// The entry of a sprite by name. No sheet art exists here, so an atlas is a blank one: a name it
	/// does not hold yet is added as a blank sprite (size 0) and kept from then on.
	/// </summary>
	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		foreach (UISpriteData sp in mSprites) if (sp.name == name) return sp;
		UISpriteData blank = new UISpriteData();
		blank.name = name;
		mSprites.Add(blank);
		return blank;
	}

	internal List<UISpriteData> spriteList { get { return mSprites; } }
}

/// <summary>One sprite of an atlas.</summary>
public class UISpriteData
{
	public string name;
	public int width;
	public int height;
}
