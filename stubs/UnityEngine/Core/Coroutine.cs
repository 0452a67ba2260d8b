// Stands in for the Unity engine: coroutines and the things a coroutine can wait for.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Hosting;

namespace UnityEngine
{
	/// <summary>A yielded object that makes the coroutine wait until it is done (AsyncOperation, WWW).</summary>
	internal interface IWaitable
	{
		bool isDone { get; }
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public class AsyncOperation : YieldInstruction, IWaitable
	{
		internal bool m_isDone;

		public bool isDone { get { return m_isDone; } }
		/// <summary>
		/// progress is 0 until the load finishes and then 1, unlike Unity, which reports fractional
		/// values while a scene loads.
		/// </summary>
		public float progress { get { return m_isDone ? 1f : 0f; } }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal enum Phase { Update, EndOfFrame }
		enum Wait { Frame, Seconds, EndOfFrame, Until }

		internal readonly MonoBehaviour m_owner;
		internal readonly IEnumerator m_routine;
		internal string m_methodName;
		internal bool m_done;
		readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
		Wait m_wait;
		int m_wakeFrame;
		float m_wakeTime;
		object m_until;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			m_owner = owner;
			m_routine = routine;
			m_methodName = methodName;
			m_stack.Push(routine);
		}

		internal void Stop()
		{
			m_done = true;
			m_owner.m_coroutines.Remove(this);
		}

		/// <summary>Runs the routine up to its next wait (nested enumerators run in place).</summary>
		internal void Step()
		{
			while (!m_done) {
				IEnumerator top = m_stack.Peek();
				bool moved;
				try {
					moved = top.MoveNext();
				}
				catch (Exception e) {
					EngineCore.LogException(e);
					Stop();
					return;
				}
				if (m_done) return;
				if (!moved) {
					m_stack.Pop();
					if (m_stack.Count == 0) { Stop(); return; }
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator nested) { m_stack.Push(nested); continue; }
				SetWait(current);
				return;
			}
		}

		void SetWait(object y)
		{
			m_wakeFrame = Time.frameCount + 1;
			m_until = null;
			if (y is WaitForSeconds s) { m_wait = Wait.Seconds; m_wakeTime = Time.time + s.m_Seconds; }
			else if (y is WaitForEndOfFrame) { m_wait = Wait.EndOfFrame; if (EngineCore.s_inFrame) m_wakeFrame = Time.frameCount; }
			else if (y is Coroutine || y is IWaitable) { m_wait = Wait.Until; m_until = y; }
			else m_wait = Wait.Frame;
		}

		internal bool IsReady(Phase phase)
		{
			if (m_done || Time.frameCount < m_wakeFrame) return false;
			switch (m_wait) {
				case Wait.EndOfFrame: return phase == Phase.EndOfFrame;
				case Wait.Seconds: return phase == Phase.Update && Time.time >= m_wakeTime;
				case Wait.Until:
					if (phase != Phase.Update) return false;
					return m_until is Coroutine c ? c.m_done : ((IWaitable)m_until).isDone;
				default: return phase == Phase.Update;
			}
		}
	}
}
