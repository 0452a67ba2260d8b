using System;
using UnityEngine;

namespace SydeRel
{
	/// <summary>
	/// GameObject utils.
	/// </summary>
	public static class GameObjectUtils
	{
		/// <summary>
		/// Exists the specified name.
		/// </summary>
		/// <param name="name">Name.</param>
		public static bool Exists(string name)
		{
			// GameObject.Find skips inactive objects, so an existing but inactive object yields
			// false here.
			return (GameObject.Find(name) != null);
		}

		/// <summary>
		/// Finds the with log.
		/// </summary>
		/// <param name="name">Name.</param>
		public static GameObject FindWithLog(string name)
		{
			// Null when no active object has this name. A name containing '/' is treated as a
			// hierarchy path.
			GameObject gameObject = GameObject.Find(name);
			return gameObject;
		}

		/// <summary>
		/// Finds the game objects with tag with log.
		/// </summary>
		/// <returns>The game objects with tag with log.</returns>
		/// <param name="tag">Tag.</param>
		public static GameObject[] FindGameObjectsWithTagWithLog(string tag)
		{
			// Unity throws when the tag is not defined in the project. A defined tag with no
			// active match gives an empty array.
			GameObject[] gameObjects = GameObject.FindGameObjectsWithTag(tag);
			return gameObjects;
		}

		/// <summary>
		/// Finds the game object with tag with log.
		/// </summary>
		/// <returns>The game object with tag with log.</returns>
		/// <param name="tag">Tag.</param>
		public static GameObject FindGameObjectWithTagWithLog(string tag)
		{
			// Null when no active object carries the tag. An undefined tag throws, as above.
			GameObject gameObject = GameObject.FindGameObjectWithTag(tag);
			return gameObject;
		}

		/// <summary>
		/// Finds the component with log.
		/// </summary>
		/// <returns>The component with log.</returns>
		/// <param name="name">Name.</param>
		public static T FindComponentWithLog<T>(string name) where T : Component
		{
			GameObject gameObject = GameObjectUtils.FindWithLog(name);
			// A missing object gives null without looking up T.
			return (gameObject != null) ? gameObject.GetComponentWithLog<T>() : null;
		}

		/// <summary>
		/// Finds the object of type with log.
		/// </summary>
		/// <returns>The object of type with log.</returns>
		public static T FindObjectOfTypeWithLog<T>() where T : UnityEngine.Object
		{
			// Only active, loaded objects are searched. Null when none of type T exists.
			T obj = GameObject.FindObjectOfType<T>();
			return obj;
		}

		/// <summary>
		/// Finds the object of type with log.
		/// </summary>
		/// <returns>The object of type with log.</returns>
		/// <param name="type">Type.</param>
		public static UnityEngine.Object FindObjectOfTypeWithLog(Type type)
		{
			// Same rule as the generic form. Type must derive from UnityEngine.Object.
			UnityEngine.Object obj = GameObject.FindObjectOfType(type);
			return obj;
		}

		/// <summary>
		/// Finds the objects of type with log.
		/// </summary>
		/// <returns>The objects of type with log.</returns>
		public static T[] FindObjectsOfTypeWithLog<T>() where T : UnityEngine.Object
		{
			// Empty array when nothing matches. Inactive objects are not included.
			T[] objs = GameObject.FindObjectsOfType<T>();
			return objs;
		}

		/// <summary>
		/// Finds the objects of type with log.
		/// </summary>
		/// <returns>The objects of type with log.</returns>
		/// <param name="type">Type.</param>
		public static UnityEngine.Object[] FindObjectsOfTypeWithLog(Type type)
		{
			UnityEngine.Object[] objs = GameObject.FindObjectsOfType(type);
			return objs;
		}

		public static GameObject Instantiate(UnityEngine.Object original)
		{
			// original must be a GameObject. Instantiate returns the same type it was given, so
			// any other original makes this return null.
			return GameObject.Instantiate(original) as GameObject;
		}

		public static GameObject Instantiate(UnityEngine.Object original, Vector3 position)
		{
			// The copy is placed unrotated at position.
			return GameObject.Instantiate(original, position, Quaternion.identity) as GameObject;
		}

		public static GameObject Instantiate(UnityEngine.Object original, Vector3 position, Quaternion rotation)
		{
			return GameObject.Instantiate(original, position, rotation) as GameObject;
		}

		/// <summary>
		/// Instantiates the without clone.
		/// </summary>
		/// <returns>The without clone.</returns>
		/// <param name="original">Original.</param>
		public static GameObject InstantiateWithoutClone(UnityEngine.Object original)
		{
			GameObject gameObject = Instantiate(original);
			// Unity appends "(Clone)" to a copy's name, and ReplaceEmpty is applied with that
			// marker. A non-GameObject original leaves gameObject null, so this line throws.
			gameObject.name = gameObject.name.ReplaceEmpty("(Clone)");
			return gameObject;
		}

		/// <summary>
		/// Instantiates the without clone.
		/// </summary>
		/// <returns>The without clone.</returns>
		/// <param name="original">Original.</param>
		/// <param name="position">Position.</param>
		public static GameObject InstantiateWithoutClone(UnityEngine.Object original, Vector3 position)
		{
			// Delegates with identity rotation, so the name handling stays in one place.
			return InstantiateWithoutClone(original, position, Quaternion.identity);
		}

