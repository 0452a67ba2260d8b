// Stands in for the Unity engine: the base of every engine object (a destroyed object compares equal to null).
using System;
using System.Collections.Generic;
using UnityEngine.Hosting;

namespace UnityEngine
{
	public class Object
	{
		static int s_nextId;

		int m_instanceId = ++s_nextId;
		string m_name = "";
		internal bool m_destroyed;

		internal virtual string GetName() { return m_name; }
		internal virtual void SetName(string value) { m_name = value ?? ""; }

		public string name { get { return GetName(); } set { SetName(value); } }

		public int GetInstanceID() { return m_instanceId; }

		/// <summary>A memberwise copy becomes a new object.</summary>
		internal void ResetIdentity()
		{
			m_instanceId = ++s_nextId;
			m_destroyed = false;
		}

		internal static bool IsNull(Object o) { return (object)o == null || o.m_destroyed; }

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = IsNull(x), yNull = IsNull(y);
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public static implicit operator bool(Object exists) { return !IsNull(exists); }

		public override bool Equals(object other)
		{
			if (other == null) return m_destroyed;
			return other is Object o && this == o;
		}
		public override int GetHashCode() { return m_instanceId; }
		public override string ToString() { return m_destroyed ? "null" : name + " (" + GetType().FullName + ")"; }

		// ---- destruction ----

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			EngineCore.ScheduleDestroy(obj, t);
		}
		public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
		public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }
		public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
		/// <summary>
		/// allowDestroyingAssets is ignored and every non-null object goes to the same destroy
		/// call, unlike Unity, which refuses to destroy an asset unless it is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (IsNull(obj)) return;
			EngineCore.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (IsNull(go)) return;
			go.m_dontDestroyOnLoad = true;
			go.transform.root.gameObject.m_dontDestroyOnLoad = true;
		}

		// ---- copies ----

		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			return Cloner.Clone(original, null, null);
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			return Cloner.Clone(original, position, rotation);
		}

		// ---- search ----

		public static Object FindObjectOfType(Type type)
		{
			foreach (Object o in EngineCore.FindAll(type, false)) return o;
			return null;
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = EngineCore.FindAll(type, false);
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return result as Object[] ?? found.ToArray();
		}
		public static T[] FindObjectsOfType<T>() where T : Object { return (T[])FindObjectsOfType(typeof(T)); }
	}
}
