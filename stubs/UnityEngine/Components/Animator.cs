// Stands in for the Unity engine: Animator and its controllers. A state plays for one second of game time; there are no clips, only
// the clips' events, read from a text file beside the controller (one "state time function" a line, time in seconds).
using System.Collections.Generic;

namespace UnityEngine
{
	public class RuntimeAnimatorController : Object
	{
		/// <summary>The animation events of its states: the state, the time into it and the function they call.</summary>
		internal readonly List<(string State, float Time, string Function)> Events = new List<(string, float, string)>();

		internal void ReadEvents(string text)
		{
			foreach (string line in text.Split('\n')) {
				string[] w = line.Trim().Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
				if (w.Length == 3 && float.TryParse(w[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float t)) {
					Events.Add((w[0], t, w[2]));
				}
			}
		}
	}

	public class AnimatorOverrideController : RuntimeAnimatorController
	{
		RuntimeAnimatorController m_base;

		/// <summary>The controller it overrides; its states' events are the override's.</summary>
		public RuntimeAnimatorController runtimeAnimatorController
		{
			get { return m_base; }
			set { m_base = value; Events.Clear(); if (value != null) Events.AddRange(value.Events); }
		}
	}

	public enum AnimatorCullingMode
	{
		AlwaysAnimate,
	}

	public struct AnimatorStateInfo
	{
		private readonly string mName;

		internal AnimatorStateInfo(string name, float normalizedTime)
		{
			mName = name;
			this.normalizedTime = normalizedTime;
		}

		/// <summary>Playing time in lengths of the state: 1 at its end.</summary>
		public float normalizedTime { get; private set; }

		public bool loop { get { return false; } }

		public bool IsName(string name)
		{
			return mName != null && mName == name;
		}
	}

	public class Animator : Behaviour
	{
		/// <summary>Length in seconds of every state.</summary>
		public const float StateLength = 1f;

		private readonly Dictionary<string, bool> mBools = new Dictionary<string, bool>();
		private string mState;
		private string mNextState;
		private int mNextFrame;
		private float mNormalizedTime;
		private float mLastTime;
		private float mSpeed = 1f;

		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		public bool applyRootMotion { get; set; }
		public bool animatePhysics { get; set; }
		public AnimatorCullingMode cullingMode { get; set; }

		public float speed
		{
			get { return mSpeed; }
			set {
				Advance();
				mSpeed = value;
			}
		}

		public void SetBool(string name, bool value)
		{
			mBools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return mBools.TryGetValue(name, out value) && value;
		}

		/// <summary>The state starts on the next frame, as the engine applies it at its next update.</summary>
		public void Play(string stateName)
		{
			mNextState = stateName;
			mNextFrame = Time.frameCount + 1;
		}

		public void CrossFade(string stateName, float transitionDuration)
		{
			Play(stateName);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			Advance();
			return new AnimatorStateInfo(mState, mNormalizedTime);
		}

		private void Advance()
		{
			if (mNextState != null && Time.frameCount >= mNextFrame) {
				mState = mNextState;
				mNextState = null;
				mNormalizedTime = 0f;
				mLastTime = Time.time;
			}
			float from = mNormalizedTime * StateLength;
			mNormalizedTime += (Time.time - mLastTime) * mSpeed / StateLength;
			mLastTime = Time.time;
			float to = mNormalizedTime * StateLength;
			if (runtimeAnimatorController != null && to > from) {
				foreach (var e in runtimeAnimatorController.Events.ToArray()) {
					// An event fires once as the state's time passes it, on the animator's object, as a clip's event does.
					if (e.State == mState && e.Time > from && e.Time <= to) {
						gameObject.SendMessage(e.Function, SendMessageOptions.DontRequireReceiver);
					}
				}
			}
		}
	}
}
