/*
 * Each one-line shortcut here calls the Component version on self.transform, so both receivers
 * behave alike. SafeGetComponent is implemented here, and the Component version calls it.
 * GetChildren builds its array by recursion over the transform's enumeration, and FindGameObject
 * passes the name search to the transform's FindDeep and turns the found transform back into a
 * GameObject.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SydeRel
{
	/// <summary>
	/// The ComponentExtensions shortcuts on a GameObject, plus lookups of its family.
	/// </summary>
	public static class GameObjectExtensions
	{
		public static T SafeGetComponent<T>(this GameObject self) where T : Component
		{
			T component = self.GetComponent<T>();
			// Unity's overloaded == treats a missing component as null. The first call adds the
			// component, and later calls return that same instance.
			if (component == null)
			{
				component = self.AddComponent<T>();
			}
			return component;
		}

		public static T GetComponentWithLog<T>(this GameObject self) where T : Component
		{
			return self.GetComponent<T>();
		}

		public static T GetComponentInChildrenWithLog<T>(this GameObject self) where T : Component
		{
			return self.GetComponentInChildren<T>();
		}

		public static Vector3 GetLocalPosition(this GameObject self)	{ return self.transform.GetLocalPosition(); }
		public static float GetLocalPositionX(this GameObject self)	{ return self.transform.GetLocalPositionX(); }
		public static float GetLocalPositionY(this GameObject self)	{ return self.transform.GetLocalPositionY(); }
		public static float GetLocalPositionZ(this GameObject self)	{ return self.transform.GetLocalPositionZ(); }
		public static void SetLocalPosition(this GameObject self, Vector3 pos)	{ self.transform.SetLocalPosition(pos); }
		public static void SetLocalPositionX(this GameObject self, float x)	{ self.transform.SetLocalPositionX(x); }
		public static void SetLocalPositionY(this GameObject self, float y)	{ self.transform.SetLocalPositionY(y); }
		public static void AddLocalPositionX(this GameObject self, float x)	{ self.transform.AddLocalPositionX(x); }
		public static void AddLocalPositionY(this GameObject self, float y)	{ self.transform.AddLocalPositionY(y); }

		public static Vector3 GetPosition(this GameObject self)	{ return self.transform.GetPosition(); }
		public static float GetPositionX(this GameObject self)	{ return self.transform.GetPositionX(); }
		public static float GetPositionY(this GameObject self)	{ return self.transform.GetPositionY(); }
		public static void SetPosition(this GameObject self, Vector3 pos)	{ self.transform.SetPosition(pos); }
		/// <summary>
		/// Overload that packs the three floats into a Vector3 before forwarding.
		/// </summary>
		public static void SetPosition(this GameObject self, float x, float y, float z)	{ self.transform.SetPosition(new Vector3(x, y, z)); }
		public static void SetPositionY(this GameObject self, float y)	{ self.transform.SetPositionY(y); }

		public static void SetLocalScale(this GameObject self, Vector3 scale)	{ self.transform.SetLocalScale(scale); }
		public static void SetLocalScaleX(this GameObject self, float x)	{ self.transform.SetLocalScaleX(x); }
		public static void SetLocalScaleY(this GameObject self, float y)	{ self.transform.SetLocalScaleY(y); }
		public static void SetLocalEulerAngleX(this GameObject self, float x)	{ self.transform.SetLocalEulerAngleX(x); }
		public static void SetLocalEulerAngleY(this GameObject self, float y)	{ self.transform.SetLocalEulerAngleY(y); }
		public static void AddEulerAngleY(this GameObject self, float y)	{ self.transform.AddEulerAngleY(y); }
		public static void DestroyAllChild(this GameObject self)	{ self.transform.DestroyAllChild(); }

		/// <summary>
		/// A root object has no parent, so this returns null for it.
		/// </summary>
		public static Transform GetParent(this GameObject self)
		{
			return self.transform.parent;
		}

		/// <summary>
		/// The direct children, or with isRecursive every descendant in depth-first order.
		/// </summary>
		public static GameObject[] GetChildren(this GameObject self, bool isRecursive = false)
		{
			var children = new List<GameObject>();
			// Enumerating a Transform yields only its direct children, in sibling order.
			foreach (Transform child in self.transform)
			{
				children.Add(child.gameObject);
				if (isRecursive)
				{
					// Each child's whole subtree is appended right after the child, giving
					// depth-first pre-order. A with children B (holding C) and D gives B, C, D.
					children.AddRange(child.gameObject.GetChildren(true));
				}
			}
			return children.ToArray();
		}

		/// <summary>
		/// The first descendant of that name, or null.
		/// </summary>
		public static GameObject FindGameObject(this GameObject self, string name)
		{
			// A miss comes back as null and is passed on as a null GameObject.
			Transform found = self.transform.FindDeep(name);
			return (found != null) ? found.gameObject : null;
		}
	}
}
