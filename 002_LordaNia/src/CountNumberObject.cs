/*
 * Animates a float from a start value to an end value over a given number of seconds, after an
 * optional delay, timed by TimeManager.AppTime and shaped by Easing.Func. StartChange sets up a
 * run. Update then calls UpdateChange each frame, which stores the eased value and calls the
 * per-frame callback; at full progress it ends the run and calls the end callback. Pause and
 * Resume shift the start time by the paused span, and Skip makes the next update jump to the end
 * value.
 */
using UnityEngine;
using SydeRel;
using System;

/// <summary>
/// 数値の変化クラス
/// </summary>
public class CountNumberObject : MonoBehaviour
{
    private bool mIsStart = false;

    private float mFrom, mTo, mNow;
    
    private float mStartTime, mTime;
    private float mDelay;

    private System.Action mProcessAct, mEndAct;

    private bool mPause = false;
    private float mPauseStartTime = 0;

    private bool mIsSkip = false;
    public bool IsSkip {
        get { return mIsSkip; }
    }

    private Easing.TYPE mEasingType;

    void Awake() {
        mIsStart = false;
        mIsSkip = false;
    }

    void Update() {
        UpdateChange();
    }

    /// <summary>
    /// 変化アップデート
    /// </summary>
    public bool UpdateChange() {
        if (mIsStart) {
            if (mPause) {
                return mIsStart;
            }

            // During the delay, mNow stays at the start value set by StartChange. Skip passes over
            // the delay, but the pause check comes first.
            if(!mIsSkip && mStartTime + mDelay > TimeManager.AppTime) {
                return mIsStart;
            }

            // Example: started at AppTime 10 with delay 0.5 and 2 seconds, at AppTime 11.5
            // progress is (11.5 - 10.5) / 2 = 0.5.
            float perc = TimeManager.AppTime - (mStartTime + mDelay);
            perc = Mathf.Clamp01(perc / mTime);

            if (mIsSkip) {
                perc = 1f;
            }

            mNow = Easing.Func(mFrom, mTo, perc,mEasingType);
            
            if (mProcessAct != null) {
                mProcessAct();
            }

            if (perc >= 1f) {
                // The run is marked ended before the end callback runs, so a callback that calls
                // StartChange leaves the new run started.
                mIsStart = false;
                if (mEndAct != null) {
                    mEndAct();
                }
            }
        }

        return mIsStart;
    }
    
    /// <summary>
    /// 数値の変化を開始する
    /// </summary>
    public void StartChange(float from, float to, float sec, System.Action procAct = null, System.Action endAct = null, float delay = 0f, Easing.TYPE easingType = Easing.TYPE.LINER) {
        mIsStart = true;
        
        mFrom = from;
        mTo = to;
        
        mStartTime = TimeManager.AppTime;
        mTime = sec;

        mEndAct = endAct;
        mNow = from;

        mProcessAct = procAct;

        mEasingType = easingType;

        mDelay = delay;

        mIsSkip = false;
    }

    /// <summary>
    /// 現在の数値を返す
    /// ！アップデート毎に呼び出さないよう注意してください。
    /// </summary>
    public float Get() {
        if (!mIsSkip && mStartTime + mDelay > TimeManager.AppTime) {
            return mNow;
        }

        float perc = TimeManager.AppTime - (mStartTime + mDelay);
        perc = Mathf.Clamp01(perc / mTime);
        if (mIsSkip) {
            perc = 1f;
        }

        mNow = Easing.Func(mFrom, mTo, perc, mEasingType);
        return mNow;
    }

    /// <summary>
    /// 現在の数値を返す(Update()などを呼び出さない)
    /// </summary>
    public float Now() {
        return mNow;
    }

    public void Pause() {
        if (mPause) {
            return;
        }

        mPause = true;
        mPauseStartTime = TimeManager.AppTime;
    }

    public void Resume() {
        if (!mPause) {
            return;
        }

        mPause = false;
        float now = TimeManager.AppTime;
        float diff = now - mPauseStartTime;

        // Paused at 12 and resumed at 15 moves a start of 10 to 13, so progress continues from
        // where it paused.
        mStartTime += diff;
    }

	/// <summary>
	/// 停止
	/// </summary>
	public void Stop(){
		// Ends the run without calling the end callback, and mNow keeps its last value.
		mIsStart = false;
	}

    public void SetPause(bool isPause) {
        if (isPause) {
            Pause();
        }else {
            Resume();
        }
    }

    public void Skip() {
        mIsSkip = true;
    }

}
