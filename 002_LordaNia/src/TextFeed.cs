/*
 * Reveals a string a few characters at a time, typewriter style, over a duration proportional to
 * its length and timed by TimeManager.AppTime. StartText sets the target and timing. Each frame,
 * UpdateChange works out the eased fraction of elapsed time, keeps that share of leading
 * characters in the current text and calls the progress callback. It calls the end callback once,
 * when the fraction reaches 1. Pause and Resume shift the start time so paused time is not
 * counted, and Skip jumps to the full text on the next update.
 */
using UnityEngine;
using SydeRel;
using System;

public class TextFeed : MonoBehaviour
{
	private string	mTo;
	private string	mNow;
	private float mStartTime;
	private float mTime;
	private float mDelay;
	private bool	mIsStart;
	private Action	mProcessAct;
	private Action	mEndAct;
	private bool	mPause;
	private float	mPauseStartTime;
	private Easing.TYPE	mEasingType;
	private bool	mIsSkip;
	//---------------------------------------------------------------------------
	void Awake()
	{
		mIsStart = false;
		mIsSkip = false;
	}
	//---------------------------------------------------------------------------
	void Update()
	{
		UpdateChange();
	}
	//---------------------------------------------------------------------------
	public bool UpdateChange()
	{
		//スタートしたら
		if( mIsStart )
		{
			//ポーズ
			if(mPause)
			{
				// While paused nothing changes and no callback runs, but the feed still reports
				// that it is running.
				return mIsStart;
			}
			
			// The feed waits out the delay unless it is skipped, so Skip bypasses the delay too.
			if(!mIsSkip && (mStartTime + mDelay > TimeManager.AppTime))
			{
				//スタートしない
				return mIsStart;
			}
			
			//現在の時間
			float sub_time = TimeManager.AppTime - (mStartTime + mDelay);
			
			//現在の時間 (最大値に収まるように)
			sub_time = Mathf.Clamp01( sub_time / mTime );
			
			if(mIsSkip)
			{
				sub_time = 1;
			}
			//終わりの時間
			float now_feed = Easing.Func( 0, 1, sub_time, mEasingType );
			
			//どのぐらいの文字数にするか
			int word_num = (int)(mTo.Length * now_feed);
			
			if(mTo.Length==0)
			{
				mNow = string.Empty;
				// Empty text counts as finished at once, so the end callback still fires.
				sub_time = 1;
			}
			else
			{
				// The character count is floored, so 10 characters with linear easing at 35% of
				// the time give 3 characters.
				mNow = mTo.Substring(0,word_num);
			}
			
			//アクションがあったら
			if(mProcessAct != null)
			{
				mProcessAct();
			}
			
			//もし sub_time が 1 だったら, アクションがあったら falseを返す
			if( sub_time >= 1.0f )
			{
				// The flag is cleared before the callback so the callback can call StartText
				// again.
				mIsStart = false;
				if(mEndAct != null)
				{
					mEndAct();
				}
			}
		}
		return mIsStart;
	}
	//---------------------------------------------------------------------------
	/// <summary>
	/// 表示
	/// </summary>
	public void StartText(string to,float sec,Action procAct = null,Action endAct = null,float delay = 0,Easing.TYPE easingType = Easing.TYPE.LINER)
	{
		mIsStart = true;
		mTo = to;
		mStartTime = TimeManager.AppTime;
		// sec is per character, so "Hello" at 0.1 takes 0.5 s in total.
		mTime = (to.Length)*sec;//タイム計算
		mEndAct = endAct;
		mNow = string.Empty;
		mProcessAct = procAct;
		mEasingType = easingType;
		mDelay = delay;
		mIsSkip = false;
		
		// The progress callback runs once at the start with mNow empty, before any frame has
		// updated it.
		mProcessAct.Call();
	}
	//---------------------------------------------------------------------------
	public string Get()
	{
		// Get works out the prefix directly from the clock instead of using the last update's
		// value, and stores the result in mNow as well.
		if(!mIsSkip && (mStartTime + mDelay > TimeManager.AppTime))
		{
			//スタートしない
			return mNow;
		}
		if(mTo.Length==0)
		{
			mNow = string.Empty;
			return mNow;
		}
		//現在の時間
		float sub_time = TimeManager.AppTime - (mStartTime + mDelay);
		
		//現在の時間 (最大値に収まるように)
		sub_time = Mathf.Clamp01( sub_time / mTime );
		
		if(mIsSkip)
		{
			sub_time = 1;
		}
		//終わりの時間
		float now_feed = Easing.Func( 0, 1, sub_time, mEasingType );
		
		//どのぐらいの文字数にするか
		int word_num = (int)(mTo.Length * now_feed);
		
		mNow = mTo.Substring(0,word_num);
		
		return mNow;
	}
	//---------------------------------------------------------------------------
	public string Now()
	{
		return mNow;
	}
	//---------------------------------------------------------------------------
	public void Pause()
	{
		//ポーズチェック
		if(mPause) { return; }
		
		mPause = true;
		mPauseStartTime = TimeManager.AppTime;
	}
	//---------------------------------------------------------------------------
	public void Resume()
	{
		//ポーズじゃないならスルー
		if(!mPause) { return; }
		
		mPause = false;
		float now = TimeManager.AppTime;
		float pause = now - mPauseStartTime;
		
		// This pushes the start later by the paused span, so pausing at 3.0 and resuming at 5.0
		// moves the start 2 s later and the reveal continues where it stopped.
		mStartTime += pause;
	}
	//---------------------------------------------------------------------------
	public void Stop()
	{
		mIsStart = false;
	}
	//---------------------------------------------------------------------------
	public void SetPause(bool isPause)
	{
		if(isPause)
		{
			Pause();
		}
		else
		{
			Resume();
		}
	}
	//---------------------------------------------------------------------------
	public void Skip()
	{
		// The skip takes effect on the next UpdateChange or Get, and StartText clears it.
		mIsSkip = true;
	}
}
