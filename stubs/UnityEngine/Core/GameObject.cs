// Stands in for the Unity engine: the scene object that holds a Transform, components and children.
using System;
using System.Collections.Generic;
using UnityEngine.Hosting;

namespace UnityEngine
{
	public sealed partial class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		readonly Transform m_transform;
		internal bool m_activeSelf = true;
		/// <summary>False for assets (prefabs loaded by Resources): they get no callbacks and are not searched.</summary>
		internal bool m_inScene;
		internal bool m_dontDestroyOnLoad;
		internal bool m_destroying;
		/// <summary>Stands for content that is not in the source: a missing child or component is made on request.</summary>
		internal bool m_placeholder;
		/// <summary>Child names from the game's &lt;Name&gt;ObjName class, when this placeholder has one.</summary>
		internal string[] m_objNames;
		string m_tag = "Untagged";
		int m_layer;

		public GameObject() : this("New Game Object", true) { }
		public GameObject(string name) : this(name, true) { }
		public GameObject(string name, params Type[] components) : this(name, true)
		{
			foreach (Type t in components) AddComponent(t);
		}

		/// <summary>The frame in which the object was made.</summary>
		readonly int m_madeFrame = Time.frameCount;

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			m_inScene = inScene;
			m_transform = new Transform(this);
			m_components.Add(m_transform);
			if (inScene) EngineCore.s_objects.Add(this);
		}

		public Transform transform { get { return m_transform; } }
		public GameObject gameObject { get { return this; } }

		public string tag { get { return m_tag; } set { m_tag = value ?? "Untagged"; } }

		public int layer
		{
			get { return m_layer; }
			set
			{
				if (value < 0 || value > 31) { Debug.LogError("A game object can only be in one layer. The layer needs to be in the range [0...31]"); return; }
				m_layer = value;
			}
		}

		// ---- activation ----

		public bool activeSelf { get { return m_activeSelf; } }
		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = m_transform; t != null; t = t.m_parent) {
					if (!t.gameObject.m_activeSelf) return false;
				}
				return true;
			}
		}
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (m_activeSelf == value) return;
			m_activeSelf = value;
			RefreshTree();
		}

		public void SetActiveRecursively(bool state)
		{
			foreach (GameObject go in Subtree()) go.m_activeSelf = state;
			RefreshTree();
		}

		/// <summary>This object and every descendant, parents before children.</summary>
		internal List<GameObject> Subtree()
		{
			List<GameObject> list = new List<GameObject>();
			CollectSubtree(list);
			return list;
		}
		void CollectSubtree(List<GameObject> list)
		{
			list.Add(this);
			foreach (Transform child in m_transform.m_children.ToArray()) child.gameObject.CollectSubtree(list);
		}

		/// <summary>Runs Awake/OnEnable/OnDisable for every behaviour below whose active state changed.</summary>
		internal void RefreshTree()
		{
			if (!m_inScene) return;
			foreach (GameObject go in Subtree()) {
				foreach (Component c in go.m_components.ToArray()) {
					if (c is MonoBehaviour mb) mb.Refresh();
				}
			}
		}

		// ---- components ----

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType)
		{
			if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract || componentType.IsGenericTypeDefinition) {
				Debug.LogError("AddComponent asking for invalid type " + componentType);
				return null;
			}
			if (componentType == typeof(Transform)) {
				Debug.LogError("Can't add component 'Transform' to " + name + " because such a component is already added to the game object!");
				return null;
			}
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true)) {
				foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 }) {
					if (t != null && FindComponent(t) == null) AddComponent(t);
				}
			}
			Component c = EngineCore.CreateComponent(componentType, this);
			if (c == null) return null;
			if (c is MonoBehaviour mb) mb.Refresh();
			return c;
		}

		/// <summary>Adds the script class of that name (short or full).</summary>
		public Component AddComponent(string className)
		{
			foreach (Type t in EngineCore.TypesNamed(className.Substring(className.LastIndexOf('.') + 1))) {
				if (typeof(Component).IsAssignableFrom(t) && (t.Name == className || t.FullName == className)) return AddComponent(t);
			}
			Debug.LogError("AddComponent asking for invalid class name '" + className + "'");
			return null;
		}

		internal Component FindComponent(Type type)
		{
			foreach (Component c in m_components) {
				if (!c.m_destroyed && type.IsInstanceOfType(c)) return c;
			}
			return null;
		}

		/// <summary>A placeholder answers a request for a missing component by adding it, as if it had carried it all along:
		/// on an object of an earlier frame, the new script has also started, as it would have by now. Between frames (the host's
		/// input, which the next frame delivers) every object counts as of an earlier frame.</summary>
		internal Component FindOrMakeComponent(Type type)
		{
			Component c = FindComponent(type);
			if (c == null && m_placeholder && !m_destroyed && EngineCore.MayMakeComponent(type, this)) {
				c = AddComponent(type);
				// On an inactive object it has awoken too: the prefab was made active, with its scripts, before code hid the object.
				if (c is MonoBehaviour sleeper && !sleeper.m_awoken && m_inScene) {
					sleeper.m_awoken = true;
					EngineCore.Call(sleeper, "Awake");
				}
				if (c is MonoBehaviour mb && mb.m_enabledState && !mb.m_started && (m_madeFrame < Time.frameCount || !EngineCore.s_inFrame)) {
					mb.m_started = true;
					EngineCore.Call(mb, "Start");
				}
			}
			return c;
		}

		public T GetComponent<T>() { return (T)(object)FindOrMakeComponent(typeof(T)); }
		public Component GetComponent(Type type) { return FindOrMakeComponent(type); }
		public Component GetComponent(string type)
		{
			foreach (Component c in m_components) {
				if (!c.m_destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
			}
			return null;
		}

		public T[] GetComponents<T>() { return ToArray<T>(GetComponents(typeof(T))); }
		public Component[] GetComponents(Type type)
		{
			List<Component> list = new List<Component>();
			foreach (Component c in m_components) {
				if (!c.m_destroyed && type.IsInstanceOfType(c)) list.Add(c);
			}
			return list.ToArray();
		}

		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
		/// <summary>A placeholder missing it has it on the object below that its prefab names after it (an NGUI UIGrid on
		/// Grid), else on itself.</summary>
		public Component GetComponentInChildren(Type type)
		{
			foreach (GameObject go in Subtree()) {
				if (!go.activeInHierarchy) continue;
				Component c = go.FindComponent(type);
				if (c != null) return c;
			}
			Transform named = m_placeholder && type.Name.StartsWith("UI") ? FindBelow(transform, type.Name.Substring(2)) : null;
			return (named != null ? named.gameObject : this).FindOrMakeComponent(type);
		}

		/// <summary>The first object of the name below t, depth first through the walk that finds a placeholder's listed names.</summary>
		static Transform FindBelow(Transform t, string name)
		{
			foreach (Transform child in t) {
				Transform found = child.name == name ? child : FindBelow(child, name);
				if (found != null) return found;
			}
			return null;
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return ToArray<T>(GetComponentsInChildren(typeof(T), includeInactive)); }
		public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			List<Component> list = new List<Component>();
			foreach (GameObject go in Subtree()) {
				if (!includeInactive && !go.activeInHierarchy) continue;
				list.AddRange(go.GetComponents(type));
			}
			// A placeholder's renderers are there when asked for, as through GetComponent: the art it stands for draws.
			if (list.Count == 0 && typeof(Renderer).IsAssignableFrom(type) && FindOrMakeComponent(type) != null) {
				list.Add(FindComponent(type));
			}
			return list.ToArray();
		}

		static T[] ToArray<T>(Component[] items)
		{
			T[] result = new T[items.Length];
			for (int i = 0; i < items.Length; i++) result[i] = (T)(object)items[i];
			return result;
		}

		// ---- messages ----

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!activeInHierarchy) return;
			bool received = false;
			foreach (Component c in m_components.ToArray()) {
				if (c is MonoBehaviour mb && !mb.m_destroyed) received |= EngineCore.SendMessageTo(mb, methodName, value);
			}
			if (!received && options == SendMessageOptions.RequireReceiver) {
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		// ---- search ----

		public static GameObject Find(string name) { return EngineCore.FindGameObject(name); }

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in EngineCore.s_objects.ToArray()) {
				if (!go.m_destroyed && go.m_tag == tag && go.activeInHierarchy) list.Add(go);
			}
			return list.ToArray();
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1,
	}
}
