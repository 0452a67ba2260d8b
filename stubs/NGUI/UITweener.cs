// Stands in for NGUI: UITweener, the base of tweens that move a value from 'from' to 'to' over time.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseInOut }

	public Method method = Method.Linear;

	/// <summary>Shapes the progress after the method is applied; the default keeps it linear.</summary>
	public AnimationCurve animationCurve = LinearCurve();

	/// <summary>Seconds to wait after a (re)start before moving.</summary>
	public float delay;

	/// <summary>Seconds from 'from' to 'to'.</summary>
	public float duration = 1f;

	/// <summary>Fired when the tween reaches its end.</summary>
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	bool mStarted;
	float mDelayLeft;
	float mFactor;
	float mDirection = 1f;
	int mRun;

	static AnimationCurve LinearCurve()
	{
		return new AnimationCurve(new Keyframe[] { new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f) });
	}

	/// <summary>A new tween starts and ends at the target's current value.</summary>
	protected virtual void Awake() { SetToCurrentValue(); }

	protected void Update()
	{
		float dt = Time.deltaTime;
		if (!mStarted)
		{
			mStarted = true;
			mDelayLeft = delay;
		}
		if (mDelayLeft > 0f)
		{
			mDelayLeft -= dt;
			if (mDelayLeft > 0f) return;
			dt = -mDelayLeft;
			mDelayLeft = 0f;
		}

		mFactor += (duration > 0f ? dt / duration : 1f) * mDirection;
		bool done = mDirection > 0f ? mFactor >= 1f : mFactor <= 0f;
		mFactor = Mathf.Clamp01(mFactor);
		Sample(mFactor, done);
		if (!done) return;

		int run = mRun;
		EventDelegate.Execute(onFinished);
		// A callback that restarted the tween keeps it running.
		if (run == mRun) enabled = false;
	}

	void Sample(float factor, bool isFinished)
	{
		float t = factor;
		if (method == Method.EaseInOut) t = 0.5f - 0.5f * (float)System.Math.Cos(System.Math.PI * t);
		if (animationCurve != null) t = animationCurve.Evaluate(t);
		OnUpdate(t, isFinished);
	}

	/// <summary>Applies the value at the given point (0 = from, 1 = to).</summary>
	protected abstract void OnUpdate(float factor, bool isFinished);

	protected abstract void SetToCurrentValue();

	/// <summary>Runs the tween forward (or back); it goes on from where it stands.</summary>
	public void Play(bool forward = true)
	{
		mDirection = forward ? 1f : -1f;
		++mRun;
		enabled = true;
	}

	/// <summary>Puts the tween back at its start (the end when it runs backward); the delay applies again.</summary>
	public void ResetToBeginning()
	{
		mStarted = false;
		mFactor = mDirection < 0f ? 1f : 0f;
		Sample(mFactor, false);
	}

	/// <summary>Starts a tween of type T on go from its beginning (adding one if go has none).</summary>
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = UIRect.Own<T>(go);
		if (comp == null) comp = go.AddComponent<T>();
		comp.mStarted = false;
		comp.duration = duration;
		comp.mFactor = 0f;
		comp.mDirection = 1f;
		comp.animationCurve = LinearCurve();
		++comp.mRun;
		comp.enabled = true;
		return comp;
	}

	internal void Finish()
	{
		Sample(1f, true);
		enabled = false;
	}
}
