using UnityEngine;

namespace SydeRel
{
	/// <summary>
	/// One live component of type T. Instance returns the cached one, else the live object found in
	/// the scene (the one waking up when read from its own Awake), else a new GameObject named after
	/// T carrying it. Subclasses destroy duplicates in Awake and call DontDestroyOnLoad themselves.
	/// </summary>
	public class CSingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
	{
		private static T mInstance;

		public static T Instance
		{
			get
			{
				if (mInstance == null)
				{
					mInstance = FindObjectOfType<T>();
					if (mInstance == null)
					{
						mInstance = new GameObject(typeof(T).Name).AddComponent<T>();
					}
				}
				return mInstance;
			}
		}

		/// <summary>
		/// True when no live instance exists. Unlike Instance, this never creates one.
		/// </summary>
		public static bool InstanceIsNull()
		{
			if (mInstance == null)
			{
				mInstance = FindObjectOfType<T>();
			}
			return mInstance == null;
		}
	}
}
