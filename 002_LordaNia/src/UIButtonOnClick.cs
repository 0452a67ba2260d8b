/*
 * Turns the NGUI-style touch messages sent to this GameObject (click, press, hover, select, double
 * click) into assignable Action<GameObject> delegates and plays sound effects for click and long
 * press. Every message handler first asks IsActive(), which combines two static gates shared by
 * every instance (a global one and a tutorial one) with a per-instance pass flag and the
 * component's enabled state. A press starts a timer that Update advances; once it reaches
 * mHoldPressTime without a drag, the hold event fires once for that press. A click first runs the
 * pop animation of a UIButtonScaleCustom on the same object, then the click delegate, then the
 * click sound. SetEnabled switches the collider and greys out the widget colours of the button and
 * its children.
 */
using System;
using UnityEngine;
using SydeRel;

public class UIButtonOnClick : MonoBehaviour
{
	// *************************************************
	// 公開関数群
	// *************************************************

	/// <summary>クリック時のSE名の既定値</summary>
	public const string _onClickSEName = "se02";

	/// <summary>共通設定値を使うかどうか</summary>
	public bool useGlobalValue = true;
	/// <summary>クリック時のinstanceSE名</summary>
	public string onClickSEName	= _onClickSEName;
	/// <summary>長押し時のinstanceSE名</summary>
	public string onHoldPressSEName	= "se02";
	/// <summary>クリック/スワイプ等のUIイベント</summary>
	public Action<GameObject> onClickEvent		= null;
	public Action<GameObject> onPressEvent		= null;
	public Action<GameObject> onReleaseEvent	= null;
	public Action<GameObject> onDoubleClickEvent= null;
	public Action<GameObject> onOverEvent		= null;
	public Action<GameObject> onOutEvent		= null;
	/// <summary>
	/// Fired at most once per press, from Update, after the press has lasted mHoldPressTime
	/// seconds; it must be non-null for the hold sound to play.
	/// </summary>
	public Action<GameObject> onHoldPressEvent	= null;
	public Action<GameObject> onSelectEvent		= null;
	/// <summary>
	/// Invoked from Update every frame, even while IsActive() is false.
	/// </summary>
	public Action<GameObject> onUpdate			= null;

	/// <summary>全ボタンのイベントを止めるフラグ。直接使わないことを推奨</summary>
	private static bool mIsAllActive = true;
	/// <summary>全ボタンのイベントを止めるフラグ。直接使わないことを推奨</summary>
	private static bool mIsTutorialAllActive = true;

	// プロパティ系
	public static bool	IsAllActive				{ get { return mIsAllActive; } }
	/// <summary>
	/// When true, this button ignores both static gates in IsActive().
	/// </summary>
	public bool IsAllActivePass { get { return mIsAllActivePass; } }
	public static bool	IsTutorialAllActive		{ get { return mIsTutorialAllActive; } }
	public bool	IsOnClickActive	{ get { return mIsOnClickActive; } }
	/// <summary>
	/// Shared by all buttons: set by the last OnPress on any active button, and cleared by its
	/// release or by OffAnyPress.
	/// </summary>
	public static bool	IsAnyPress				{ get { return mIsAnyPress; } }

	/// <summary>
	/// AnyPressをオフにする
	/// </summary>
	public static void OffAnyPress()
	{
		mIsAnyPress = false;
	}

	/// <summary>
	/// OnClickした際のSE再生
	/// </summary>
	private void PlayOnClickSE()
	{
		// SE再生
		if (onClickSEName != null && onClickSEName != string.Empty)
			CSoundManager.PlaySe(onClickSEName);
	}

	/// <summary>
	/// OnHoldPressした際のSE再生
	/// </summary>
	private void PlayOnHoldPressSE()
	{
		// SE再生
		if (onHoldPressEvent != null
		&&	onHoldPressSEName != null && onHoldPressSEName != string.Empty)
			CSoundManager.PlaySe(onHoldPressSEName);
	}

