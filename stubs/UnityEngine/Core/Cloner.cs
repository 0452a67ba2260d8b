// Stands in for the Unity engine: Instantiate's copy of an object, its children and its components' serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace UnityEngine.Hosting
{
	internal static class Cloner
	{
		const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		const int MaxDepth = 7;

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) return CloneAsset(original);

			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			GameObject copy = CopyTree(source, null, map, pairs);
			copy.name = source.name + "(Clone)";
			Transform from = source.transform;
			copy.transform.position = position ?? from.position;
			copy.transform.rotation = rotation ?? from.rotation;
			copy.transform.localScale = from.localScale;
			foreach (KeyValuePair<Component, Component> pair in pairs) CopyFields(pair.Key, pair.Value, map);
			copy.RefreshTree();
			return original is GameObject ? copy : map[original];
		}

		static Object CloneAsset(Object original)
		{
			// This is a shallow copy, so reference fields stay shared: a cloned Material keeps the
			// same property table as its original, unlike Unity, whose copy is independent.
			Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
			copy.ResetIdentity();
			copy.name = original.name + "(Clone)";
			return copy;
		}

		static GameObject CopyTree(GameObject source, GameObject parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject go = new GameObject(source.name, true);
			go.m_activeSelf = source.m_activeSelf;
			go.tag = source.tag;
			go.layer = source.layer;
			go.m_placeholder = source.m_placeholder;
			go.m_objNames = source.m_objNames;
			Transform from = source.transform, to = go.transform;
			to.localPosition = from.localPosition;
			to.localRotation = from.localRotation;
			to.localScale = from.localScale;
			if (parent != null) to.AttachRaw(parent.transform);
			map[source] = go;
			map[from] = to;
			foreach (Component c in source.m_components.ToArray()) {
				if (c is Transform || c.m_destroyed) continue;
				Component made = EngineCore.CreateComponent(c.GetType(), go);
				if (made == null) continue;
				map[c] = made;
				pairs.Add(new KeyValuePair<Component, Component>(c, made));
			}
			foreach (Transform child in from.m_children.ToArray()) {
				if (!child.m_destroyed) CopyTree(child.gameObject, go, map, pairs);
			}
			return go;
		}

		/// <summary>Engine types copy their whole state; scripts copy public and [SerializeField] fields, as serialization does.</summary>
		static void CopyFields(Component source, Component target, Dictionary<Object, Object> map)
		{
			if (source is Behaviour b) ((Behaviour)target).m_enabled = b.m_enabled;
			for (Type t = source.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType) {
				CopyDeclaredFields(t, source, target, map, IsEngineType(t), 0);
			}
		}

		static bool IsEngineType(Type t) { return t.Assembly == typeof(Object).Assembly; }

		static void CopyDeclaredFields(Type t, object source, object target, Dictionary<Object, Object> map, bool whole, int depth)
		{
			foreach (FieldInfo f in t.GetFields(Fields)) {
				if (!whole) {
					if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsNotSerialized || f.IsInitOnly) continue;
					if (!IsSerializable(f.FieldType, 0)) continue;
				}
				if (f.IsLiteral) continue;
				f.SetValue(target, CopyValue(f.GetValue(source), map, whole, depth));
			}
		}

		static bool IsSerializable(Type t, int depth)
		{
			if (depth > 1) return false;
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializable(t.GetElementType(), depth + 1);
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(t.GetGenericArguments()[0], depth + 1);
			return IsSerializableType(t);
		}

		/// <summary>An engine type, or a non-generic [Serializable] type of the program (not of the framework).</summary>
		static bool IsSerializableType(Type t)
		{
			if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface || t.IsGenericType) return false;
			if (IsEngineType(t)) return true;
			return t.IsDefined(typeof(SerializableAttribute), false) && !(t.Namespace ?? "").StartsWith("System", StringComparison.Ordinal);
		}

		static object CopyValue(object value, Dictionary<Object, Object> map, bool whole, int depth)
		{
			// A null value stays null, so a script's empty field of a [Serializable] class is
			// still null in the copy, where Unity's serialization fills it with a new instance.
			if (value == null || value is string || value.GetType().IsValueType) return value;
			if (value is Object o) {
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Type t = value.GetType();
			if (value is Array array) {
				if (array.Rank != 1) return value;
				Array copy = Array.CreateInstance(t.GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map, whole, depth + 1), i);
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) {
				IList copy = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)value) copy.Add(CopyValue(item, map, whole, depth + 1));
				return copy;
			}
			if (depth >= MaxDepth || !IsSerializableType(t)) return whole ? value : null;
			object made = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null
				? RuntimeHelpers.GetUninitializedObject(t) : Activator.CreateInstance(t, true);
			for (Type level = t; level != null && level != typeof(object); level = level.BaseType) {
				CopyDeclaredFields(level, value, made, map, IsEngineType(level) && whole, depth + 1);
			}
			return made;
		}
	}
}
