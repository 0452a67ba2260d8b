/*
 * Drives the player's HP gauge. SetValue clamps a new HP to the maximum, and Update then eases the
 * label and both sliders from the previous value to the new one over mTime seconds.
 * StartHpGaugeEffect shows a damage number that counts up and shrinks, and for a positive amount
 * it flashes a white overlay that Update hides after WHITE_TIME. Battle pause events stop the HP
 * transition and the number's scaling. On resume, the start time is pushed forward by the paused
 * span.
 */
using UnityEngine;
using SydeRel;

/// <summary>
/// ゲージ管理：プレイヤー用
/// </summary>
public class PlayerHpGage : MonoBehaviour
{
    /// <summary>
    /// Length of the white flash. It sets the fade duration and also the timeout after which Update
    /// disables the white sprite.
    /// </summary>
    public float WHITE_TIME = 0.4f;
    
    #region 変数
    /// <summary>
    /// スライダー
    /// </summary>
    private UISlider mSlider;

    /// <summary>
    /// スライダー：白
    /// </summary>
    private UISlider mSliderWhite;
    
    /// <summary>
    /// HPの前回値
    /// </summary>
    private float mValue;

    /// <summary>
    /// HPの最大値
    /// </summary>
    private float mMaxValue;
    
    /// <summary>
    /// 減少値、揺れる速さ
    /// </summary>
    private float mTime = 0.5f;
    
    /// <summary>
    /// 揺れるオブジェクト
    /// </summary>
    private VibrationObject mVibObj;
    
    /// <summary>
    /// HP増加フラグ
    /// </summary>
    private bool mIsStart;
    
    /// <summary>
    /// 遅延開始時間
    /// </summary>
    private float mStartTime;
    
    /// <summary>
    /// 遅延の前回値
    /// </summary>
    private float mPrevValue;
    
    /// <summary>
    /// HP量遷移オブジェクト
    /// </summary>
    private CountNumberObject mCountNumberObj;
    
    /// <summary>
    /// HP量ラベル
    /// </summary>
    private UILabelCustom mDamageLabel;
    
    /// <summary>
    /// HP量
    /// </summary>
    private float mDamageValue;
    
    /// <summary>
    /// Time the white flash began. A value of 0 means no flash is pending, and Update checks this
    /// before hiding the sprite.
    /// </summary>
    private float mStartWhiteTime;

	private UISprite mHpWhiteSp;
	
	private ColorChange mHpWhiteCC;
	
	private UILabelCustom mHpLabel;
	
    /// <summary>
    /// While true, Update skips both the HP transition and the flash timeout. mPauseStartTime
    /// records when the pause began so Resume can shift mStartTime.
    /// </summary>
    bool mIsPause;

    float mPauseStartTime;

    #endregion





    #region FE

    void Awake()
    {
        mSlider = GetComponent<UISlider>();
        // mValue starts at 0, so the first SetValue animates up from 0. For example, Init(500,
        // 500) fills from 0 to 500 over mTime.
        mSlider.value = 1;
        mValue = 0f;
        mMaxValue = 0f;

        mVibObj = gameObject.AddComponent<VibrationObject>();

		mHpLabel = transform.FindChild("HpValue").FindChild("LabelCustom").GetComponentWithLog<UILabelCustom>();
		mDamageLabel = transform.FindChild("Damage_number").GetComponent<UILabelCustom>();
        mDamageLabel.gameObject.AddComponent<ScaleObject>();
        mCountNumberObj = mDamageLabel.gameObject.AddComponent<CountNumberObject>();
        // The damage number stays hidden until StartHpGaugeEffect shows it.
        mDamageLabel.gameObject.SetActive(false);
        
        mSliderWhite = transform.FindChild("Hpgauge_white").GetComponent<UISlider>();
		GameObject whiteObj = mSliderWhite.transform.FindChild("Hpgauge_white_inside").gameObject;
		mHpWhiteSp = whiteObj.GetComponent<UISprite>();
		mHpWhiteSp.color = Color.clear;
        mHpWhiteCC = whiteObj.AddComponent<ColorChange>();

        mHpWhiteSp.enabled = false;
        mStartWhiteTime = 0f;
    }

    void OnEnable()
    {
        BattleSceneManager.AddBattlePauseEvent(OnPause);
    }

    void OnDisable()
    {
        BattleSceneManager.RemoveBattlePauseEvent(OnPause);
    }

    public void OnPause(bool pause)
    {
        SetPause(pause);
    }

    void Update()
    {
        if(mIsPause == true)
        {
            return;
        }

        // Going from 100 to 60 with mTime 0.5, at 0.25 seconds the ratio is 0.5 and the shown
        // value is 80. The flag clears once the ratio reaches 1, leaving 60.
        if(mIsStart == true)
        {
            //HPを増やす

            //Start時のタイマーから現在までの時間
            float time = TimeManager.AppTime - mStartTime;

            //時間をmTimeで正規化する
            time = Mathf.Clamp01(time / mTime);

            //時間の割合でのダメージ計算
            float hp = Easing.Func(mPrevValue, mValue, time, Easing.TYPE.LINER);

            //スライダーにセット
			SetHpLabel((int)hp, (int)mMaxValue);

            if (time >= 1.0f)
            {
                mIsStart = false;
            }
        }

        if (mStartWhiteTime > 0f && TimeManager.AppTime - mStartWhiteTime >= this.WHITE_TIME)
        {
            mHpWhiteSp.enabled = false;
            mStartWhiteTime = 0f;
        }
    }
    #endregion
    





