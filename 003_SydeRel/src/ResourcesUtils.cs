using System;
using UnityEngine;

namespace SydeRel
{
	public static class ResourcesUtils
	{
		/// <summary>
		/// Loads the with log.
		/// </summary>
		/// <returns>The with log.</returns>
		/// <param name="path">Path.</param>
		public static T LoadWithLog<T>(string path) where T : UnityEngine.Object
		{
			// The path is relative to a Resources folder and has no file extension. Returns null
			// when nothing of type T is there.
			T asset = Resources.Load<T>(path);

			return asset;
		}

		/// <summary>
		/// Loads the asset at path with log.
		/// </summary>
		/// <returns>The asset at path with log.</returns>
		/// <param name="path">Path.</param>
		public static T LoadAssetAtPathWithLog<T>(string path) where T : UnityEngine.Object
		{
			T asset = Resources.LoadAssetAtPath<T>(path);

			return asset;
		}

		public static T[] FindObjectsOfTypeAll<T>() where T : UnityEngine.Object
		{
			return Resources.FindObjectsOfTypeAll(typeof(T)) as T[];
		}

		/// <summary>
		/// Loads the sprite.
		/// </summary>
		/// <returns>The sprite.</returns>
		/// <param name="path">Path.</param>
		/// <param name="spriteName">Sprite name.</param>
		public static Sprite LoadSprite(string path, string spriteName)
		{
			Sprite[] sprites = Resources.LoadAll<Sprite>(path);
			// Loads every sprite at path, e.g. the slices of one texture. Returns the first one
			// named spriteName, or null.
			return Array.Find(sprites, sprite => (sprite.name == spriteName));
		}
	}
}
