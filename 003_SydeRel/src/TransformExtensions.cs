using UnityEngine;

namespace SydeRel
{
	public static class TransformExtensions
	{
		public static Transform FindWithLog(this Transform self, string name)
		{
			return self.Find(name);
		}

		/// <summary>
		/// The first descendant of that name, searched depth first, active or not; null when none.
		/// isLog asks for a warning then.
		/// </summary>
		public static Transform FindDeep(this Transform self, string name, bool isLog = false)
		{
			foreach (Transform child in self)
			{
				if (child.name == name)
				{
					return child;
				}
				Transform found = child.FindDeep(name);
				if (found != null)
				{
					return found;
				}
			}
			if (isLog)
			{
				Debug.LogWarning("FindDeep: " + name + " not found under " + self.name);
			}
			return null;
		}
	}
}
