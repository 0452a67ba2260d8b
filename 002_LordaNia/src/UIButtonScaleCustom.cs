/*
 * Animates a button's scale: a press eases x and y up by pressScale, a release eases back to the
 * base scale recorded in Start, and a click pops the object from zero up to that base scale. Press
 * and click both check UIButtonOnClick.IsActive() on the same object, and UIButtonOnClick.OnClick
 * also calls this OnClick directly. The click curve comes from a prefab loaded once into a static
 * field shared by all instances when useGlobalValue is set.
 */
using UnityEngine;
using SydeRel;
using System;

[AddComponentMenu("NGUI/Interaction/Button Scale Custom")]
[RequireComponent(typeof(UIButtonMessage))]
public class UIButtonScaleCustom : MonoBehaviour
{
	/// <summary>
	/// With useGlobalValue set, Awake writes these defaults over the inspector values.
	/// </summary>
	public const float _pressTime = 0.2f;
	public const float _pressScale = 1.08f;
	public const float _clickTime = 0.5f;

	public bool useGlobalValue = true;

	public float pressTime = _pressTime;
	public float pressScale = _pressScale;

	[HideInInspector]
	public AnimationCurve clickAnimCurve = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f) });
	public float clickTime = _clickTime;
	public System.Action OnClickAnimEnd { get; set; }

	private Transform tweenTarget;
	private Vector3 mScale;
	private bool mStarted;
	private static GameObject mScaleAnimGobj = null;

	void Awake()
	{
		if (useGlobalValue)
		{
			pressScale = _pressScale;
			pressTime = _pressTime;
			clickTime = _clickTime;
		}

		// Static, so only the first instance to wake loads the prefab and every later one reuses
		// it.
		if (mScaleAnimGobj == null) mScaleAnimGobj = (GameObject)FTBSUtility.getResource("LocalData/Prefab/UI/ButtonScaleAnim.prefab", typeof(GameObject));
	}

	void Start()
	{
		if (!mStarted)
		{
			mStarted = true;
			if (tweenTarget == null) tweenTarget = this.transform;
			mScale = tweenTarget.localScale;
			// Zero axes become 1 so the press target and the click end scale are never zero-size.
			// Example: localScale (0,2,1) gives a base scale of (1,2,1).
			if (mScale.x == 0)
				mScale.x = 1;
			if (mScale.y == 0)
				mScale.y = 1;
			if (mScale.z == 0)
				mScale.z = 1;
		}
	}


	void OnDisable()
	{
		if (mStarted && tweenTarget != null)
		{
			TweenScale tc = tweenTarget.GetComponent<TweenScale>();
			if (tc != null)
			{
				// Snaps the target back to its base scale and stops the tween, so a press cut
				// short by disabling does not leave the button enlarged.
				tc.scale = mScale;
				tc.enabled = false;
			}
		}
	}

	void OnPress(bool isPressed)
	{
		UIButtonOnClick useOnClickActive = this.gameObject.GetComponent<UIButtonOnClick>();
		if (isPressed && enabled && useOnClickActive.IsActive())
		{
			if (!mStarted)
				Start();
			// z is left unscaled. Example: base (1,1,1) with 1.08 eases to (1.08,1.08,1) over 0.2
			// s.
			TweenScale.Begin(tweenTarget.gameObject, pressTime, Vector3.Scale(mScale, new Vector3(pressScale, pressScale, 1.0f))).method = UITweener.Method.EaseInOut;
		}
		else if (!isPressed && enabled)
		{
			if (!mStarted)
				Start();
			TweenScale.Begin(tweenTarget.gameObject, pressTime, mScale).method = UITweener.Method.EaseInOut;
		}
	}


	private int mOnClickOldFrameCount;
	public void OnClick()
	{
		// Runs at most once per frame, since it can be reached both by the click message and by
		// UIButtonOnClick.OnClick in the same frame.
		if (mOnClickOldFrameCount == Time.frameCount)	{ return; }
		mOnClickOldFrameCount =Time.frameCount;
		
		if (!enabled) { return; }
		UIButtonOnClick useOnClickActive = this.gameObject.GetComponent<UIButtonOnClick>();
		if (!useOnClickActive.IsActive()) { return; }

		if (!mStarted) Start();
		var t = UITweener.Begin<TweenScale>(tweenTarget.gameObject, this.clickTime);
		t.from = new Vector3(0.0f, 0.0f, 1.0f);
		t.to = mScale;
		t.method = UITweener.Method.Linear;

		// Earlier finish handlers are dropped; the one-shot handler added next calls
		// OnClickAnimEnd and then clears it, so each callback runs after one click only.
		t.onFinished.Clear();

		EventDelegate.Add(t.onFinished, () =>
		{
			OnClickAnimEnd.Call();
			OnClickAnimEnd = null;
		}, true);

		TweenScale scaleAnimTS = mScaleAnimGobj.GetComponent<TweenScale>();
		// With useGlobalValue set, the curve comes from the shared prefab's TweenScale; otherwise
		// the serialized clickAnimCurve is used.
		t.animationCurve = (useGlobalValue ? scaleAnimTS.animationCurve : this.clickAnimCurve);
	}
}
