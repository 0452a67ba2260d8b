// Stands in for the Unity engine: AssetBundle, here a view on the data folder.
using System;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		private bool mUnloaded;

		internal AssetBundle(string url)
		{
			name = url;
		}

		public Object Load(string name)
		{
			return Load(name, typeof(Object));
		}

		public Object Load(string name, Type type)
		{
			if (mUnloaded) {
				Debug.LogError("AssetBundle has been unloaded: " + this.name);
				return null;
			}
			return Resources.LoadOrPlaceholder(name, type);
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			mUnloaded = true;
		}
	}
}
