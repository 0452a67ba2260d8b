using UnityEngine;
using System;
using SydeRel;

/// <summary>
/// Enemy panel showing HP, turns left, element and target mark; a click reports this panel's index.
/// </summary>
public class EnemyUI : MonoBehaviour {

	int mUIIndex;

	UISlider mHpBar;
	GameObject mTurnLater;
	UILabelCustom mTurnLabel;
	UISprite mTypeSpr;
	VibrationObject mVibObj;
	
	Action<int> mClickAct;

	UISprite mTargetMark;
	ScaleObject mTargetMarkScale;

	public UISlider HpBar
	{
		get
		{
			return mHpBar;
		}
	}

	void Awake()
	{
		// These child names must exist under the panel, or Awake throws.
		mHpBar = transform.Find("Hpgage").GetComponent<UISlider>();
		mTurnLater = transform.Find("Enemyturn_later").gameObject;
		mTurnLabel = transform.Find("Enemyturn_number").GetComponent<UILabelCustom>();
		mTypeSpr = transform.Find("Attribute").GetComponent<UISprite>();
		mVibObj = gameObject.AddComponent<VibrationObject>();

		// The target mark is optional; the target mark methods check for it being absent.
		GameObject obj = FTBSUtility.FindObject(gameObject, "TargetMark");
		if (obj != null)
		{
			mTargetMark = obj.GetComponent<UISprite>();
			mTargetMarkScale = obj.AddComponent<ScaleObject>();
		}
	}

	void OnEnable()
	{
		UIButtonOnClick onClick = GetComponent<UIButtonOnClick>();
		// Subscribed and unsubscribed in pairs with enable and disable, so a panel that is
		// re-enabled is never registered twice.
		onClick.onClickEvent+=ClickUI;
	}

	void OnDisable()
	{
		UIButtonOnClick onClick = GetComponent<UIButtonOnClick>();
		onClick.onClickEvent-=ClickUI;
	}

	void OnDestroy()
	{

	}

	/// <summary>
	/// UIインデックスを設定
	/// </summary>
	/// <param name="index">Index.</param>
	public void SetUIIndex(int index)
	{
		mUIIndex = index;
	}

	/// <summary>
	/// クリックイベント
	/// </summary>
	/// <param name="obj">Object.</param>
	public void ClickUI(GameObject obj)
	{
		if (mClickAct != null)
		{
			mClickAct(mUIIndex);
		}
	}

	/// <summary>
	/// アクティブ設定
	/// </summary>
	/// <param name="flg">If set to <c>true</c> flg.</param>
	public void SetActive(bool flg)
	{
		gameObject.SetActive(flg);
	}

	/// <summary>
	/// クリックイベント設定
	/// </summary>
	/// <param name="act">Action.</param>
	public void SetCharaClick(Action<int> act)
	{
		mClickAct = act;
	}

	/// <summary>
	/// 残りターン数設定
	/// </summary>
	/// <param name="num">Number.</param>
	public void SetRestLabel(int num)
	{
		mTurnLabel.text = num.ToString();
	}

	/// <summary>
	/// 残りターン表示フラグ設定
	/// </summary>
	/// <param name="flg">If set to <c>true</c> flg.</param>
	public void DispRestLabel(bool flg)
	{
		mTurnLater.SetActive(flg);
		mTurnLabel.SetActive(flg);
	}

	/// <summary>
	/// HPラベル設定
	/// </summary>
	/// <param name="num">Number.</param>
	public void SetHPLabel(float num, float max)
	{
		// A max of zero gives NaN or infinity, so callers must pass a positive max.
		mHpBar.value = num / max;
	}

	/// <summary>
	/// 名前ラベル設定
	/// </summary>
	/// <param name="str">String.</param>
	public void SetNameLabel(string str)
	{

	}

	/// <summary>
	/// タイプ（属性）設定
	/// </summary>
	/// <param name="type">Type.</param>
	public void SetType(ELEMENT_TYPE type)
	{
		// Sprite names start at zero while the element values are offset by one; for example,
		// element 3 maps to attribute_2.
		mTypeSpr.spriteName = string.Format("attribute_{0}", (int)type-1);
	}

	/// <summary>
	/// 揺れ
	/// </summary>
	public void SetVib(Action endAct = null)
	{
		mVibObj.StartVibObj(0.5f, 10f, VibrationObject.MOVE_TYPE.HORIZONTAL, ()=>{
			if (endAct != null)
			{
				endAct();
			}
		});
	}

	/// <summary>
	/// ターゲットマーク表示フラグを設定
	/// </summary>
	/// <param name="flg">If set to <c>true</c> flg.</param>
	public void SetTargetMark(bool flg)
	{
		if (mTargetMark != null)
		{
			mTargetMark.SetActive(flg);

			//表示時にアニメーション
			if (flg)
			{
				StartTargetMark();
			}
		}
	}

	public void StartTargetMark()
	{
		// The mark pops from double size down to normal over half a second, and its scale is
		// copied every step.
		mTargetMarkScale.StartChange(Vector3.one * 2f, Vector3.one, 0.5f, ()=>{
			mTargetMark.SetLocalScale(mTargetMarkScale.Now());
		}
		,()=>{
			
		}
		, 0, Easing.TYPE.QUINTIC_OUT);
	}
}
