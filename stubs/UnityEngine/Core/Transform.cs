// Stands in for the Unity engine: position, rotation and scale of a GameObject, and its place in the hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Hosting;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();
		Vector3 m_localPosition = Vector3.zero;
		Quaternion m_localRotation = Quaternion.identity;
		Vector3 m_localScale = Vector3.one;

		internal Transform(GameObject owner) : base(owner) { }

		// ---- hierarchy ----

		public Transform parent
		{
			get { return m_parent; }
			set { SetParent(value, true); }
		}

		void SetParent(Transform parent, bool worldPositionStays)
		{
			if (IsNull(parent)) parent = null;
			if (parent == m_parent) return;
			if (parent != null && parent.gameObject.m_inScene != gameObject.m_inScene) {
				Debug.LogError("Setting the parent of a transform which resides in a prefab is disabled: " + name);
				return;
			}
			for (Transform t = parent; t != null; t = t.m_parent) {
				if (t == this) { Debug.LogError("Setting the parent of a transform to itself or its child is not allowed: " + name); return; }
			}
			Vector3 worldPos = position;
			Quaternion worldRot = rotation;
			Vector3 worldScale = lossyScale;
			bool keptOnLoad = root.gameObject.m_dontDestroyOnLoad;
			if (m_parent != null) m_parent.m_children.Remove(this);
			m_parent = parent;
			if (parent != null) parent.m_children.Add(this);
			else if (keptOnLoad) gameObject.m_dontDestroyOnLoad = true;
			if (worldPositionStays) {
				position = worldPos;
				rotation = worldRot;
				Vector3 ps = parent != null ? parent.lossyScale : Vector3.one;
				m_localScale = new Vector3(Div(worldScale.x, ps.x), Div(worldScale.y, ps.y), Div(worldScale.z, ps.z));
			}
			gameObject.RefreshTree();
		}

		/// <summary>Puts this transform under the parent as a clone is built: no callbacks, local values kept.</summary>
		internal void AttachRaw(Transform parent)
		{
			m_parent = parent;
			parent.m_children.Add(this);
		}

		internal void DetachRaw()
		{
			if (m_parent != null) m_parent.m_children.Remove(this);
			m_parent = null;
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.m_parent != null) t = t.m_parent;
				return t;
			}
		}

		public int childCount { get { return m_children.Count; } }

		public Transform GetChild(int index)
		{
			if (index < 0 || index >= m_children.Count) throw new UnityException("Transform child out of bounds");
			return m_children[index];
		}

		[System.ThreadStatic] static int t_placeholderWalks;

		/// <summary>The children. A walk over a placeholder that is not nested in the walk of another placeholder goes on,
		/// after the real children, with each name of its prefab's ObjName class that is nowhere below it yet, one at a time
		/// as long as the walk goes on: a search below the prefab's root for a name of the flat list so finds it. The name's
		/// blank object is moved down from the prefab's root while nothing was done with it there; else a blank child is made.
		/// A walk that runs to its end (a pass over every child, or a search that found nothing) found none of them below it:
		/// the moved ones go back and the made ones are destroyed.</summary>
		public IEnumerator GetEnumerator()
		{
			bool placeholder = gameObject.m_placeholder;
			Transform holder = null;
			if (placeholder && t_placeholderWalks == 0) {
				for (holder = this; holder != null && holder.gameObject.m_objNames == null; holder = holder.m_parent) { }
			}
			return Walk(m_children.ToArray(), placeholder, holder);
		}

		IEnumerator Walk(Transform[] children, bool placeholder, Transform holder)
		{
			if (placeholder) t_placeholderWalks++;
			try {
				foreach (Transform child in children) yield return child;
				if (holder == null) yield break;
				// The list is the prefab's names in hierarchy order: a name listed before this object's own is not one of its children.
				int self = System.Array.IndexOf(holder.gameObject.m_objNames, name);
				// What the walk moved down, with its place at the prefab's root, or made (-1).
				List<KeyValuePair<Transform, int>> added = new List<KeyValuePair<Transform, int>>();
				for (int i = 0; i < holder.gameObject.m_objNames.Length; i++) {
					string n = holder.gameObject.m_objNames[i];
					if (m_destroyed) yield break;
					if (IsSelfOrParentBelow(n, holder) || FindDeepRaw(n) != null) continue;
					Transform made = holder.FindPath(n, false);
					if (made != null && made != this && made.IsBlank() && !IsChildOf(made) && i > self) {
						added.Add(new KeyValuePair<Transform, int>(made, holder.m_children.IndexOf(made)));
						made.DetachRaw();
						made.AttachRaw(this);
						made.gameObject.RefreshTree();
					}
					else {
						made = EngineCore.MakeBlankChild(gameObject, n).transform;
						added.Add(new KeyValuePair<Transform, int>(made, -1));
					}
					yield return made;
				}
				for (int i = added.Count - 1; i >= 0; i--) {
					Transform t = added[i].Key;
					if (added[i].Value < 0) {
						EngineCore.DestroyNow(t.gameObject);
						continue;
					}
					t.DetachRaw();
					t.m_parent = holder;
					holder.m_children.Insert(added[i].Value, t);
					t.gameObject.RefreshTree();
				}
			}
			finally {
				if (placeholder) t_placeholderWalks--;
			}
		}

		/// <summary>True when n, or a numbered name of its kind (CharaObj_1 for CharaObj_0), is this or a parent below the holder:
		/// numbered objects of one kind are siblings, never nested in each other.</summary>
		bool IsSelfOrParentBelow(string n, Transform holder)
		{
			string kind = Kind(n);
			for (Transform t = this; t != null && t != holder; t = t.m_parent) {
				if (t.name == n || (kind != null && Kind(t.name) == kind)) return true;
			}
			return false;
		}

		static string Kind(string n)
		{
			int cut = n.LastIndexOf('_');
			return cut > 0 && int.TryParse(n.Substring(cut + 1), out _) ? n.Substring(0, cut) : null;
		}

		bool IsChildOf(Transform other)
		{
			for (Transform t = m_parent; t != null; t = t.m_parent) {
				if (t == other) return true;
			}
			return false;
		}

		/// <summary>A blank placeholder nothing was done with: active, no component but its Transform, no children.</summary>
		bool IsBlank()
		{
			GameObject go = gameObject;
			return go.m_placeholder && go.m_activeSelf && go.m_components.Count == 1 && m_children.Count == 0;
		}

		Transform FindDeepRaw(string n)
		{
			foreach (Transform child in m_children) {
				if (child.m_destroyed) continue;
				if (child.name == n) return child;
				Transform found = child.FindDeepRaw(n);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>Finds a child by name or by a "a/b/c" path below this transform.</summary>
		public Transform Find(string name) { return FindPath(name, true); }
		public Transform FindChild(string name) { return FindPath(name, true); }

		/// <summary>With <paramref name="make"/>, a placeholder makes a blank child for a missing name.</summary>
		internal Transform FindPath(string path, bool make)
		{
			if (path == null) return null;
			Transform current = this;
			foreach (string part in path.Split('/')) {
				if (part.Length == 0) continue;
				Transform next = null;
				foreach (Transform child in current.m_children) {
					if (!child.m_destroyed && child.name == part) { next = child; break; }
				}
				if (next == null) {
					if (!make || !current.gameObject.m_placeholder || current.PastListedSeries(part)) return null;
					next = EngineCore.MakeBlankChild(current.gameObject, part).transform;
				}
				current = next;
			}
			return current;
		}

		/// <summary>A numbered name (Hub_114) of a series that its prefab's ObjName class lists but not with this number: the prefab has no such object.</summary>
		bool PastListedSeries(string name)
		{
			Transform holder = this;
			while (holder != null && holder.gameObject.m_objNames == null) holder = holder.m_parent;
			string stem = name.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
			if (holder == null || stem.Length == name.Length || Array.IndexOf(holder.gameObject.m_objNames, name) >= 0) return false;
			foreach (string n in holder.gameObject.m_objNames) {
				if (n.Length > stem.Length && n.StartsWith(stem, StringComparison.Ordinal) && n.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9') == stem) return true;
			}
			return false;
		}

		// ---- local values ----

		public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
		public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value; } }
		public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }
		public Vector3 localEulerAngles { get { return m_localRotation.eulerAngles; } set { m_localRotation = Quaternion.Euler(value); } }

		// ---- world values ----

		public Vector3 position
		{
			get { return m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition); }
			set { m_localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation; }
			set { m_localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		Vector3 lossyScale { get { return m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale); } }

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = m_localRotation * Vector3.Scale(m_localScale, point) + m_localPosition;
			return m_parent == null ? p : m_parent.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = m_parent == null ? point : m_parent.InverseTransformPoint(point);
			p = Quaternion.Inverse(m_localRotation) * (p - m_localPosition);
			return new Vector3(Div(p.x, m_localScale.x), Div(p.y, m_localScale.y), Div(p.z, m_localScale.z));
		}

		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

		// ---- movement ----

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation) { position += rotation * translation; }

		/// <summary>Turns about the object's own axes (Z, then X, then Y).</summary>
		public void Rotate(Vector3 eulerAngles) { m_localRotation = m_localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }
		/// <summary>Turns by the angle in degrees about the object's own axis.</summary>
		public void Rotate(Vector3 axis, float angle) { m_localRotation = m_localRotation * Quaternion.AngleAxis(angle, axis); }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		/// <summary>Turns the forward axis toward the point, with the up axis toward worldUp as far as it can.</summary>
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 dir = worldPosition - position;
			if (dir != Vector3.zero) rotation = Quaternion.LookRotation(dir, worldUp);
		}
	}
}