		/// <summary>
		/// Instantiates the without clone.
		/// </summary>
		/// <returns>The without clone.</returns>
		/// <param name="original">Original.</param>
		/// <param name="position">Position.</param>
		/// <param name="rotation">Rotation.</param>
		public static GameObject InstantiateWithoutClone(UnityEngine.Object original, Vector3 position, Quaternion rotation)
		{
			GameObject gameObject = Instantiate(original, position, rotation);
			gameObject.name = gameObject.name.ReplaceEmpty("(Clone)");
			return gameObject;
		}

		/// <summary>
		/// Instantiates the without clone.
		/// </summary>
		/// <returns>The without clone.</returns>
		/// <param name="original">Original.</param>
		public static T InstantiateWithoutClone<T>(UnityEngine.Object original) where T : Component
		{
			// Null when the new instance has no T. The instance is still created and stays in the
			// scene.
			return InstantiateWithoutClone(original).GetComponent<T>();
		}

		/// <summary>
		/// Instantiates the without clone.
		/// </summary>
		/// <returns>The without clone.</returns>
		/// <param name="original">Original.</param>
		/// <param name="position">Position.</param>
		public static T InstantiateWithoutClone<T>(UnityEngine.Object original, Vector3 position) where T : Component
		{
			return InstantiateWithoutClone(original, position, Quaternion.identity).GetComponent<T>();
		}

		/// <summary>
		/// Instantiates the without clone.
		/// </summary>
		/// <returns>The without clone.</returns>
		/// <param name="original">Original.</param>
		/// <param name="position">Position.</param>
		/// <param name="rotation">Rotation.</param>
		public static T InstantiateWithoutClone<T>(UnityEngine.Object original, Vector3 position, Quaternion rotation) where T : Component
		{
			return InstantiateWithoutClone(original, position, rotation).GetComponent<T>();
		}

		/// <summary>
		/// Instantiates the without clone.
		/// </summary>
		/// <returns>The without clone.</returns>
		/// <param name="prefabPath">Prefab path.</param>
		public static GameObject InstantiateWithoutClone(string prefabPath)
		{
			// prefabPath is relative to a Resources folder, without extension. A missing prefab
			// gives null, and Instantiate then throws.
			GameObject prefab = ResourcesUtils.LoadWithLog<GameObject>(prefabPath);
			return InstantiateWithoutClone(prefab);
		}

		/// <summary>
		/// Instantiates the without clone.
		/// </summary>
		/// <returns>The without clone.</returns>
		/// <param name="prefabPath">Prefab path.</param>
		/// <param name="position">Position.</param>
		public static GameObject InstantiateWithoutClone(string prefabPath, Vector3 position)
		{
			// Same load rule as above. The copy is unrotated.
			GameObject prefab = ResourcesUtils.LoadWithLog<GameObject>(prefabPath);
			return InstantiateWithoutClone(prefab, position, Quaternion.identity);
		}

		/// <summary>
		/// Instantiates the without clone.
		/// </summary>
		/// <returns>The without clone.</returns>
		/// <param name="prefabPath">Prefab path.</param>
		/// <param name="position">Position.</param>
		/// <param name="rotation">Rotation.</param>
		public static GameObject InstantiateWithoutClone(string prefabPath, Vector3 position, Quaternion rotation)
		{
			GameObject prefab = ResourcesUtils.LoadWithLog<GameObject>(prefabPath);
			return InstantiateWithoutClone(prefab, position, rotation);
		}

		/// <summary>
		/// Instantiates the without clone.
		/// </summary>
		/// <returns>The without clone.</returns>
		/// <param name="prefabPath">Prefab path.</param>
		public static T InstantiateWithoutClone<T>(string prefabPath) where T : Component
		{
			// Same load rule. A prefab without T still yields a live instance and a null result.
			GameObject prefab = ResourcesUtils.LoadWithLog<GameObject>(prefabPath);
			return InstantiateWithoutClone(prefab).GetComponent<T>();
		}

		/// <summary>
		/// Instantiates the without clone.
		/// </summary>
		/// <returns>The without clone.</returns>
		/// <param name="prefabPath">Prefab path.</param>
		/// <param name="position">Position.</param>
		public static T InstantiateWithoutClone<T>(string prefabPath, Vector3 position) where T : Component
		{
			GameObject prefab = ResourcesUtils.LoadWithLog<GameObject>(prefabPath);
			return InstantiateWithoutClone(prefab, position, Quaternion.identity).GetComponent<T>();
		}

		/// <summary>
		/// Instantiates the without clone.
		/// </summary>
		/// <returns>The without clone.</returns>
		/// <param name="prefabPath">Prefab path.</param>
		/// <param name="position">Position.</param>
		/// <param name="rotation">Rotation.</param>
		public static T InstantiateWithoutClone<T>(string prefabPath, Vector3 position, Quaternion rotation) where T : Component
		{
			GameObject prefab = ResourcesUtils.LoadWithLog<GameObject>(prefabPath);
			return InstantiateWithoutClone(prefab, position, rotation).GetComponent<T>();
		}
	}
}
