// Stands in for the Unity engine: the base of every script, with its callbacks and coroutines.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Hosting;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_awoken;
		internal bool m_started;
		/// <summary>True between OnEnable and OnDisable.</summary>
		internal bool m_enabledState;
		internal readonly List<Coroutine> m_coroutines = new List<Coroutine>();

		/// <summary>Brings the callbacks in line with the object's state: Awake once active, then OnEnable/OnDisable.</summary>
		internal void Refresh()
		{
			if (m_destroyed || m_gameObject == null || !m_gameObject.m_inScene) return;
			bool active = m_gameObject.activeInHierarchy && !m_gameObject.m_destroying;
			if (active && !m_awoken) {
				m_awoken = true;
				EngineCore.Call(this, "Awake");
				if (m_destroyed) return;
				active = m_gameObject.activeInHierarchy && !m_gameObject.m_destroying;
			}
			if (!active) StopAllCoroutines();
			bool want = active && enabled;
			if (want && !m_enabledState) {
				m_enabledState = true;
				EngineCore.Call(this, "OnEnable");
			}
			else if (!want && m_enabledState) {
				m_enabledState = false;
				EngineCore.Call(this, "OnDisable");
			}
		}

		public static void print(object message) { Debug.Log(message); }

		// ---- coroutines ----

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null) { Debug.LogError("Coroutine couldn't be started because the routine is null!"); return null; }
			if (!m_gameObject.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(this, routine, null);
			m_coroutines.Add(c);
			EngineCore.s_coroutines.Add(c);
			c.Step();
			return c;
		}

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			IEnumerator routine = EngineCore.InvokeForEnumerator(this, methodName, value);
			if (routine == null) {
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			Coroutine c = StartCoroutine(routine);
			if (c != null) c.m_methodName = methodName;
			return c;
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in m_coroutines.ToArray()) {
				if (c.m_methodName == methodName) c.Stop();
			}
		}
		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine c in m_coroutines.ToArray()) {
				if (c.m_routine == routine) c.Stop();
			}
		}
		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null && routine.m_owner == this) routine.Stop();
		}
		public void StopAllCoroutines()
		{
			foreach (Coroutine c in m_coroutines.ToArray()) c.Stop();
		}
	}
}
