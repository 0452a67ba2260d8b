// Stands in for the Unity engine: the legacy Animation component, its clips and states. A clip plays for its length in game time.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		/// <summary>Seconds; a clip without keys lasts one second here.</summary>
		public float length { get; set; } = 1f;
	}

	public class AnimationState
	{
		private float mTime;
		private float mSetAt;
		internal bool playing;

		internal AnimationState(AnimationClip clip)
		{
			this.clip = clip;
		}

		public AnimationClip clip { get; private set; }

		public float length { get { return clip.length; } }

		/// <summary>Seconds into the clip; it runs on with game time while playing.</summary>
		public float time
		{
			get { return playing ? mTime + (Time.time - mSetAt) : mTime; }
			set {
				mTime = value;
				mSetAt = Time.time;
			}
		}
	}

	public class Animation : Behaviour
	{
		private readonly Dictionary<string, AnimationState> mStates = new Dictionary<string, AnimationState>();
		private AnimationState mCurrent;

		/// <summary>The default clip; an imported model brings one, here a blank one.</summary>
		public AnimationClip clip { get; set; } = new AnimationClip { name = "Take 001" };

		public AnimationState this[string name]
		{
			get { AnimationState s; return mStates.TryGetValue(name, out s) ? s : null; }
		}

		public bool isPlaying
		{
			get { return mCurrent != null && mCurrent.playing && mCurrent.time < mCurrent.length; }
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			mStates[newName] = new AnimationState(clip);
		}

		/// <summary>Plays the default clip; false when there is none.</summary>
		public bool Play()
		{
			if (clip == null) {
				return false;
			}
			if (!mStates.ContainsKey(clip.name)) {
				AddClip(clip, clip.name);
			}
			return Play(clip.name);
		}

		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			if (state == null) {
				return false;
			}
			if (mCurrent != null) {
				mCurrent.playing = false;
			}
			mCurrent = state;
			state.time = 0f;
			state.playing = true;
			return true;
		}

		/// <summary>Poses the object at the states' current times; there is no pose to set.</summary>
		public void Sample()
		{
		}
	}
}
