using UnityEngine;
using SydeRel;
using System;

/// <summary>
/// Vector3の変化クラス: CountNumberObject's sibling for a position or scale (ScaleObject derives
/// from it); the caller copies Now() or Get() onto its transform in procAct.
/// </summary>
public class MoveObject : MonoBehaviour
{
    private bool mIsStart = false;

    private Vector3 mFrom, mTo, mNow;

    private float mStartTime, mTime;
    private float mDelay;

    private System.Action mProcessAct, mEndAct;

    private bool mPause = false;
    private float mPauseStartTime = 0;

    private bool mIsSkip = false;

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

            if (!mIsSkip && mStartTime + mDelay > TimeManager.AppTime) {
                return mIsStart;
            }

            mNow = Easing.Func(mFrom, mTo, GetPerc(), mEasingType);

            if (mProcessAct != null) {
                mProcessAct();
            }

            if (mIsSkip || GetPerc() >= 1f) {
                // Cleared before endAct, so endAct can call StartChange to chain another move.
                mIsStart = false;
                if (mEndAct != null) {
                    mEndAct();
                }
            }
        }

        return mIsStart;
    }

    /// <summary>
    /// 変化を開始する
    /// </summary>
    public void StartChange(Vector3 from, Vector3 to, float sec, System.Action procAct = null, System.Action endAct = null, float delay = 0f, Easing.TYPE easingType = Easing.TYPE.LINER) {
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
    /// 現在の値を返す(時刻から計算し直す)
    /// </summary>
    public Vector3 Get() {
        if (!mIsSkip && mStartTime + mDelay > TimeManager.AppTime) {
            return mNow;
        }

        mNow = Easing.Func(mFrom, mTo, GetPerc(), mEasingType);
        return mNow;
    }

    /// <summary>
    /// 現在の値を返す(Update()などを呼び出さない)
    /// </summary>
    public Vector3 Now() {
        return mNow;
    }

    /// <summary>
    /// 停止
    /// </summary>
    public void Stop() {
        // No end callback runs, and mNow keeps its last value.
        mIsStart = false;
    }

    public void SetPause(bool isPause) {
        if (isPause == mPause) {
            return;
        }

        mPause = isPause;
        if (isPause) {
            mPauseStartTime = TimeManager.AppTime;
        } else {
            // The paused span is not counted: the start moves later by its length.
            mStartTime += TimeManager.AppTime - mPauseStartTime;
        }
    }

    public void Skip() {
        // Takes effect at the next UpdateChange, which reports the end value and runs endAct.
        mIsSkip = true;
    }

    // Elapsed time after the delay as a fraction of sec; a zero sec is at its end at once.
    private float GetPerc() {
        if (mIsSkip || mTime <= 0f) {
            return 1f;
        }
        return Mathf.Clamp01((TimeManager.AppTime - (mStartTime + mDelay)) / mTime);
    }
}