	// *************************************************
	// private：
	// **************************************************
	private float mHoldPressTimeCount;
	/// <summary>
	/// Seconds a press must last before the hold event fires; 0 turns hold detection off.
	/// </summary>
	private float mHoldPressTime = 0.5f;

	private bool mIsPress = false;
	private bool mIsOver = false;

	private bool mIsOnClickActive = true;
	private bool mIsAllActivePass;

	private static bool mIsAnyPress;

	// ******************************************
	// 継承関数

	void Awake()
	{
		// Initialize
		if (useGlobalValue)
			onClickSEName = _onClickSEName;
		// Starts every instance enabled with the press and hover state cleared, whatever was
		// serialized.
		enabled = true;
		mHoldPressTimeCount	= 0.0f;
		mIsPress	= false;
		mIsOver		= false;
	}

	void Update()
	{
		// Counting pauses, without resetting, while CTouch reports a drag. Example: with 0.5 s and
		// 0.016 s frames, the count first reaches 0.5 on the 32nd frame (0.512).
		if (IsActive() && mHoldPressTime != 0.0f && mHoldPressTimeCount >= 0.0f && mIsPress && !CTouch.isDrag())
		{
			mHoldPressTimeCount += TimeManager.deltaTime;
			if (mHoldPressTimeCount >= mHoldPressTime)
			{
				// Setting -1 fails the ">= 0" test above until the next press resets it to 0, so
				// the hold fires once per press.
				mHoldPressTimeCount = -1.0f;
				onHoldPressEvent.Call(gameObject);
				PlayOnHoldPressSE();
			}
		}
		onUpdate.Call(gameObject);
	}

	//*******************************************
	// NGUI連動継承関数

	void OnClick()
	{
		// The guards run in order: global gates, then drag mode (a swipe release is not a click),
		// then the per-button click switch.
		if (!IsActive()) { return; }
		if (CTouch.isDragMode()) { return; }
		if (!IsOnClickActive) { return; }

		// The scale pop starts before the click delegate runs.
		UIButtonScaleCustom bsc = gameObject.GetComponent<UIButtonScaleCustom>();
		if (bsc != null) bsc.OnClick();
		onClickEvent.Call(gameObject);
		PlayOnClickSE();
	}

	void OnPress(bool presed)
	{
		if (!IsActive()) { return; }

		// A static flag, so whichever button last received a press or release decides its value.
		mIsAnyPress = presed;

		if (presed)
		{
			mIsPress = true;
			mHoldPressTimeCount = 0.0f;
			onPressEvent.Call(gameObject);
		}
		else
		{
			mIsPress = false;
			// -1 stops the hold timer so a later long press is measured from its own start.
			mHoldPressTimeCount = -1.0f;
			OnRelease();
		}
	}

	void OnRelease()
	{
		if (!IsActive()) { return; }

		onReleaseEvent.Call(gameObject);
	}

	void OnDoubleClick()
	{
		if (!IsActive()) { return; }

		onDoubleClickEvent.Call(gameObject);
	}

	void OnSelect(bool isSelected)
	{
		if (!IsActive()) { return; }

		// Only gaining selection is reported; losing it raises nothing.
		if (isSelected) onSelectEvent.Call(gameObject);
	}

	void OnHover(bool isOver)
	{
		if (!IsActive()) { return; }

		mIsOver = isOver;
		if (isOver)
		{
			onOverEvent.Call(gameObject);
		}
		else
		{
			onOutEvent.Call(gameObject);
		}
	}

	//*****************************************

	//*****************************************
	// 外部呼出関数

	/// <summary>
	/// アクティブセット
	/// </summary>
	/// <remarks>
	/// 誰かが使っているかもしれないので残しておく
	/// </remarks>
	/// <param name="flg"></param>
	public void SetActive(bool flg)
	{
		// Changes both this component and the whole GameObject, unlike SetEnabled, which leaves
		// both active.
		enabled = flg;
		gameObject.SetActive(flg);
	}

