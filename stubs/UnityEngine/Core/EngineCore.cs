// Stands in for the Unity engine: the player loop, object registry, callbacks, destruction, placeholders and scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace UnityEngine.Hosting
{
	internal static class EngineCore
	{
		/// <summary>Every live scene GameObject, in creation order.</summary>
		internal static readonly List<GameObject> s_objects = new List<GameObject>();
		/// <summary>Every live scene MonoBehaviour, in creation order.</summary>
		internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> s_pendingDestroy = new List<KeyValuePair<Object, float>>();
		static readonly List<PendingLoad> s_loads = new List<PendingLoad>();
		internal static GameObject s_constructingFor;
		internal static bool s_inFrame;

		const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// ---- the frame ----

		internal static void Frame(Action frameStarting)
		{
			if (s_inFrame) throw new InvalidOperationException("A frame is already running.");
			s_inFrame = true;
			try {
				if (frameStarting != null) {
					try { frameStarting(); }
					catch (Exception e) { LogException(e); }
				}
				Time.Advance(Engine.FrameStep);
				Input.BeginFrame();
				RunStarts();
				// FixedUpdate runs at most once per frame, and only while the time scale is above
				// zero. Unity instead runs it zero or more times a frame to keep a fixed timestep.
				if (Time.timeScale > 0f) RunCallback("FixedUpdate");
				RunCallback("Update");
				RunCoroutines(Coroutine.Phase.Update);
				RunCallback("LateUpdate");
				RunGui();
				RunCoroutines(Coroutine.Phase.EndOfFrame);
				ProcessDestroys();
				ProcessLoads();
				s_coroutines.RemoveAll(c => c.m_done);
			}
			finally {
				s_inFrame = false;
			}
		}

		static void RunStarts()
		{
			for (int round = 0; round < 16; round++) {
				bool any = false;
				foreach (MonoBehaviour mb in s_behaviours.ToArray()) {
					if (mb.m_destroyed || !mb.m_enabledState || mb.m_started) continue;
					mb.m_started = true;
					any = true;
					Call(mb, "Start");
				}
				if (!any) return;
			}
		}

		static void RunCallback(string name)
		{
			foreach (MonoBehaviour mb in s_behaviours.ToArray()) {
				if (!mb.m_destroyed && mb.m_enabledState && mb.m_started) Call(mb, name);
			}
		}

		/// <summary>The GUI pass: OnGUI of every running script, each laying out from the screen's corner.</summary>
		static void RunGui()
		{
			GuiPass.Begin();
			foreach (MonoBehaviour mb in s_behaviours.ToArray()) {
				// Each running script's OnGUI is called once per frame here. Unity can call OnGUI
				// several times a frame, once for layout, once for repaint and once for each input
				// event.
				if (mb.m_destroyed || !mb.m_enabledState || !mb.m_started || FindCallback(mb.GetType(), "OnGUI") == null) continue;
				GuiPass.BeginScript();
				Call(mb, "OnGUI");
			}
		}

		static void RunCoroutines(Coroutine.Phase phase)
		{
			foreach (Coroutine c in s_coroutines.ToArray()) {
				if (c.IsReady(phase)) c.Step();
			}
		}

		internal static void SendToAll(string name, object value)
		{
			foreach (MonoBehaviour mb in s_behaviours.ToArray()) {
				if (!mb.m_destroyed && mb.m_enabledState) SendMessageTo(mb, name, value);
			}
		}

		// ---- callbacks and messages ----

		static readonly Dictionary<(Type, string), MethodInfo> s_callbacks = new Dictionary<(Type, string), MethodInfo>();

		static MethodInfo FindCallback(Type type, string name)
		{
			(Type, string) key = (type, name);
			MethodInfo found;
			if (s_callbacks.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
				found = t.GetMethod(name, AnyInstance, null, Type.EmptyTypes, null);
				if (found != null) break;
			}
			s_callbacks[key] = found;
			return found;
		}

		/// <summary>Calls a script callback by name; an exception is logged and the frame goes on.</summary>
		internal static void Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindCallback(mb.GetType(), name);
			if (m == null) return;
			object result = Invoke(m, mb, null);
			if (result is IEnumerator routine && !mb.m_destroyed && mb.gameObject.activeInHierarchy) mb.StartCoroutine(routine);
		}

		internal static object Invoke(MethodInfo m, object target, object[] args)
		{
			try {
				return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception e) {
				LogException(e);
				return null;
			}
		}

		static bool Accepts(ParameterInfo p, object value)
		{
			if (value == null) return !p.ParameterType.IsValueType || Nullable.GetUnderlyingType(p.ParameterType) != null;
			return p.ParameterType.IsInstanceOfType(value);
		}

		/// <summary>Calls the named method of any visibility that takes the value (or nothing). True when one was found.</summary>
		internal static bool SendMessageTo(MonoBehaviour mb, string name, object value)
		{
			for (Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
				MethodInfo noArgs = null;
				foreach (MethodInfo m in t.GetMethods(AnyInstance)) {
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 1 && Accepts(ps[0], value)) { Invoke(m, mb, new[] { value }); return true; }
					if (ps.Length == 0) noArgs = m;
				}
				if (noArgs != null) { Invoke(noArgs, mb, null); return true; }
			}
			return false;
		}

		internal static IEnumerator InvokeForEnumerator(MonoBehaviour mb, string name, object value)
		{
			for (Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(AnyInstance)) {
					if (m.Name != name || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0) return Invoke(m, mb, null) as IEnumerator;
					if (ps.Length == 1 && Accepts(ps[0], value)) return Invoke(m, mb, new[] { value }) as IEnumerator;
				}
			}
			return null;
		}

		internal static void LogException(Exception e)
		{
			Debug.LogException(e);
		}

		// ---- components ----

		internal static Component CreateComponent(Type type, GameObject owner)
		{
			GameObject previous = s_constructingFor;
			s_constructingFor = owner;
			Component c;
			try {
				c = (Component)Activator.CreateInstance(type, true);
			}
			catch (TargetInvocationException e) {
				LogException(e.InnerException ?? e);
				return null;
			}
			catch (Exception e) {
				LogException(e);
				return null;
			}
			finally {
				s_constructingFor = previous;
			}
			c.m_gameObject = owner;
			owner.m_components.Add(c);
			if (c is MonoBehaviour mb && owner.m_inScene) s_behaviours.Add(mb);
			// On a placeholder object, public GameObject fields ending in Prefab that are still
			// null get blank placeholder prefabs. Unity leaves an unassigned field null.
			if (owner.m_placeholder) FillPrefabFields(c);
			return c;
		}

		/// <summary>A script on a placeholder refers to its missing prefabs (a public GameObject field named ...Prefab) as blank placeholder prefabs named after the field;
		/// a list's item prefab (itemPrefab) inside prefab X is X_ScrlItem where the game names that prefab's objects.</summary>
		static void FillPrefabFields(Component c)
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				if (f.FieldType == typeof(GameObject) && f.Name.EndsWith("Prefab", StringComparison.Ordinal) && f.GetValue(c) == null) f.SetValue(c, MakePlaceholder(f.Name == "itemPrefab" ? ItemPrefabName(c.gameObject) : f.Name, false));
			}
		}

		static string ItemPrefabName(GameObject go)
		{
			Transform t = go.transform;
			while (t != null && t.gameObject.m_objNames == null) t = t.parent;
			string prefab = t == null ? null : t.name.Replace("(Clone)", string.Empty) + "_ScrlItem";
			return prefab != null && ObjNames(prefab) != null ? prefab : "itemPrefab";
		}

		/// <summary>Whether the placeholder go may have the type made on request: not an optional one, unless its prefab
		/// carries that on go (the scripts Engine.PrefabScripts gives for "Prefab/Object").</summary>
		internal static bool MayMakeComponent(Type type, GameObject go)
		{
			if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.IsGenericTypeDefinition) return false;
			if (type == typeof(Transform) || type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour)) return false;
			ICollection<string> optional = Engine.OptionalComponents;
			if (optional == null || !(optional.Contains(type.Name) || optional.Contains(type.FullName))) return true;
			Transform holder = go.transform.parent;
			while (holder != null && holder.gameObject.m_objNames == null) holder = holder.parent;
			Type[] carried = holder == null ? null : Engine.PrefabScripts?.Invoke(holder.name.Replace("(Clone)", string.Empty) + "/" + go.name);
			return carried != null && Array.IndexOf(carried, type) >= 0;
		}

		// ---- destruction ----

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			s_pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, delay)));
		}

		static void ProcessDestroys()
		{
			for (int round = 0; round < 8 && s_pendingDestroy.Count > 0; round++) {
				List<Object> due = new List<Object>();
				float now = Time.time;
				s_pendingDestroy.RemoveAll(p => {
					if (p.Value > now) return false;
					due.Add(p.Key);
					return true;
				});
				if (due.Count == 0) return;
				foreach (Object o in due) DestroyNow(o);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (Object.IsNull(obj)) return;
			if (obj is GameObject go) DestroyGameObject(go);
			else if (obj is Transform) Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
			else if (obj is Component c) DestroyComponent(c);
			else obj.m_destroyed = true;
		}

		static void DestroyGameObject(GameObject go)
		{
			if (go.m_destroying) return;
			List<GameObject> tree = go.Subtree();
			foreach (GameObject g in tree) g.m_destroying = true;
			foreach (GameObject g in tree) {
				foreach (Component c in g.m_components.ToArray()) {
					if (c is MonoBehaviour mb && mb.m_enabledState) {
						mb.m_enabledState = false;
						Call(mb, "OnDisable");
					}
				}
			}
			foreach (GameObject g in tree) {
				foreach (Component c in g.m_components.ToArray()) {
					if (c is MonoBehaviour mb) {
						mb.StopAllCoroutines();
						if (mb.m_awoken) Call(mb, "OnDestroy");
					}
				}
			}
			go.transform.DetachRaw();
			foreach (GameObject g in tree) {
				foreach (Component c in g.m_components) c.m_destroyed = true;
				g.m_destroyed = true;
			}
			s_objects.RemoveAll(o => o.m_destroyed);
			s_behaviours.RemoveAll(b => b.m_destroyed);
		}

		static void DestroyComponent(Component c)
		{
			GameObject owner = c.gameObject;
			if (c is MonoBehaviour mb) {
				if (mb.m_enabledState) {
					mb.m_enabledState = false;
					Call(mb, "OnDisable");
				}
				mb.StopAllCoroutines();
				if (mb.m_awoken) Call(mb, "OnDestroy");
				s_behaviours.Remove(mb);
			}
			if (owner != null) owner.m_components.Remove(c);
			c.m_destroyed = true;
		}

		// ---- search ----

		internal static IEnumerable<GameObject> Roots()
		{
			foreach (GameObject go in s_objects.ToArray()) {
				if (!go.m_destroyed && go.transform.m_parent == null) yield return go;
			}
		}

		internal static List<Object> FindAll(Type type, bool includeInactive)
		{
			List<Object> found = new List<Object>();
			List<GameObject> scope = new List<GameObject>();
			foreach (GameObject root in Roots()) scope.AddRange(root.Subtree());
			if (includeInactive) {
				foreach (Object asset in Resources.LoadedAssets()) {
					if (asset is GameObject prefab) scope.AddRange(prefab.Subtree());
				}
			}
			foreach (GameObject go in scope) {
				if (go.m_destroyed || (!includeInactive && !go.activeInHierarchy)) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.m_components) {
					if (!c.m_destroyed && type.IsInstanceOfType(c)) found.Add(c);
				}
			}
			foreach (Object asset in Resources.LoadedAssets()) {
				if (!(asset is GameObject) && !asset.m_destroyed && type.IsInstanceOfType(asset)) found.Add(asset);
			}
			return found;
		}

		static bool Matches(GameObject go, string name, bool rootOnly)
		{
			return !go.m_destroyed && go.name == name && (!rootOnly || go.transform.m_parent == null);
		}

		/// <summary>GameObject.Find: active objects only, by name or "a/b" path ("/a" for a root).</summary>
		internal static GameObject FindGameObject(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			bool rootOnly = name[0] == '/';
			string path = rootOnly ? name.Substring(1) : name;
			int slash = path.IndexOf('/');
			string first = slash < 0 ? path : path.Substring(0, slash);
			string rest = slash < 0 ? null : path.Substring(slash + 1);
			List<GameObject> all = s_objects;
			foreach (GameObject go in all) {
				if (!Matches(go, first, rootOnly) || !go.activeInHierarchy) continue;
				if (rest == null) return go;
				Transform t = go.transform.FindPath(rest, false);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			if (rest != null) {
				foreach (GameObject go in all.ToArray()) {
					if (!Matches(go, first, rootOnly) || !go.activeInHierarchy || !go.m_placeholder) continue;
					Transform t = go.transform.FindPath(rest, true);
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
			}
			// A name that exists nowhere, not even inactive, may be one the newest placeholder's prefab lists.
			foreach (GameObject go in all) {
				if (Matches(go, first, rootOnly)) return null;
			}
			if (rootOnly) return null;
			// A name found nowhere, not even on an inactive object, makes a new blank child under
			// the newest active placeholder whose ObjName list has that name. Unity's
			// GameObject.Find just returns null for an object that does not exist.
			for (int i = all.Count - 1; i >= 0; i--) {
				GameObject holder = all[i];
				if (holder.m_destroyed || holder.m_objNames == null || !holder.activeInHierarchy || Array.IndexOf(holder.m_objNames, first) < 0) continue;
				GameObject made = MakeBlankChild(holder, first);
				if (rest == null) return made;
				Transform t = made.transform.FindPath(rest, true);
				return t != null ? t.gameObject : null;
			}
			return null;
		}

		// ---- placeholders ----

		internal static GameObject MakeBlankChild(GameObject parent, string name)
		{
			GameObject go = new GameObject(name, parent.m_inScene);
			go.m_placeholder = true;
			go.layer = parent.layer;
			go.transform.AttachRaw(parent.transform);
			ScaleUIRoot(go);
			return go;
		}

		/// <summary>A UI root (NGUI's, named ...UIRoot) scales the UI's pixels so that the screen is two units high, as its camera sees it.</summary>
		static void ScaleUIRoot(GameObject go)
		{
			if (go.name.EndsWith("UIRoot")) go.transform.localScale = Vector3.one * (2f / Screen.height);
		}

		/// <summary>A blank object named after a prefab or scene, with one blank child per name its ObjName class lists.</summary>
		internal static GameObject MakePlaceholder(string name, bool inScene)
		{
			GameObject go = new GameObject(name, inScene);
			go.m_placeholder = true;
			ScaleUIRoot(go);
			go.m_objNames = ObjNames(name);
			if (go.m_objNames != null) {
				Transform under = go.transform;
				foreach (string child in go.m_objNames) {
					// A numbered name (Icon_1) sits under the root of its kind (IconRoot) when the prefab lists one.
					int cut = child.LastIndexOf('_');
					Transform kindRoot = cut > 0 && int.TryParse(child.Substring(cut + 1), out _) ? under.FindPath(child.Substring(0, cut) + "Root", false) : null;
					GameObject made = MakeBlankChild(kindRoot != null ? kindRoot.gameObject : under.gameObject, child);
					// A window's prefab, whose list starts with its Window, holds the rest in that window, which its code opens and closes.
					if (child == "Window" && child == go.m_objNames[0]) under = made.transform;
				}
			}
			return go;
		}

		static string[] ObjNames(string name)
		{
			foreach (Type t in TypesNamed(name + "ObjName")) {
				List<string> names = new List<string>();
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static)) {
					if (f.IsLiteral && f.FieldType == typeof(string)) {
						string value = (string)f.GetRawConstantValue();
						if (!string.IsNullOrEmpty(value) && !names.Contains(value)) names.Add(value);
					}
				}
				return names.ToArray();
			}
			return null;
		}

		// ---- types of the loaded assemblies ----

		static Dictionary<string, List<Type>> s_typesByName;
		static int s_assemblyCount;

		static bool IsFramework(Assembly a)
		{
			string n = a.GetName().Name ?? "";
			return a.IsDynamic || n.StartsWith("System", StringComparison.Ordinal) || n.StartsWith("Microsoft", StringComparison.Ordinal)
				|| n == "mscorlib" || n == "netstandard" || n.StartsWith("xunit", StringComparison.Ordinal);
		}

		internal static List<Type> TypesNamed(string name)
		{
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
			if (s_typesByName == null || assemblies.Length != s_assemblyCount) {
				// Assemblies the program references but has not touched yet hold the game's types too.
				foreach (Assembly a in assemblies) {
					if (IsFramework(a)) continue;
					foreach (AssemblyName referenced in a.GetReferencedAssemblies()) {
						try { Assembly.Load(referenced); }
						catch (Exception) { }
					}
				}
				assemblies = AppDomain.CurrentDomain.GetAssemblies();
				Dictionary<string, List<Type>> index = new Dictionary<string, List<Type>>();
				foreach (Assembly a in assemblies) {
					if (IsFramework(a)) continue;
					Type[] types;
					try { types = a.GetTypes(); }
					catch (ReflectionTypeLoadException e) { types = e.Types; }
					foreach (Type t in types) {
						if (t == null) continue;
						List<Type> list;
						if (!index.TryGetValue(t.Name, out list)) index[t.Name] = list = new List<Type>();
						list.Add(t);
					}
				}
				s_typesByName = index;
				s_assemblyCount = assemblies.Length;
			}
			List<Type> found;
			return s_typesByName.TryGetValue(name, out found) ? found : new List<Type>();
		}

		/// <summary>The default root script of a scene: the script class named like the scene.</summary>
		internal static Type[] DefaultSceneScripts(string scene)
		{
			foreach (Type t in TypesNamed(scene)) {
				if (typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition) return new[] { t };
			}
			return Type.EmptyTypes;
		}

		// ---- scenes ----

		sealed class PendingLoad
		{
			public string name;
			public bool additive;
			public AsyncOperation operation;
		}

		internal static void QueueLoad(string name, bool additive, AsyncOperation operation)
		{
			s_loads.Add(new PendingLoad { name = name, additive = additive, operation = operation });
		}

		/// <summary>Loads the scenes asked for up to now; a load asked for while loading waits for the next frame.</summary>
		static void ProcessLoads()
		{
			PendingLoad[] loads = s_loads.ToArray();
			s_loads.Clear();
			foreach (PendingLoad load in loads) {
				LoadNow(load.name, load.additive);
				if (load.operation != null) load.operation.m_isDone = true;
			}
		}

		internal static void LoadNow(string name, bool additive)
		{
			if (!additive) {
				foreach (GameObject root in Roots()) {
					if (!root.m_dontDestroyOnLoad) DestroyGameObject(root);
				}
				Application.SetLoadedLevel(name);
			}
			// A scene is built as one blank placeholder root that carries the scripts
			// Engine.SceneScripts names, with children made from its ObjName list. Unity instead
			// loads the scene's authored objects from the build.
			GameObject sceneRoot = MakePlaceholder(name, true);
			Func<string, Type[]> scripts = Engine.SceneScripts ?? DefaultSceneScripts;
			Type[] types;
			try { types = scripts(name); }
			catch (Exception e) { LogException(e); types = null; }
			if (types == null) return;
			foreach (Type t in types) sceneRoot.AddComponent(t);
		}

		// ---- reset ----

		internal static void Reset()
		{
			if (s_inFrame) throw new InvalidOperationException("Engine.Reset cannot run inside a frame.");
			foreach (GameObject root in Roots()) DestroyGameObject(root);
			s_objects.Clear();
			s_behaviours.Clear();
			s_coroutines.Clear();
			s_pendingDestroy.Clear();
			s_loads.Clear();
			s_constructingFor = null;
		}
	}
}
