// Stands in for the Unity engine: Animator and its controllers. A state plays for one second of game time; there are no clips.
using System.Collections.Generic;

namespace UnityEngine
{
	public class RuntimeAnimatorController : Object
	{
	}

	public class AnimatorOverrideController : RuntimeAnimatorController
	{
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
			mNormalizedTime += (Time.time - mLastTime) * mSpeed / StateLength;
			mLastTime = Time.time;
		}
	}
}