    #region publicメソッド

	/// <summary>
	/// The maximum is set first because SetValue clamps to mMaxValue. In the reverse order, the
	/// value would be clamped against the old maximum.
	/// </summary>
	public void Init(float now, float max)
    {
        SetMaxValue(max);
        SetValue(now);
    }

    public void SetMaxValue(float num)
    {
        mMaxValue = num;
    }

    //HP値のセット
    public void SetValue(float num)
	{
		//タイム取得
		mStartTime = TimeManager.AppTime;

		//フラグしてる
		mIsStart = true;

		//前回値をセット
		mPrevValue = mValue;

		//値をセット
		mValue = Mathf.Clamp(num, 0, mMaxValue);

        //値に応じてスライダー表示
		SetHpLabel((int)mValue, (int)mMaxValue);
	}

	/// <summary>
	/// Writes the label as now / max and gives both sliders the same ratio, so the white gauge
	/// tracks the main one. Update calls this every frame of an HP transition.
	/// </summary>
	public void SetHpLabel(int num, int max)
	{
		mHpLabel.text = string.Format("{0} / {1}", num, max);
		mSlider.value = (float)num/(float)max;
		mSliderWhite.value = mSlider.value;
	}

	public float GetValue()
    {
        return mValue;
    }

    public float GetMaxValue()
    {
        return mMaxValue;
    }

    /// <summary>
    /// Shakes the gauge horizontally for mTime seconds with strength 10. endAct may be null.
    /// </summary>
    public void SetVib(System.Action endAct = null)
    {
		mVibObj.StartVibObj(mTime, 10.0f, VibrationObject.MOVE_TYPE.HORIZONTAL, () =>{
        
            if(endAct != null)
            {
                endAct();
            }
        
        });
    }

	public void SetDamageLabel(int num)
	{
		mDamageLabel.text = num.ToString();
	}
	
	/// <summary>
	/// The number counts from 0 to num over 0.3 seconds while the label shrinks from scale 2 to 1
	/// over mTime. If quick is false, endAct runs after the shrink and the label stays visible
	/// until EndHpGaugeEffect. If quick is true, endAct runs at once and the label hides itself
	/// after the shrink.
	/// </summary>
	public void StartHpGaugeEffect(int num, System.Action endAct = null, bool quick = false)
	{
		mDamageValue = num;
		mDamageLabel.gameObject.SetActive(true);
		SetDamageLabel(num);
		
		//ダメージ表示
		mCountNumberObj.StartChange(0, mDamageValue, 0.3f, () =>{
		
			SetDamageLabel((int)mCountNumberObj.Now());
		
		}, () =>{
		
		});
		
		//縮小
		ScaleObject scaleObj = mDamageLabel.GetComponent<ScaleObject>();
		scaleObj.StartChange(new Vector3(2, 2, 2), Vector3.one, mTime, () =>{
		
			mDamageLabel.transform.localScale = scaleObj.Now();
		
		}, () =>{
		
			mDamageLabel.transform.localScale = Vector3.one;
		
			if(quick == false && endAct != null)
			{
				endAct();
			}
			if(quick == true)
			{
				EndHpGaugeEffect();
			}
		
		}, 0f, Easing.TYPE.CIRCULAR_IN);

		
		// Only a positive num starts the white flash, which fades from opaque to transparent white
		// over WHITE_TIME.
		if (num > 0)
        {
			//白揺らめき
			mStartWhiteTime = TimeManager.AppTime;
            mHpWhiteSp.enabled = true;
			Color color = Color.white;
			color.a = 0;
			mHpWhiteCC.StartColorChage(Color.white, color, WHITE_TIME, ColorChange.CHANGE_STYLE.ONE, 1, () =>{
			
				mHpWhiteSp.color = mHpWhiteCC.GetColor();
			
			});
		}
		
		if(quick == true && endAct != null)
		{
			endAct();
		}
	}

	public void EndHpGaugeEffect()
	{
		mDamageLabel.gameObject.SetActive(false);
	}


    /// <summary>
    /// The guard stops a second Pause from overwriting the first start time, so Resume adds back
    /// the whole paused span.
    /// </summary>
    public void Pause()
    {
        if(mIsPause)
        {
            return;
        }

        mIsPause = true;
        mPauseStartTime = TimeManager.AppTime;
    }

    /// <summary>
    /// Pushing mStartTime forward by the paused time lets the HP transition continue where it
    /// stopped. A 2-second pause adds 2 to mStartTime.
    /// </summary>
    public void Resume()
    {
        if(!mIsPause)
        {
            return;
        }

        mIsPause = false;

        //経過時間
        float now = TimeManager.AppTime;
        float elapse = now - mPauseStartTime;

        //経過時間を足しこんで帳尻を合わせる
        mStartTime += elapse;
    }

    /// <summary>
    /// Besides the HP transition, this pauses the damage label's ScaleObject. It runs on every
    /// battle pause event while the gauge is enabled.
    /// </summary>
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
        
        //ダメージ表示のスケール変更
        ScaleObject _scaleObj;
        _scaleObj = mDamageLabel.GetComponent<ScaleObject>();
        _scaleObj.SetPause(isPause);
    }
    #endregion
}
