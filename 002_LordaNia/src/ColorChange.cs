using UnityEngine;
using SydeRel;
using System;

/// <summary>
/// 色の変化クラス: CountNumberObject's sibling for a Color; the caller copies GetColor() onto its
/// widget in procAct. ONE runs from -> to, PINGPONG runs from -> to -> from, each leg taking sec;
/// the run repeats count times, and a count of 0 repeats it until Stop.
/// </summary>
public class ColorChange : MonoBehaviour
{
    public enum CHANGE_STYLE
    {
        ONE,
        PINGPONG,
    }

    private bool mIsStart = false;

    private Color mFrom, mTo, mNow;
    private CHANGE_STYLE mStyle;
    private int mCount;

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

            // Legs done so far, e.g. 2.5 is halfway through the third leg.
            int legs = mCount * (mStyle == CHANGE_STYLE.PINGPONG ? 2 : 1);
            float done = (mTime <= 0f) ? 0f : (TimeManager.AppTime - (mStartTime + mDelay)) / mTime;
            bool isEnd = mIsSkip || mTime <= 0f || (legs > 0 && done >= legs);

            if (isEnd) {
                // ONE ends on to, PINGPONG back on from.
                mNow = (mStyle == CHANGE_STYLE.PINGPONG) ? mFrom : mTo;
            } else {
                int leg = (int)done;
                float perc = done - leg;
                bool back = (mStyle == CHANGE_STYLE.PINGPONG) && (leg % 2 == 1);
                mNow = back ? Easing.Func(mTo, mFrom, perc, mEasingType) : Easing.Func(mFrom, mTo, perc, mEasingType);
            }

            if (mProcessAct != null) {
                mProcessAct();
            }

            if (isEnd) {
                // Cleared before endAct, so endAct can call StartColorChage to chain another change.
                mIsStart = false;
                if (mEndAct != null) {
                    mEndAct();
                }
            }
        }

        return mIsStart;
    }

    /// <summary>
    /// 色の変化を開始する
    /// </summary>
    public void StartColorChage(Color from, Color to, float sec, CHANGE_STYLE style, int count, System.Action procAct = null, System.Action endAct = null, float delay = 0f, Easing.TYPE easingType = Easing.TYPE.LINER) {
        mIsStart = true;

        mFrom = from;
        mTo = to;
        mStyle = style;
        mCount = count;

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
    /// 現在の色を返す
    /// </summary>
    public Color GetColor() {
        return mNow;
    }

    /// <summary>
    /// 停止
    /// </summary>
    public void Stop() {
        // No end callback runs, and the colour keeps its last value.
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
        // Takes effect at the next UpdateChange, which reports the end colour and runs endAct.
        mIsSkip = true;
    }
}