	/// <summary>
	/// イネーブルセット
	/// </summary>
	/// <param name="flg"></param>
	/// <param name="is_change_color"></param>
	public void SetEnabled(bool flg, bool is_change_color = true)
	{
		// Turning the collider off stops touches reaching the button; IsActive() and the enabled
		// flag are left as they are.
		BoxCollider boxCollider = gameObject.GetComponent<BoxCollider>();
		if (boxCollider != null) 
			boxCollider.enabled = flg; 
		
		// 色も一緒に変えるかどうか
		if (is_change_color)
		{
			// 渡されたオブジェクトの色を変える
			UIWidget uiWidget = gameObject.GetComponent<UIWidget>();
			if (uiWidget != null) 
				uiWidget.color = (flg ? Color.white : Color.gray);

			// 子供にぶら下がっているuiWidget色も一緒に変える
			GameObject[] children = gameObject.GetChildren(false);
			if (children != null && children.Length > 0)
			{
				for(int i = 0; i < children.Length; i++)
				{
					UILabelCustom uiLabelCustom = children[i].GetComponent<UILabelCustom>();
					// Gradient labels switch their effect colours between the original and half
					// variants instead of being tinted; every other child widget goes white when
					// enabled and gray when disabled.
					if (uiLabelCustom != null && uiLabelCustom.applyGradient)
					{
						uiLabelCustom.effectColor = flg ? uiLabelCustom.GetEffectColorOrg() : uiLabelCustom.GetEffectColorHalf();
						uiLabelCustom.effect2Color = flg ? uiLabelCustom.GetEffect2ColorOrg() : uiLabelCustom.GetEffect2ColorHalf();
					}
					else
					{
						uiWidget = children[i].GetComponent<UIWidget>();
						if (uiWidget != null) 
							uiWidget.color = (flg ? Color.white : Color.gray);
					}
				}
			}
		}
	}
	//*************************
	/// <summary>
	/// 全ボタンアクティブ（非アクティブ）セット
	/// </summary>
	/// <param name="flg"></param>
	public static void SetAllActive(bool flg)
	{
		// Static, so it affects every button at once unless a button has its pass flag set.
		mIsAllActive = flg;
	}

	//*************************
	/// <summary>
	/// チュートリアルでの全ボタンアクティブ（非アクティブ）セット
	/// </summary>
	/// <param name="flg"></param>
	public static void SetTutorialAllActive(bool flg)
	{
		mIsTutorialAllActive = flg;
	}

	//*************************
	/// <summary>
	/// チュートリアルでの全ボタンアクティブ（非アクティブ）取得
	/// </summary>
	/// <returns></returns>
	public static bool GetTutorialAllActive()
	{
		return mIsTutorialAllActive;
	}

	//*************
	//チュートリアル抜け用　全ボタンアクティブ
	public void SetAllActivePass(bool flg)
	{
		// Per instance: lets this one button keep working while the static gates are closed.
		mIsAllActivePass = flg;
	}

	//*************************
	/// <summary>
	/// アクティブチェック
	/// </summary>
	/// <returns></returns>
	public bool IsActive()
	{
			// 通常のアクティブチェック
			if (!mIsAllActivePass)
			{
				if (!mIsTutorialAllActive)	{ return false; }
				if (!mIsAllActive)			{ return false; }
			}
		if (!enabled)	{ return false; }
		if (mIsTutorialAllActive)
		{
			return true;
		}
		else
		{
			if (mIsAllActivePass)
			{
				return true;
			}
			else
			{
				//通常のボタンは画面遷移のタイミングでチュートリアルの
				//IsAllActive関数を実行してるので
				if (mIsAllActive && mIsAllActivePass) { mIsAllActivePass = false; }
			}
		}
		return true;
	}

	//*************************
	/// <summary>
	/// OnClick有効/無効設定
	/// </summary>
	/// <param name="flg"></param>
	public void SetOnClickActive(bool flg)
	{
		mIsOnClickActive = flg;
	}

    /// <summary>
    /// ボタン長押し猶予時間の変更
    /// </summary>
    /// <param name="time"></param>
    public void SetHoldPressTime(float time)
    {
        // Takes effect on the next Update; 0 disables holds, and a press already counted past the
        // new value fires on the next frame.
        mHoldPressTime = time;
    }
}
