// Stands in for the Unity engine: Caching, the record of downloaded asset bundle versions.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Caching
	{
		private static readonly Dictionary<string, int> sVersions = new Dictionary<string, int>();

		public static bool ready { get { return true; } }

		public static bool CleanCache()
		{
			sVersions.Clear();
			return true;
		}

		public static bool IsVersionCached(string url, int version)
		{
			int cached;
			return sVersions.TryGetValue(url, out cached) && cached == version;
		}

		internal static void Record(string url, int version)
		{
			sVersions[url] = version;
		}
	}
}
