/*
 * Shows a combo count that fades out over a time window and reports when the window runs out.
 * UpdateComboCounter sets the count, restarts the timer and starts the fade. Update advances the
 * timer only while a window is running, the counter is not paused and LacrymaManager reports time
 * as active, and it raises onEndEvent once when the window ends. The fade is paused whenever the
 * timer is not advancing, which keeps the two in step.
 */
using UnityEngine;
using SydeRel;

public class ComboCounter : MonoBehaviour {

    public delegate void StartEvent();
    public event StartEvent onStartEvent;

    public delegate void EndEvent();
    public event EndEvent onEndEvent;


    //操作可能状態
    bool mIsStart;

    UISpriteNumber mComboSpriteNumber;

    int mComboValue;

    ColorChange mColorChange;

    UISprite mComboSpr;

    bool mIsPause;

    float mTime;

    TweenScale mTweenScale;

    /// <summary>
    /// Length of the current window in seconds, chosen by GetComboTime from the combo count.
    /// </summary>
    float mComboTime;

	// Use this for initialization
	void Awake () {

        mIsPause = false;

        mIsStart = false;

        mComboValue = 0;

        mComboSpriteNumber = FTBSUtility.FindObject(gameObject, "Combo_number").GetComponent<UISpriteNumber>();
        mComboSpriteNumber.upDateNumber(mComboValue);
        // The number and the label start fully transparent and appear only when a fade starts.
        mComboSpriteNumber.color = Color.clear;

        mColorChange = FTBSUtility.FindObject(gameObject, "Combo_number").AddComponent<ColorChange>();


        mComboSpr = FTBSUtility.FindObject(gameObject, "Combo").GetComponent<UISprite>();
        mComboSpr.color = Color.clear;

        mTime = 0f;

        mTweenScale = gameObject.GetComponent<TweenScale>();
        mTweenScale.enabled = false;

        mComboTime = GetComboTime(0);
	}
	
	// Update is called once per frame
	void Update () 
    {
        if(mIsPause) 
        {
            return;
        }

        if (mIsStart && LacrymaManager.Instance.GetIsTimeActive())
        {
            mColorChange.SetPause(false);
            mTime += TimeManager.deltaTime;
            float tmp = mTime;
            // Progress through the window, from 0 to 1; a 3 s window ends once 3 s of
            // TimeManager.deltaTime have accumulated, and the timer then stops until restarted.
            tmp = Mathf.Clamp01(tmp / mComboTime);

            if (tmp >= 1.0f)
            {
                mTime = 0.0f;

                if(onEndEvent != null)
                {
                    onEndEvent();
                }

                mIsStart = false;

            }
        }
        else
        {
            mColorChange.SetPause(true);
        }
	}

    /// <summary>
    /// コンボの表示
    /// </summary>
    public void StartComboTime()
    {
        
        mTime = 0.0f;
        
        mIsStart = true;

        if(onStartEvent != null)
        {
            // Restarts the window without changing the count or the fade; only this path raises
            // onStartEvent.
            onStartEvent();
        }
    }


    public void ResetComboCounter()
    {
        mIsStart = false;

        mComboValue = 0;
        mTime = 0f;
        // Skip is called on the fade first, then both sprites are forced transparent regardless of
        // the color it left.
        mColorChange.Skip();

        mComboSpriteNumber.color = Color.clear;
        mComboSpr.color = Color.clear;
    }

    public void UpdateComboCounter(int num)
    {
        mTime = 0f;

        mIsStart = true;

        mComboValue = num;
        mComboSpriteNumber.upDateNumber(mComboValue);

        mComboTime = GetComboTime(num);

        mTweenScale.ResetToBeginning();
        mTweenScale.enabled = true;
        mTweenScale.Play();

        // The fade runs for the same length as the window, so the count becomes transparent as the
        // window expires.
        mColorChange.StartColorChage(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f),
                mComboTime, ColorChange.CHANGE_STYLE.ONE, 1,
                () =>
                {
                    mComboSpriteNumber.color = mColorChange.GetColor();
                    mComboSpr.color = mColorChange.GetColor();
                },
                () =>
                {

                }, 0.0f, Easing.TYPE.LINER);
    } 



    //ポーズ関連
    void Pause()
    {
        if (mIsPause)
            return;
        //ポーズ
        mIsPause = true;
    }

        /// <summary>
        /// 機能復帰
        /// </summary>
    void Resume()
    {
            if (!mIsPause)
                return;
            //機能復帰
            mIsPause = false;
    }

    public void SetPause(bool isPause)
    {
        if (isPause)
        {
            Pause();
        }
        else
        {
            Resume();
        }

        // The fade is paused directly as well, because Update returns early while paused and would
        // not pause it.
        mColorChange.SetPause(isPause);
    }


    public bool GetIsComboTime()
    {
        return mIsStart;
    }


    public void CancelStart()
    {
        // Stops the window without raising onEndEvent or hiding the count.
        mIsStart = false;
    }


    /// <summary>
    /// コンボの数による時間の取得
    /// </summary>
    public float GetComboTime(int combo_num)
    {
        // Thresholds are checked from LACRYMA_HEAT_COMBO1 down, so COMBO_TIME2 applies only to
        // counts at least LACRYMA_HEAT_COMBO2 but below LACRYMA_HEAT_COMBO1, and COMBO_TIME3
        // applies to every count below both.
        if (combo_num >= BattleSetting.Instance.LACRYMA_HEAT_COMBO1)
        {
            return BattleSetting.Instance.COMBO_TIME1;
        }
        else if(combo_num >= BattleSetting.Instance.LACRYMA_HEAT_COMBO2)
        {
            return BattleSetting.Instance.COMBO_TIME2;
        }
        else
        {
            return BattleSetting.Instance.COMBO_TIME3;
        }
    }
}
