// Stands in for NGUI: UISpriteAnimation, which cycles the sprite on its object through the atlas sprites named with a prefix.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
	string mPrefix = "";
	float mDelta;
	int mIndex;

	public int framesPerSecond = 30;

	/// <summary>Frames are the sprites of the atlas whose names start with this, in name order.</summary>
	public string namePrefix { get { return mPrefix; } set { mPrefix = value ?? ""; mIndex = 0; } }

	void Update()
	{
		UISprite sprite = UIRect.Own<UISprite>(gameObject);
		if (sprite == null || sprite.atlas == null || framesPerSecond <= 0) return;

		List<string> frames = new List<string>();
		foreach (UISpriteData sp in sprite.atlas.spriteList)
			if (sp.name.StartsWith(mPrefix, System.StringComparison.Ordinal)) frames.Add(sp.name);
		if (frames.Count == 0) return;
		frames.Sort(System.StringComparer.Ordinal);

		mDelta += Time.deltaTime;
		float rate = 1f / framesPerSecond;
		while (mDelta >= rate)
		{
			mDelta -= rate;
			mIndex = (mIndex + 1) % frames.Count;
		}
		if (mIndex >= frames.Count) mIndex = 0;
		sprite.spriteName = frames[mIndex];
	}
}
