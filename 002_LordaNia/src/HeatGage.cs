/*
 * Runs the heat gauge. UpdateValue adds or removes heat, clamped between 0 and HEAT_GAGE_MAX, and
 * flashes a white overlay on gains. Update decays the value while LacrymaManager reports time
 * active. When the value sits at the maximum, onStartEvent fires. StartHeatMax then locks the
 * value and drains the gauge to zero over ADD_HEAT_MAX_ACT_TIME, after which onEndEvent fires.
 * Pausing freezes both the decay and the drain.
 */
using UnityEngine;
using SydeRel;

public class HeatGage : MonoBehaviour {

	public delegate void StartEvent();
	public delegate void EndEvent();
	public event StartEvent onStartEvent;
	public event EndEvent onEndEvent;
	
	bool mIsStart;
	UISlider mSlider;
	UISlider mSliderWhite;
	float mStartWhiteTime;
	UISprite mSliderWhiteSp;
	ColorChange mSliderWhiteCC;
	public float WHITE_TIME = 0.4f;

	bool mIsHeatMax; //ヒートゲージ　最大状態

	//---------現在の値を保持しておく---------
	float mValue;
	//------------------------

	//完了までの時間
	float mTime;

	bool mIsPause;

	void Awake()
	{
		GameObject obj = null;
		
		//ゲージスライダー
		mSlider = GetComponent<UISlider>();
		
		//ホワイトスライダー
		obj = transform.FindChild("Heatgauge_white").gameObject;
		mSliderWhite = obj.GetComponent<UISlider>();
		obj = obj.transform.FindChild("Heatgauge_white_inside").gameObject;
		mSliderWhiteSp = obj.GetComponent<UISprite>();
		mSliderWhiteSp.color = Color.clear;
		mSliderWhiteCC = obj.AddComponent<ColorChange>();
		mSliderWhiteSp.enabled = false;

		mValue = 0;
		SetValue(0);

		mStartWhiteTime = 0;
		mIsHeatMax = false;

		mIsPause = false;
	}

	void Update()
	{
		if (mIsPause)
		{
			return ;
		}

		//ヒートゲージ最大演出中かどうか
		if (mIsStart)
		{
			mTime += TimeManager.deltaTime;
			// The drain is linear in elapsed time: with ADD_HEAT_MAX_ACT_TIME at 2, after 0.5
			// seconds rate is 0.25 and the value is 0.75 of HEAT_GAGE_MAX.
			float rate = mTime;
			rate = Mathf.Clamp01(rate/SingletonTemplate<BattleSetting>.Instance.ADD_HEAT_MAX_ACT_TIME);

			float value;
			float rev = 1-rate;
			value = rev * SingletonTemplate<BattleSetting>.Instance.HEAT_GAGE_MAX;

			SetValue(value);

			if (rate >= 1)
			{
				mTime = 0;
				mIsStart = false;
				mIsHeatMax = false;
				if (onEndEvent != null)
				{
					onEndEvent();
				}
			}
		}
		else if(LacrymaManager.Instance.GetIsTimeActive())
		{
			//ヒートゲージが最大値かどうか調べる
			CheckHeatMax();

			//ヒートゲージがマックスじゃなかったらゲージ自然減
			if (!mIsHeatMax)
			{
				float addValue = SingletonTemplate<BattleSetting>.Instance.HEAT_GAGE_DEC_SEC * TimeManager.deltaTime;
				UpdateValue(-addValue);
			}
		}

		// Hides the white flash WHITE_TIME seconds after the last gain; a start time of zero means
		// no flash is showing.
		if (mStartWhiteTime > 0 && TimeManager.AppTime-mStartWhiteTime >= WHITE_TIME)
		{
			mSliderWhiteSp.enabled = false;
			mStartWhiteTime = 0;
		}
	}

	/// <summary>
	/// Ignored while mIsHeatMax is set, so neither gains nor the natural decay change the gauge
	/// during the max state.
	/// </summary>
	public void UpdateValue(float num)
	{
		//最大値だったらカワナイ
		if (mIsHeatMax)
		{
			return ;
		}

		//増えたらエフェクトだすだす
		if (num > 0)
		{
			mStartWhiteTime = TimeManager.AppTime;
			mSliderWhiteSp.enabled = true;

			Color startColor = Color.white;
			startColor.a = 0.5f;
			Color toColor = Color.white;
			toColor.a = 0;

			mSliderWhiteCC.StartColorChage(startColor, toColor, WHITE_TIME, ColorChange.CHANGE_STYLE.ONE, 1, ()=>{
				
				mSliderWhiteSp.color = mSliderWhiteCC.GetColor();
				
			}
			, null, 0, Easing.TYPE.LINER);
		}
		
		// Clamping to exactly HEAT_GAGE_MAX is what lets the equality test in CheckHeatMax
		// succeed.
		SetValue(Mathf.Clamp(mValue + num, 0, SingletonTemplate<BattleSetting>.Instance.HEAT_GAGE_MAX));
	}

	/// <summary>
	/// ヒートゲージMax演出
	/// </summary>
	public void StartHeatMax()
	{
		mIsHeatMax = true;
		mIsStart = true;
		mTime = 0;
	}

	/// <summary>
	/// ヒートゲージ値を取得
	/// </summary>
	/// <returns>The heat value.</returns>
	public float GetHeatValue()
	{
		return mValue;
	}

	public void ResetValue()
	{
		SetValue(0);
		mValue = 0;
		mIsHeatMax = false;
		mIsStart = false;
	}

	public void SetValue(float val)
	{
		// mValue keeps the value as given; only the slider fraction is clamped to the 0 to 1
		// range.
		mValue = val;

		//処理が変わったので、制限をかける
		mSlider.value = Mathf.Clamp01(val/SingletonTemplate<BattleSetting>.Instance.HEAT_GAGE_MAX);
		mSliderWhite.value = mSlider.value;
		
		if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
		{
			if (mSliderWhite.value >= 1)
			{
				SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_HEAT_MAX;
			}
		}
	}

	/// <summary>
	/// ヒートゲージが最大値かどうか
	/// </summary>
	void CheckHeatMax()
	{
		// Fires on every frame the value equals the maximum, until something sets mIsHeatMax.
		if (!mIsHeatMax && mValue == SingletonTemplate<BattleSetting>.Instance.HEAT_GAGE_MAX && onStartEvent != null)
		{
			onStartEvent();
		}
	}

	public bool GetIsHeatMax()
	{
		return mIsHeatMax;
	}

	private void Pause()
	{
		if (mIsPause)
		{
			return ;
		}

		mIsPause = true;
	}
	private void Resume()
	{
		if (!mIsPause)
		{
			return;
		}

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
	}

	/// <summary>
	/// Stops the drain and clears the max state, but leaves mValue wherever the drain had reached.
	/// </summary>
	public void CancelStart()
	{
		mIsStart = false;
		mIsHeatMax = false;
	}
}
