/*
 * Drives a loading screen. Awake looks up the loading label, the percentage label, the progress
 * gauge, the detail label and the background popup by their scene-wide object names. The public
 * setters then forward text or gauge values straight to those components, so Awake must have run
 * before any of them is called.
 */
using UnityEngine;
using SydeRel;

public class LoadPanel : MonoBehaviour {
	private UILabelCustom mLabel;

	private GameObject mNumLabelObject;
	private UILabelCustom mNumLabel;
	private UISlider mSlider;

	private PopupObject mPopup;

	private UILabelCustom mDetailLabel;

	// Use this for initialization
	void Awake () {
		GameObject loading_label = GameObject.Find("loading_label");
		mLabel = loading_label.GetComponent<UILabelCustom>();

		this.mNumLabelObject = GameObject.Find("loadnum_label");
		this.mNumLabel = this.mNumLabelObject.GetComponent<UILabelCustom>();
		// The percentage label starts hidden and only appears after SetNumTextVisible(true).
		this.mNumLabelObject.SetActive(false);

		GameObject slider = GameObject.Find("loading_gauge_progressbar");
		this.mSlider = slider.GetComponent<UISlider>();

		GameObject popup = GameObject.Find("load_bg_sprite");
		this.mPopup = popup.GetComponent<PopupObject>();

		GameObject detail_label = GameObject.Find("loaddetail_label");
		mDetailLabel = detail_label.GetComponent<UILabelCustom>();
		
	}
	
	void Start () {
	}

	public void SetNumTextVisible(bool visible)
	{
		this.mNumLabelObject.SetActive(visible);
	}

	/// <summary>
	/// ローディング%表示の設定
	/// </summary>
	/// <param name="text">Text.</param>
	public void SetNumText(string text)
	{
		this.mNumLabel.text = text;
	}

	public void SetText(string text)
	{
		this.mLabel.text = text;
	}

	public void SetDetailText(string text)
	{
		mDetailLabel.text = text;
	}

	public void SetSliderValue(float value)
	{
		this.mSlider.value = value;
	}

	public void AddSliderValue(float value)
	{
		// Adds to the current gauge value, so repeated calls build on whatever SetSliderValue last
		// set.
		this.mSlider.value += value;
	}

	/// <summary>
	/// ローディングスライダー値を取得
	/// </summary>
	/// <returns>The slider value.</returns>
	public float GetSliderValue()
	{
		return this.mSlider.value;
	}

	public void PopupOpen()
	{
		mLabel.SetActive(true);
		this.mPopup.Open(null);
	}

	/// <summary>
	/// Hides the main label at once, then passes the optional callback and 0.15f to the popup's
	/// close.
	/// </summary>
	public void PopupClose(System.Action onCloseEnd = null)
	{
		mLabel.SetActive(false);
		this.mPopup.Close(onCloseEnd, 0.15f);
	}

}
