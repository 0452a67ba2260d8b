/*
 * Plays a scale-in and scale-out popup animation on its GameObject with NGUI's TweenScale and
 * tracks progress in a small state machine. Awake records the object's scale at that moment as the
 * open size. It also loads a prefab once for all instances, and that prefab's TweenScale curve
 * shapes every opening. Open grows the object from zero to the open size, while Close shrinks it
 * from its current scale to zero and then deactivates it. Each call clears the tween's earlier
 * finish callbacks, so an interrupted animation's callback is not run.
 */
using UnityEngine;
using SydeRel;
using System;

public class PopupObject : MonoBehaviour
{
	public enum STATE
	{
		NONE,
		OPEN_ANIM,
		OPEN,
		CLOSE_ANIM,
		CLOSE
	}
	public const float OPEN_TIME = 0.5f;
	public const float CLOSE_TIME = 0.15f;
	
	public STATE State { get { return mState; } }
	protected STATE	mState;
	/// <summary>
	/// This is the scale at Awake, and Open always grows back to it, so changing localScale
	/// afterwards does not change the open size.
	/// </summary>
	private Vector3	mSclOrg;
	
	//開くときのスケールを変えるとき用
	private static GameObject mScaleAnimGobj;
	
	//------------------------------------------------------------------------------
	void Awake()
	{
		mState = STATE.NONE;
		mSclOrg = gameObject.transform.localScale;
		
		if(mScaleAnimGobj == null)
		{
			// The prefab is loaded into a static field shared by every popup, and only its
			// TweenScale curve is used.
			mScaleAnimGobj = (GameObject)CYDELIXUtility.getResource("LocalData/Prefab/UI/PopupScaleAnim.prefab", typeof(GameObject));
		}
	}
	//------------------------------------------------------------------------------
	public void Open(Action onOpenEnd = null)
	{
		gameObject.SetActive(true);
		mState = STATE.OPEN_ANIM;
		SydeRel.CSoundManager.PlaySe("se04");
		//スケール変え
		TweenScale tween = UITweener.Begin<TweenScale>(gameObject,OPEN_TIME);
		tween.from = Vector3.zero;
		tween.to = mSclOrg;
		tween.method = UITweener.Method.Linear;
		// Clearing drops a callback left by an earlier Open or Close on the same tween, so a
		// cut-short animation cannot finish the wrong way.
		tween.onFinished.Clear();
		EventDelegate ev = new EventDelegate(()=>{
			// The caller's callback runs before the state becomes OPEN, so State still reads
			// OPEN_ANIM inside it.
			onOpenEnd.Call();
			mState = STATE.OPEN;
		});
		ev.oneShot = true;
		tween.onFinished.Add(ev);
		
		
		//アニメーションカーブはプレハブから貰ってる
		TweenScale scale_anim_tweener = mScaleAnimGobj.GetComponent<TweenScale>();
		tween.animationCurve = scale_anim_tweener.animationCurve;
	}
	//------------------------------------------------------------------------------
	public void Close(Action onCloseEnd = null, float close_time = CLOSE_TIME)
	{
		mState = STATE.CLOSE_ANIM;
		
		// With a zero close time the popup closes without the sound.
		if(close_time > 0.0f)
		{
			SydeRel.CSoundManager.PlaySe("se05");
		}
		
		//スケール変え
		TweenScale tween = UITweener.Begin<TweenScale>(gameObject,close_time);
		// Starting from the current scale lets a Close that interrupts an opening shrink from
		// wherever the popup is, with no jump.
		tween.from = tween.scale;
		tween.to = Vector3.zero;
		tween.method = UITweener.Method.EaseInOut;
		tween.onFinished.Clear();
		EventDelegate ev = new EventDelegate(()=>{
			gameObject.SetActive(false);
			onCloseEnd.Call();
			mState = STATE.CLOSE;
		});
		ev.oneShot = true;
		tween.onFinished.Add(ev);
	}
	
	//------------------------------------------------------------------------------
	/// <summary>
	/// アクティブならアニメしてるかアニメして開いてるか開いて
	/// </summary>
	public bool IsActive()
	{
		// Returns true from the start of Open until the close animation ends, including both
		// animation phases.
		return mState != STATE.NONE && mState != STATE.CLOSE 
			? true : false;
	}
	//------------------------------------------------------------------------------
	public bool IsAnimNow()
	{
		bool IsAnimOpen = mState == STATE.OPEN_ANIM;
		bool IsAnimClose = mState == STATE.CLOSE_ANIM;
		
		return IsAnimOpen || IsAnimClose;
	}
}
