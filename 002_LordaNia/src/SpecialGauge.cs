/*
 * Shows a break gauge as the ratio of value to maximum and raises onMaxEvent when the value first
 * reaches the maximum. mIsMax then blocks increments until ResetValue clears it and sets the value
 * to 0.
 */
using UnityEngine;

/// <summary>
/// プレイヤー用ブレイクゲージ
/// </summary>
public class SpecialGauge : MonoBehaviour
{
    public delegate void MaxEvent();
    
    private UISlider mSlider;

    private bool mIsMax;

    
    //ゲージ上限リミッター監視
    private float mValue;
    private float mMaxValue;
    
    private float mStartWhiteTime;
	private UISprite mHeatupWhiteSp;
	private ColorChange mHeatupWhiteCC;

	public float WHITE_TIME = 0.4f;
    
    
    public event MaxEvent onMaxEvent;
    
    void Awake()
    {
        mSlider = GetComponent<UISlider>();
		mValue = 0;
        mMaxValue = 0;
        mIsMax = false;
    }
    
    #region ブレイクゲージ関連

    public bool GetIsMax()
    {
        return mIsMax;
    }

    public void SetIsMax(bool flg)
    {
        mIsMax = flg;
    }
    
    public float GetValue()
    {
        return mValue;
    }
	
	public void ResetValue()
	{
		SetIsMax(false);
		
		SetValue(0, mMaxValue);
	}
	
    public void SetValue(float val, float max)
    {
        mValue = val;
        mMaxValue = max;

		mSlider.value = Mathf.Clamp01(mValue/mMaxValue);

        // The flag is latched only when a listener exists.
        if(mIsMax == false && mValue >= mMaxValue)
        {
            if(onMaxEvent != null)
            {
                SetIsMax(true);

                onMaxEvent();
            }
        }
    }

	/// <summary>
	/// Ignored while full. For example, max 100, value 90 and num 20 clamp to 100 and fire
	/// onMaxEvent through SetValue.
	/// </summary>
	public void UpDateValue(float num)
	{
		if(mIsMax){ return; }
		
		mValue = Mathf.Clamp(mValue+num, 0, mMaxValue);

        SetValue(mValue, mMaxValue);		
	}


    #endregion

}
